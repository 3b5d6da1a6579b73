/*
 * Recomputes the enabled, checked and selected state of the main form's menus, ribbon buttons,
 * toolbar items and property-panel toggles from the current document, its selection, the
 * clipboards, the undo history and the table sheet. UpdateToolStrip is the single entry point:
 * during loading it does nothing unless a command line is being processed, it hands off to
 * UpdateToolStripToIdle until the tab objects exist, and it returns when there is no Document.
 * Most sections branch on whether the document has a background image; without one nearly every
 * edit, print, view and create command is turned off and the view is put back into select mode.
 * Besides setting controls, it writes some state back: it can reset View.m_itiCreateOption, clear
 * Document.m_bEditRecog, recompute the continuous-mode page count, resize the back screen and move
 * a splitter. It ends by refreshing an open find dialog and the status bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Permissions;
using System.Security.AccessControl;
using Microsoft.Win32;

using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;

using Itipro.extension;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region Update ToolStrip
        /// <summary>
        /// Every call rebuilds all states from scratch rather than applying changes, so callers can
        /// invoke it after any edit, selection change or clipboard change. The cost grows with the
        /// document: there are more than a dozen separate passes over Document.m_listObjects or the
        /// selection, several of which also walk one level into each ItiGroup.
        /// </summary>
        public void UpdateToolStrip()
        {//-------------------- 수동.   2007년 7월 24일.
            // During application loading the refresh is skipped, except when a command line is
            // being processed, so a command-line run still gets its control states set before
            // loading completes.
            if (ItiApp.g_bAppLoading && !ItiApp.IsProcessCommandLine)
                return;

            // Before the tab objects are loaded, UpdateToolStripToIdle handles the refresh instead,
            // even when there is no document.
            if (!ItiApp.g_bLoadedTabObjects)
            {
                UpdateToolStripToIdle();
                return;
            }

            // The body dereferences Document throughout without further checks, so this return is
            // what keeps a document-less refresh from throwing; the controls simply keep whatever
            // state they had.
            if (Document == null)
                return;

            // Guards against re-entry: setting Enabled, Checked or Selected on these controls can
            // raise events that lead back here, and a nested call returns at once. The flag is
            // cleared in the finally block at the end, also when an exception leaves the method.
            if (_UpdateToolStripIsRunning)
                return;
            // The flag is raised only after the early returns above, so none of those returns can
            // leave it set; once set, only the finally block clears it.
            _UpdateToolStripIsRunning = true;
            try
            {

            // True when the document has no background image. This single flag disables almost
            // every background, edit, print, save, view and creation command further down, so a
            // page without an image is treated as having nothing to work on.
            bool bIsEmptyBackImage = (Document.BackgroundImage == null) ? true : false;
            // The exact float comparison means any angle other than exactly 0 enables the reset;
            // an angle of 0.0001 still enables it.
            menuBackgroundInitAngle.Enabled = !(Document.m_fAngle == 0f);

            // The item is checked whenever the text-object window reference exists; it does not
            // look at whether that window is shown.
            menuRectObjectManager.Checked = (form_view_text_object != null) ? true : false;
            // The menu shows the inverse of the stored "do not show" setting, so a stored true
            // leaves the item unchecked.
            menuHelpUpdateShow.Checked = !ItiRegistry.AutoValue.AutoUpdateNotShow;

            // The zoom box is filled from the document only when its text is empty, so a value
            // already in the box is left as it is. Document.m_fZoom 1.5 gives "150%" and a tracker
            // value of 150. Convert.ToInt32 rounds halves to the even neighbour, so a zoom giving
            // 12.5 becomes 12 and one giving 125.5 becomes 126.
            if (ToolComboBoxZoom != null)
            {
                if (ToolComboBoxZoom.Text == "")
                {
                    ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100f)) + "%";
                    ToolBackgroundTrackerBar.Value = Convert.ToInt32(Document.m_fZoom * 100f);
                }
            }

            // All background-dependent menu items and toolbar buttons move together here: every
            // one is disabled without an image and enabled with one. The object manager is also
            // unchecked when there is no image, and the AI object command follows the same rule.
            if (bIsEmptyBackImage)
            {
                this.menuBackgroundZoom.Enabled = false;
                this.menuBackgroundSetDPI.Enabled = false;
                this.menuBackgroundRotate.Enabled = false;
                this.menuBackgroundAdjustAngle.Enabled = false;
                this.menuBackgroundEdit.Enabled = false;
                this.menuBackgroundExpert.Enabled = false;

                this.menuObjectManager.Enabled = false;
                this.menuObjectManager.Checked = false;

                this.menuRectObjectManager.Enabled = false;

                this.ToolBackgroundRotateCW.Enabled = false;
                this.ToolComboBoxZoom.Enabled = false;
                this.ToolBackgroundTrackerBar.Enabled = false;
                this.ToolBackgroundZoomAll.Enabled = false;
                this.ToolBackgroundZoomIn.Enabled = false;
                this.ToolBackgroundZoomNormal.Enabled = false;
                this.ToolBackgroundZoomOut.Enabled = false;
                this.lblRecogOpen.Enabled = false;

                this.menuObjectNewAI.Enabled = false;
            }
            else
            {
                this.menuBackgroundZoom.Enabled = true;
                this.menuBackgroundSetDPI.Enabled = true;
                this.menuBackgroundRotate.Enabled = true;
                this.menuBackgroundAdjustAngle.Enabled = true;
                this.menuBackgroundEdit.Enabled = true;
                this.menuBackgroundExpert.Enabled = true;

                this.menuObjectManager.Enabled = true;
                // The object manager shows as checked only while the stored ObjectListDialogShowed
                // count is 0 or 1; from 2 upward it is unchecked even though it stays enabled.
                this.menuObjectManager.Checked = ItiRegistry.AutoValue.ObjectListDialogShowed < 2;
                this.menuRectObjectManager.Enabled = true;

                this.ToolBackgroundRotateCW.Enabled = true;
                this.ToolComboBoxZoom.Enabled = true;
                this.ToolBackgroundTrackerBar.Enabled = true;
                this.ToolBackgroundZoomIn.Enabled = true;
                this.ToolBackgroundZoomOut.Enabled = true;
                this.ToolBackgroundZoomNormal.Enabled = true;
                this.ToolBackgroundZoomAll.Enabled = true;
                this.lblRecogOpen.Enabled = true;

                this.menuObjectNewAI.Enabled = true;
            }

            // A formula-edit object-selection mode is handled like an empty page for edit
            // commands: every clipboard, undo/redo, selection and grouping item is switched off,
            // and only find and replace still depend on the spreadsheet.
            if (bIsEmptyBackImage || Document.IsSelectObjectModeForFormulaEdit)
            {
                toolStripEditCopy.Enabled =
                    this.menuEditCopy.Enabled =
                    toolStripEditCut.Enabled =
                    this.menuEditCut.Enabled =
                    toolStripEditDelete.Enabled =
                    this.menuEditDelete.Enabled =
                    toolStripEditPaste.Enabled =
                    this.menuEditPaste.Enabled =
                    toolStripEditRedo.Enabled =
                    this.menuEditRedo.Enabled =
                    toolStripEditUndo.Enabled =
                    this.menuEditUndo.Enabled =
                    this.menuEditCopyFormat.Enabled =
                    this.menuEditCopyText.Enabled =
                    this.menuEditDeleteText.Enabled =
                    this.menuEditPasteFormat.Enabled =
                    this.menuEditPasteText.Enabled =
                    this.menuEditSelectAll.Enabled =
                    this.menuEditSelect.Enabled =
                    this.menuEditInvertSelection.Enabled =
                    menuEditClearSelection.Enabled =
                    this.menuEditGroup.Enabled = false;

                // Find needs a spreadsheet with exactly one sheet; replace additionally needs the
                // table data not to be linked. With no spreadsheet, zero sheets or two sheets,
                // both are off.
                menuEditFindText.Enabled = toolRibbonEditSearch.Enabled = SpreadMain != null && SpreadMain.Sheets.Count == 1;
                menuEditReplaceText.Enabled = toolRibbonEditReplace.Enabled = SpreadMain != null && SpreadMain.Sheets.Count == 1 && !Document.m_itiTable.m_bTableDataLinked;

                this.toolEditGroup.Enabled = false;
                this.toolEditUnGroup.Enabled = false;
            }
            else
            {
                bool bIsExistOnlyLabelTable = true;//2015/07/03, 라벨, 테이블이 수정이 안되어있으면 false를 주어서 Cut와 Delete가 안되게 한다(clear되어도 enable)
                // The flag starts true and stays true only if every selected object is an
                // ItiLabelTable and, for a grouped label table, every member of its group is one
                // too. An empty selection leaves it true, though Copy and Cut are then off anyway
                // because the selected-object count is 0.
                foreach (ItiDrawObject sObject in View.SelctedObjectAll)
                {
                    if (!(sObject is ItiLabelTable))
                    {
                        bIsExistOnlyLabelTable = false;
                        break;
                    }
                    else if (sObject.m_bIsGroupMember && sObject.m_itiGroupParent != null)
                    {
                        // A grouped label table brings its whole group into the test: one
                        // non-label-table sibling clears the flag. The inner break ends only the
                        // group scan; the outer loop keeps going, which cannot turn the flag back
                        // to true.
                        ItiGroup Group = sObject.m_itiGroupParent as ItiGroup;
                        foreach (ItiDrawObject Object in Group.m_listGroupObject)
                        {
                            if (!(Object is ItiLabelTable))
                            {
                                bIsExistOnlyLabelTable = false;
                                break;
                            }
                        }
                    }
                }

                // Copy requires a selection, a selection that is not made up only of label tables,
                // no preview-object panel, and a text editor that is not in the EDITING state.
                this.menuEditCopy.Enabled = this.toolStripEditCopy.Enabled =
                    (View.ObjectCount > 0) && !bIsExistOnlyLabelTable && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);

                this.menuEditCut.Enabled =
                    this.toolStripEditCut.Enabled = (View.ObjectCount > 0) && !bIsExistOnlyLabelTable && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);

                // Delete uses the same conditions as Cut except the label-table test, so a
                // selection of label tables alone can still be deleted.
                this.menuEditDelete.Enabled =
                    this.toolStripEditDelete.Enabled = (View.ObjectCount > 0) && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);

                bool bIsSetLock;
                bIsSetLock = false;
                // The flag becomes true as soon as one selected object has SetLockRegion false,
                // meaning at least one unlocked object is selected. An empty selection leaves it
                // false.
                foreach (ItiDrawObject sDrawObject in View.SelctedObjectAll)
                {
                    if (!sDrawObject.SetLockRegion)
                    {
                        bIsSetLock = true;
                        break;
                    }
                }
                // Cut and Delete, on both the menu and the toolbar, take their value from the lock
                // test here after the assignments above.
                this.menuEditCut.Enabled = this.toolStripEditCut.Enabled =
                    this.menuEditDelete.Enabled = this.toolStripEditDelete.Enabled = bIsSetLock;

                bool bIsHaveTexTableLink = false;
                // Looks for a selected ItiRect bound to a table field while the document's table
                // data is linked. TableFieldIndex 0 counts as bound; only -1 and below mean
                // unbound. Without linked data no rectangle qualifies, whatever its index.
                foreach (ItiDrawObject sObject in View.SelctedObjectAll)
                {
                    if (sObject is ItiRect)
                        if ((sObject as ItiRect).TableFieldIndex > -1 && Document.m_itiTable.m_bTableDataLinked)
                        {
                            bIsHaveTexTableLink = true;
                            break;
                        }
                }

                //2014/05/01, 수식셀이면 지우기 안되게 한다.
                bool _bIsHaveFormulaCell = false;
                // One selected ItiRect with a non-empty Formula is enough to set the flag, and the
                // flag then blocks Delete Text for the whole selection.
                foreach (ItiDrawObject sObject in View.SelctedObjectAll)
                {
                    if (sObject is ItiRect)
                        if ((sObject as ItiRect).Formula != "")
                        {
                            _bIsHaveFormulaCell = true;
                            break;
                        }
                }

                bool _bIsText = false;
                // True when at least one selected ItiRect holds text. The flag is widened to the
                // whole document further down for find and replace, so Copy Text and Delete Text
                // must be set before that happens.
                foreach (ItiDrawObject sObject in View.SelctedObjectAll)
                    if (sObject is ItiRect)
                        if ((sObject as ItiRect).Text.Length > 0)
                        {
                            _bIsText = true;
                            break;
                        }
                this.menuEditCopyText.Enabled = _bIsText;
                // Delete Text needs text in the selection and neither a linked field nor a formula
                // cell anywhere in it. For example, selecting two rectangles with text, one bound
                // to a linked table field, leaves Delete Text off.
                this.menuEditDeleteText.Enabled = (_bIsText && !bIsHaveTexTableLink && !_bIsHaveFormulaCell);

                bool _bIsPasteable;
                // Clipboard queries can throw, for instance when called off an STA thread. An
                // exception here is logged and the remaining items in this block keep the state
                // they had before this call, while the refresh continues with undo and redo below.
                try
                {
                    // Paste Text needs a selected ItiRect without a formula; a selection made only
                    // of formula cells or non-rectangle objects leaves it off.
                    _bIsPasteable = false;
                    foreach (ItiDrawObject _sObject in View.SelctedObjectAll)
                        if (_sObject is ItiRect && (_sObject as ItiRect).Formula == "")
                        {
                            _bIsPasteable = true;
                            break;
                        }
                    _bIsPasteable &= !ItiApp.IsPreviewObjectPanel;
                    // Either Unicode or plain text on the system clipboard is enough for Paste
                    // Text.
                    this.menuEditPasteText.Enabled = (_bIsPasteable && (Clipboard.ContainsText(TextDataFormat.UnicodeText)
                            || Clipboard.ContainsText(TextDataFormat.Text)));

                    // When the selection has no text, the same flag is reused for the whole
                    // document: any top-level ItiRect with text, or one inside a group, turns find
                    // and replace on. Copy Text and Delete Text were already set, so they still
                    // reflect only the selection.
                    if (!_bIsText)
                    {
                        foreach (ItiDrawObject _sObject in Document.m_listObjects)
                        {
                            // The break inside a group's loop ends only that group; the outer loop
                            // keeps scanning, which costs only extra iterations because the flag
                            // is never set back to false.
                            if (_sObject is ItiRect && ((ItiRect)_sObject).Text.Length > 0)
                            {
                                _bIsText = true;
                                break;
                            }
                            else if (_sObject is ItiGroup)
                            {
                                ItiGroup sGroup = (ItiGroup)_sObject;
                                foreach (ItiDrawObject sObjectIn in sGroup.m_listGroupObject)
                                {
                                    if (sObjectIn is ItiRect && ((ItiRect)sObjectIn).Text.Length > 0)
                                    {
                                        _bIsText = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Find and replace are enabled either by text found above or by a single-sheet
                    // spreadsheet, with replace still blocked by linked table data in the
                    // spreadsheet case.
                    menuEditFindText.Enabled = toolRibbonEditSearch.Enabled = _bIsText || (SpreadMain != null && SpreadMain.Sheets.Count == 1);
                    menuEditReplaceText.Enabled = toolRibbonEditReplace.Enabled = _bIsText || (SpreadMain != null && SpreadMain.Sheets.Count == 1 && !Document.m_itiTable.m_bTableDataLinked);

                    // Paste is enabled by objects on the application's own clipboard, but only
                    // while the text editor is not editing; an image or text on that clipboard
                    // enables it regardless of the editor.
                    this.menuEditPaste.Enabled = this.toolStripEditPaste.Enabled = (((BelneTo.MainClasses.ItiClipboard.ContainsObjects())
                        && (ItiApp.MainFrame.TextEditor.State != EDITOR_STATE.EDITING))
                        || (BelneTo.MainClasses.ItiClipboard.ContainsImage() || BelneTo.MainClasses.ItiClipboard.ContainsText()));

                    // Copy Format needs exactly one selected object that is an ItiRect. Paste
                    // Format needs any selected ItiRect plus a stored format, so it can apply to
                    // several rectangles at once; both are off in the preview panel.
                    bool _bIsRect = false;
                    foreach (ItiDrawObject _sObject in View.SelctedObjectAll)
                        if (_sObject is ItiRect)
                        {
                            _bIsRect = true;
                            break;
                        }
                    _bIsRect &= !ItiApp.IsPreviewObjectPanel;
                    this.menuEditCopyFormat.Enabled = View.ObjectCount == 1 && _bIsRect;
                    this.menuEditPasteFormat.Enabled = _bIsRect && BelneTo.MainClasses.ItiClipboard.ContainsFormat();
                }
                catch (Exception e)
                {
                    // Only the exception text is written to the log; no control is reset here, so
                    // items after the failing statement keep their earlier state.
                    ItiApp.WriteBJYLogFile(e.ToString());
                }

                // Redo and undo always mirror the shared undo/redo history rather than anything in
                // the document or selection.
                this.menuEditRedo.Enabled = this.toolStripEditRedo.Enabled = ItiUndoRedoAction.CanRedo();
                // Select and Select All need at least one object, and any top-level ItiRectSet
                // switches both off. The loop does not stop at the first one, but more matches
                // give the same result.
                this.menuEditSelect.Enabled = this.menuEditSelectAll.Enabled = Document.m_listObjects.Count > 0;
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                    if (_sObject is ItiRectSet)
                    {
                        this.menuEditSelect.Enabled = this.menuEditSelectAll.Enabled = false;
                    }

                // Six independent passes each set one flag when an object of that kind exists at
                // top level or one level inside a group. Here any ItiRect counts as text even if
                // empty, unlike the text test above, so Select Text can be enabled when find is
                // not.
                bool bIsImage, bIsShape, bIsText, bIsCheck, bIsQrcode, bIsBarcode;
                bIsImage = bIsShape = bIsText = bIsCheck = bIsQrcode = bIsBarcode = false;

                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    // A break from the inner group loop leaves the outer scan running; the flag
                    // cannot revert, so the only effect is extra iterations. The five passes below
                    // follow the same pattern.
                    if (_sObject is ItiImage)
                    {
                        bIsImage = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiImage)
                            {
                                bIsImage = true;
                                break;
                            }
                    }
                }
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    if (_sObject is ItiShape)
                    {
                        bIsShape = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiShape)
                            {
                                bIsShape = true;
                                break;
                            }
                    }
                }
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    if (_sObject is ItiRect)
                    {
                        bIsText = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiRect)
                            {
                                bIsText = true;
                                break;
                            }
                    }
                }
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    if (_sObject is ItiCheck)
                    {
                        bIsCheck = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiCheck)
                            {
                                bIsCheck = true;
                                break;
                            }
                    }
                }
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    if (_sObject is ItiQRCode)
                    {
                        bIsQrcode = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiQRCode)
                            {
                                bIsQrcode = true;
                                break;
                            }
                    }
                }
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                {
                    if (_sObject is ItiBarCode)
                    {
                        bIsBarcode = true;
                        break;
                    }
                    else if (_sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject _sObjectIn in (_sObject as ItiGroup).m_listGroupObject)
                            if (_sObjectIn is ItiBarCode)
                            {
                                bIsBarcode = true;
                                break;
                            }
                    }
                }
                // Each select-by-kind command is available exactly when the matching kind was
                // found in the document.
                this.menuEditSelectImage.Enabled = bIsImage;
                this.menuEditSelectShape.Enabled = bIsShape;
                this.menuEditSelectText.Enabled = bIsText;
                this.menuEditSelectCheck.Enabled = bIsCheck;
                this.menuEditSelectQrcode.Enabled = bIsQrcode;
                this.menuEditSelectBarcode.Enabled = bIsBarcode;

                this.menuEditUndo.Enabled = this.toolStripEditUndo.Enabled = ItiUndoRedoAction.CanUndo();

                bool bIsExistRecogRegion = false;
                bool bIsExistGroup = false;
                List<ItiDrawObject> listGroupable = new List<ItiDrawObject>();
                // Builds the set of units that would be grouped: a selected group counts once, a
                // selected group member contributes its parent group once, and a loose object
                // counts alone. Recognition regions are never added and only raise a flag.
                // Selecting two members of one group plus a loose rectangle gives two units, the
                // group and the rectangle.
                foreach (ItiDrawObject sObject in View.SelctedObjectAll)
                {
                    if (sObject is ItiGroup)
                    {
                        bIsExistGroup = true;
                        listGroupable.Add(sObject);
                    }
                    else if (sObject.m_bIsGroupMember && sObject.m_itiGroupParent != null)
                    {
                        bIsExistGroup = true;
                        // The IndexOf check keeps a parent group from being added once per
                        // selected member, so several members of one group still count as a single
                        // unit.
                        if (listGroupable.IndexOf(sObject.m_itiGroupParent) < 0)
                            listGroupable.Add(sObject.m_itiGroupParent);
                    }
                    else if (sObject is ItiRecogRegion)
                    {
                        bIsExistRecogRegion = true;
                    }
                    else
                        listGroupable.Add(sObject);
                }

                int nAllObjectCount = 0;
                // Counts objects at member level: a group contributes its members instead of
                // itself, and an empty group contributes 0. A list holding a rectangle and a
                // three-member group gives 4.
                foreach (ItiDrawObject sObject in Document.m_listObjects)
                {
                    if (sObject is ItiGroup)
                    {
                        foreach (ItiDrawObject sObjectIn in (sObject as ItiGroup).m_listGroupObject)
                            nAllObjectCount++;
                    }
                    else
                        nAllObjectCount++;
                }

                // Grouping needs more than one unit, no recognition region in the selection, no
                // preview panel, and no label table in forced editing.
                this.menuEditGroup.Enabled = this.toolEditGroup.Enabled =
                    !bIsExistRecogRegion && listGroupable.Count > 1 && !ItiApp.IsPreviewObjectPanel
                    && (ItiApp.MainFrame.ForcedEdit_LabelTable == null || ItiApp.MainFrame.ForcedEdit_LabelTable.State != ItiLabelTable.ItiLabelTableState.EDITING);
                // While either OCR view instance exists, grouping from the menu is switched off.
                if (BelneTo.MainClasses.OCRMainView.Instance != null || BelneTo.MainClasses.OCRTemplateView.Instance != null)
                    this.menuEditGroup.Enabled = false;
                // Ungroup is enabled whenever the selection touches any group. The menu item is
                // then enabled as well, even in the OCR views or with a recognition region
                // selected.
                this.toolEditUnGroup.Enabled = bIsExistGroup;
                if (this.toolEditUnGroup.Enabled)
                    this.menuEditGroup.Enabled = true;

                // Invert Selection needs something selected and something left unselected. With 4
                // objects at member level and 1 selected it is on; with all 4 selected it is off.
                // The member-level count is compared with View.ObjectCount.
                this.menuEditInvertSelection.Enabled = !ItiApp.IsPreviewObjectPanel && nAllObjectCount > View.ObjectCount && View.ObjectCount > 0;
                this.menuEditClearSelection.Enabled = View.ObjectCount > 0 && !ItiApp.IsPreviewObjectPanel;
                // Any top-level ItiRectSet also turns off Invert Selection and Clear Selection, as
                // it does for Select and Select All.
                foreach (ItiDrawObject _sObject in Document.m_listObjects)
                    if (_sObject is ItiRectSet)
                    {
                        this.menuEditInvertSelection.Enabled = this.menuEditClearSelection.Enabled = false;
                    }
            }
            /*
             * 여기까지가 enable.
             */

            if (bIsEmptyBackImage)
            {
                // Printing needs a background image. The menu item is only turned on when no OCR
                // view exists; with an OCR view open it keeps its previous state, while the print
                // label button follows the background alone.
                this.menuFilePrint.Enabled = false;
                lblPrintBtn.Enabled = false;
            }
            else
            {
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null)
                    this.menuFilePrint.Enabled = true;
                lblPrintBtn.Enabled = true;
            }

            if (bIsEmptyBackImage)
            {
                this.menuFilePrintAdjust.Enabled = false;
                lblPrintOffset.Enabled = false;
            }
            else
            {
                // Print adjustment is also held back while the print tab on the left is selected;
                // in that case the menu item keeps its previous state.
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null && !tabLeftPrint.Selected)
                    this.menuFilePrintAdjust.Enabled = true;
                lblPrintOffset.Enabled = true;
            }

            if (bIsEmptyBackImage)
            {
                // Without a background, the left panel is forced to the background tab and the
                // print and edit tabs are deselected. With a background, those tabs are enabled
                // but their selection is left alone.
                this.menuFilePrintPreview.Enabled = false;
                tabLeftPrint.Selected = false;
                tabLeftEdit.Selected = false;
                tabLeftBack.Selected = true;
            }
            else
            {
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null && !tabLeftPrint.Selected)
                    this.menuFilePrintPreview.Enabled = true;
                tabLeftPrint.Enabled = true;
                tabLeftEdit.Enabled = true;
            }

            if (bIsEmptyBackImage)
            {
                this.menuFilePrintWithBackground.Enabled = false;
                lblCheckPrintBack.Enabled = false;
            }
            else
            {
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null)
                    this.menuFilePrintWithBackground.Enabled = true;
                // The print-with-background option mirrors Document.m_bPrintBackImage on both the
                // menu item and the label checkbox.
                this.menuFilePrintWithBackground.Checked = Document.m_bPrintBackImage;
                lblCheckPrintBack.Enabled = true;
                // processHandle is cleared while the checkbox is set from the document and
                // restored right after; the restore is needed, since the flag would otherwise stay
                // false.
                lblCheckPrintBack.processHandle = false;
                lblCheckPrintBack.Checked = Document.m_bPrintBackImage;
                lblCheckPrintBack.processHandle = true;
            }
            // Save is disabled without a background only when a single document is open. With
            // several documents open, Save follows the modified flag of the document container
            // even if this page has no image.
            if (bIsEmptyBackImage && this._iti6document.DocumentCount == 1)
            {
                this.menuFileSave.Enabled = false;
                this.toolRibbonFileSave.Enabled = false;
            }
            else
            {
                if (Document != null && this._iti6document.IsModified)
                {
                    // When the document container is modified, all save variants and the ribbon
                    // save button are enabled; otherwise all are disabled.
                    this.menuFileSave.Enabled = true; this.menuFileSaveToPDF.Enabled = true; this.menuFileSaveToTemplate.Enabled = true; this.menuFileSaveToImage.Enabled = true;
                    this.toolRibbonFileSave.Enabled = true;
                }
                else
                {
                    this.menuFileSave.Enabled = this.menuFileSaveToPDF.Enabled = this.menuFileSaveToTemplate.Enabled = this.menuFileSaveToImage.Enabled = false;
                    this.toolRibbonFileSave.Enabled = false;
                }
            }
            if (bIsEmptyBackImage) menuFileSaveAs.Enabled = false; else menuFileSaveAs.Enabled = true;
            if (bIsEmptyBackImage) menuFileSaveToImage.Enabled = false; else menuFileSaveToImage.Enabled = true;
            // The PDF, template and image exports are set again here from the background alone, so
            // their final state does not depend on the modified flag; only the plain Save items
            // keep the modified-based value.
            if (bIsEmptyBackImage)
            {
                this.menuFileSaveToImage.Enabled = false;
                this.menuFileSaveToPDF.Enabled = false;
                this.menuFileSaveToTemplate.Enabled = false;
                this.lblPrintPDF.Enabled = false;
                this.lblPrintImage.Enabled = false;
            }
            else
            {
                this.menuFileSaveToPDF.Enabled = true;
                this.menuFileSaveToImage.Enabled = true;
                this.menuFileSaveToTemplate.Enabled = true;
                this.lblPrintPDF.Enabled = true;
                this.lblPrintImage.Enabled = true;
            }

            if (bIsEmptyBackImage)
            {
                // Print setup follows the print pattern: menu item gated by the OCR views, label
                // button by the background only.
                this.menuFileSetUpPrint.Enabled = false;
                lblPrintSet.Enabled = false;
            }
            else
            {
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null)
                    this.menuFileSetUpPrint.Enabled = true;
                lblPrintSet.Enabled = true;
            }

            if (bIsEmptyBackImage)
            {
                menuObectTransparentAll.Enabled = false;
            }
            else
            {
                // With no objects, Transparent All is disabled and unchecked. Otherwise it is
                // enabled unless every top-level object is an ItiShape or an ItiLabelTable without
                // rectangles; for example two shapes and one empty label table give a count of 3
                // out of 3, so it is off.
                if (Document.m_listObjects.Count < 1)
                {
                    menuObectTransparentAll.Enabled = menuObectTransparentAll.Checked = false;
                }
                else
                {
                    int nObjectCnt = 0;
                    foreach (ItiDrawObject sObject in Document.m_listObjects)
                    {
                        if (sObject is ItiShape)
                        {
                            nObjectCnt++;
                        }
                        if (sObject is ItiLabelTable && (sObject as ItiLabelTable).m_listRects.Count == 0)
                        {
                            nObjectCnt++;
                        }
                    }

                    this.menuObectTransparentAll.Enabled = !(nObjectCnt == Document.m_listObjects.Count);

                    bool bIsExistNoBackColor = true;
                    // Checked only when every non-group object and every group member has no back
                    // color; an empty group contributes nothing. A failing member ends only the
                    // group scan, but the flag cannot revert afterwards.
                    foreach (ItiDrawObject sObject in Document.m_listObjects)
                    {
                        if (!(sObject is ItiGroup))
                        {
                            if (!sObject.IsNoBackColor)
                            {
                                bIsExistNoBackColor = false;
                                break;
                            }
                        }
                        else if (sObject is ItiGroup)
                        {
                            ItiGroup Group = sObject as ItiGroup;
                            foreach (ItiDrawObject Object in Group.m_listGroupObject)
                            {
                                if (Object.IsNoBackColor == false)
                                {
                                    bIsExistNoBackColor = false;
                                    break;
                                }
                            }
                        }
                    }
                    menuObectTransparentAll.Checked = bIsExistNoBackColor;
                }
            }

            bool bIsAlignable = false;
            // Alignment needs at least two selected objects, a primary selection that is not an
            // ItiRectSet, and at least one selected object without a lock. Three selected objects
            // all locked switch it off; two of three locked leave it on.
            if (View.ObjectCount > 1)
            {
                bIsAlignable = true;
                if (View.SelctedObject is ItiRectSet)
                    bIsAlignable = false;

                if (bIsAlignable)
                {
                    //2014/04/18, Lock이 걸려잇는지 확인한다.
                    int nCntLockObjects = 0;
                    foreach (ItiDrawObject Object in View.SelctedObjectAll)
                    {
                        if (Object.SetLockRegion)
                        {
                            nCntLockObjects++;
                        }
                    }
                    if (nCntLockObjects == View.ObjectCount)
                        bIsAlignable = false;
                }
            }
            else
            {
                // With one or no object selected, the alignment popup is hidden and the ribbon
                // button is unchecked, and UpdateLeave is called on it.
                controlMenuForAlign.Hide();
                this.ribbonAlign.Checked = false;
                this.ribbonAlign.UpdateLeave();
            }

            if (!bIsAlignable)
            {
                // The menu item, the ribbon button and all eleven buttons of the alignment popup
                // share the single flag, so they are always enabled or disabled together.
                this.menuObjectAlign.Enabled = false;

                this.ribbonAlign.Enabled = false;

                this.controlMenuForAlign.ribbonMenuButtonLeft.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonCenter.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonRight.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonTop.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonMiddle.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonBottom.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonHorizontalCenter.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonVerticalMiddle.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonWidth.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonHeight.Enabled = false;
                this.controlMenuForAlign.ribbonMenuButtonWH.Enabled = false;
            }
            else
            {
                this.menuObjectAlign.Enabled = true;

                this.ribbonAlign.Enabled = true;

                this.controlMenuForAlign.ribbonMenuButtonLeft.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonCenter.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonRight.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonTop.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonMiddle.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonBottom.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonHorizontalCenter.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonVerticalMiddle.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonWidth.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonHeight.Enabled = true;
                this.controlMenuForAlign.ribbonMenuButtonWH.Enabled = true;
            }

            if (bIsEmptyBackImage)
                menuObjectDeleteOutdoor.Enabled = false;
            else
            {
                bool bIsOutOfBitmapRegion_DeleteOutdoor = false;

                // The image size is converted to screen pixels unless DisplaySystemPixelUnit is
                // set. An image 2480 px wide at 300 dpi on a 96 dpi screen gives 2480 / 300 × 96 =
                // 793.6, rounded to 794.
                Size bitmapSize = new Size();
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    bitmapSize.Width = Convert.ToInt32(((float)Document.BackgroundImage.Width / Document.BackgroundImage.HorizontalResolution)
                                                        * ItiApp.ScreenResolution.X);
                    bitmapSize.Height = Convert.ToInt32(((float)Document.BackgroundImage.Height / Document.BackgroundImage.VerticalResolution)
                                                        * ItiApp.ScreenResolution.Y);
                }
                else
                    bitmapSize = Document.BackgroundImage.Size;
                RectangleF bitmapRegion = new RectangleF(new PointF(0f, 0f), bitmapSize);

                // The command is enabled when any top-level object's region does not overlap the
                // image rectangle anchored at 0,0. RectangleF.IntersectsWith needs a real overlap,
                // so an object that only touches the image edge counts as outside.
                foreach (ItiDrawObject _object in Document.m_listObjects)
                {
                    if (!bitmapRegion.IntersectsWith(_object.Region))
                    {
                        bIsOutOfBitmapRegion_DeleteOutdoor = true;
                        break;
                    }
                }

                menuObjectDeleteOutdoor.Enabled = bIsOutOfBitmapRegion_DeleteOutdoor;
            }

            /* 테이블 뷰를 만들면서 2008/03/15 바꿈*/
            if (bIsHoldView) menuSettingDefaultProperty.Enabled = false; else menuSettingDefaultProperty.Enabled = true;
            // Field display is disabled without a background or while the view is held; otherwise
            // both the menu item and the toolbar button mirror Document.m_bShowField.
            // RedrawCheckedState is called in both branches after each change.
            if (bIsEmptyBackImage || bIsHoldView)
            {
                menuObjectFieldInfo.Enabled = false;
                toolStripObjectFieldInfo.Enabled = false;
                toolStripObjectFieldInfo.RedrawCheckedState();
            }
            else
            {
                menuObjectFieldInfo.Enabled = true;
                toolStripObjectFieldInfo.Enabled = true;
                menuObjectFieldInfo.Checked = Document.m_bShowField;
                toolStripObjectFieldInfo.Checked = Document.m_bShowField;
                toolStripObjectFieldInfo.RedrawCheckedState();
            }

            if (bIsEmptyBackImage)
            {
                menuObjectLock.Enabled = false;
            }
            else
            {
                // Lock needs a selection and no preview panel. It shows as checked when at least
                // one selected object is locked, so a mixed selection appears locked.
                if (View.ObjectCount < 1 || ItiApp.IsPreviewObjectPanel)
                {
                    menuObjectLock.Enabled = false;
                }
                else
                {
                    menuObjectLock.Enabled = true;
                    bool bIsLock = false;
                    foreach (ItiDrawObject obj in View.SelctedObjectAll)
                    {
                        if (obj.SetLockRegion)
                        {
                            bIsLock = true;
                            break;
                        }
                    }

                    bIsLock &= !ItiApp.IsPreviewObjectPanel;
                    menuObjectLock.Checked = bIsLock;
                }
            }

            // Lock All is checked only when every top-level object and every group member is
            // locked; with no objects it is both unchecked and disabled. An empty group does not
            // affect the result.
            if (bIsEmptyBackImage || Document.m_listObjects.Count < 1)
            {
                menuObjectLockAll.Checked =
                    this.menuObjectLockAll.Enabled = false;
            }
            else
            {
                menuObjectLockAll.Enabled = true;

                bool bIsLock = true;
                foreach (ItiDrawObject obj in Document.m_listObjects)
                {
                    if (obj is ItiGroup)
                    {
                        foreach (ItiDrawObject objc in (obj as ItiGroup).m_listGroupObject)
                            if (!objc.SetLockRegion)
                            {
                                bIsLock = false;
                                break;
                            }
                    }
                    else if (!obj.SetLockRegion)
                    {
                        bIsLock = false;
                        break;
                    }
                }
                bIsLock &= !ItiApp.IsPreviewObjectPanel;
                menuObjectLockAll.Checked = bIsLock;
            }

            // Matrix creation mirrors the createRectSet create option. The table toggle is also
            // written here but is set again by the table-linker block further down, which gives
            // its final state.
            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewMatrix.Enabled = false;
                this.form_property.toggleTableMode.Enabled = false;
            }
            else
            {
                this.menuObjectNewMatrix.Enabled = true;
                this.form_property.toggleTableMode.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.createRectSet)
                {
                    this.menuObjectNewMatrix.Checked = true;
                }
                else
                {
                    menuObjectNewMatrix.Checked = false;
                }
            }

            // Handling is switched off for all eight creation toggles while their Enabled and
            // Selected states are rewritten, and restored together further down; a toggle added
            // here must also be restored there.
            form_property.toggleTextMode.processHandle = false;
            form_property.toggleQrMode.processHandle = false;
            form_property.toggleBarCodeMode.processHandle = false;
            form_property.toggleTableMode.processHandle = false;
            form_property.toggleLabelMode.processHandle = false;
            form_property.toggleCheckMode.processHandle = false;
            form_property.toggleShapeMode.processHandle = false;
            form_property.toggleImageMode.processHandle = false;

            // Image creation is shown as active on both the menu item and the toggle when the
            // view's create option is createImage.
            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewImage.Enabled = false;
                this.form_property.toggleImageMode.Enabled = false;
                this.form_property.toggleImageMode.Selected = false;
            }
            else
            {
                this.menuObjectNewImage.Enabled = true;
                this.form_property.toggleImageMode.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.createImage)
                {
                    this.menuObjectNewImage.Checked = true;
                    this.form_property.toggleImageMode.Selected = true;
                }
                else
                {
                    this.menuObjectNewImage.Checked = false;
                    this.form_property.toggleImageMode.Selected = false;
                }
            }

            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                // This only disables manual recognition; enabling it again happens in the shape
                // block further down.
                this.menuObjectNewRecogRegion.Enabled = false;
                lblRecogManual.Enabled = false;
                lblRecogManual.Selected = false;
            }

            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewCheck.Enabled = false;
                this.form_property.toggleCheckMode.Enabled = false;
                this.form_property.toggleCheckMode.Selected = false;
            }
            else
            {
                // In the createShap case only the two toggles are updated and the menu Checked
                // states are left as they were; any other create option clears both menu check
                // marks and both toggles.
                this.menuObjectNewCheck.Enabled = true;
                this.form_property.toggleCheckMode.Enabled = true;
                this.form_property.toggleShapeMode.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.createChecker)
                {
                    this.menuObjectNewCheck.Checked = true;
                    this.form_property.toggleCheckMode.Selected = true;
                    this.form_property.toggleShapeMode.Selected = false;
                }
                else if (View.m_itiCreateOption == ItiEnumCreateOption.createShap)
                {
                    this.form_property.toggleShapeMode.Selected = true;
                    this.form_property.toggleCheckMode.Selected = false;
                }
                else
                {
                    this.menuObjectNewCheck.Checked = false;
                    this.menuObjectNewShape.Checked = false;
                    this.form_property.toggleCheckMode.Selected = false;
                    this.form_property.toggleShapeMode.Selected = false;
                }
            }

            bool bIsExistTableLink, bIsExistLabelTable;
            bIsExistTableLink = bIsExistLabelTable = false;
            // Full scan, with no early exit, of top-level objects and group members for table
            // links and label tables; both flags feed the two table-creation blocks below.
            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                if (obj is ItiTableLink)
                    bIsExistTableLink = true;
                if (obj is ItiLabelTable)
                    bIsExistLabelTable = true;
                if (obj is ItiGroup)
                {
                    foreach (ItiDrawObject objc in (obj as ItiGroup).m_listGroupObject)
                    {
                        if (objc is ItiTableLink)
                            bIsExistTableLink = true;
                        if (objc is ItiLabelTable)
                            bIsExistLabelTable = true;
                    }
                }
            }

            // Table-link creation is off when a label table already exists, in the held or
            // formula-edit modes, without a background, or when a spreadsheet exists with no
            // sheets; a missing spreadsheet does not block it.
            if (bIsEmptyBackImage || bIsExistLabelTable || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit || (SpreadMain != null && SpreadMain.Sheets.Count < 1))
            {
                this.menuObjectNewTableLinker.Enabled = false;
                this.form_property.toggleTableMode.Enabled = false;
                this.form_property.toggleTableMode.Selected = false;
            }
            else
            {
                this.menuObjectNewTableLinker.Enabled = true;
                this.form_property.toggleTableMode.Enabled = true;
            }
            // Writes back to the view: an active table-linker create mode is dropped to select
            // once a label table exists. This must run before the Checked states below, which read
            // the create option.
            if (bIsExistLabelTable && this.View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker) this.View.m_itiCreateOption = ItiEnumCreateOption.select;

            if (this.View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker)
            {
                this.menuObjectNewTableLinker.Checked = true;
                this.form_property.toggleTableMode.Selected = true;
            }
            else
            {
                this.menuObjectNewTableLinker.Checked = false;
                this.form_property.toggleTableMode.Selected = false;
            }
            // Label-table creation is off as soon as either a table link or a label table exists,
            // and the matching create mode is then reset to select, so both the command and an
            // active create mode are gone after the first such object.
            if (bIsEmptyBackImage || bIsExistTableLink || bIsExistLabelTable || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit || (SpreadMain != null && SpreadMain.Sheets.Count < 1))
            {
                this.menuObjectNewLabelTableLnk.Enabled = false;
                this.form_property.toggleLabelMode.Enabled = false;
                this.form_property.toggleLabelMode.Selected = false;
            }
            else
            {
                this.menuObjectNewLabelTableLnk.Enabled = true;
                this.form_property.toggleLabelMode.Enabled = true;
            }
            if ((bIsExistTableLink || bIsExistLabelTable) && this.View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable) this.View.m_itiCreateOption = ItiEnumCreateOption.select;

            if (this.View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable)
            {
                this.menuObjectNewLabelTableLnk.Checked = true;
                this.form_property.toggleLabelMode.Selected = true;
            }
            else
            {
                this.menuObjectNewLabelTableLnk.Checked = false;
                this.form_property.toggleLabelMode.Selected = false;
            }

            // QR code and barcode creation share one enable rule, but each has its own create
            // option for its checked and selected state.
            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewQrcode.Enabled = false;
                this.menuObjectNewBarcode.Enabled = false;
                this.form_property.toggleQrMode.Enabled = false;
                this.form_property.toggleBarCodeMode.Enabled = false;
            }
            else
            {
                this.menuObjectNewQrcode.Enabled = true;
                this.menuObjectNewBarcode.Enabled = true;
                this.form_property.toggleQrMode.Enabled = true;
                this.form_property.toggleBarCodeMode.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.createQrcode)
                {
                    this.menuObjectNewQrcode.Checked = true;
                    this.form_property.toggleQrMode.Selected = true;
                }
                else
                {
                    this.menuObjectNewQrcode.Checked = false;
                    this.form_property.toggleQrMode.Selected = false;
                }
                if (View.m_itiCreateOption == ItiEnumCreateOption.createBarcode)
                {
                    this.menuObjectNewBarcode.Checked = true;
                    this.form_property.toggleBarCodeMode.Selected = true;
                }
                else
                {
                    this.menuObjectNewBarcode.Checked = false;
                    this.form_property.toggleBarCodeMode.Selected = false;
                }
            }

            // Text creation, unlike the other creation modes, stays available in formula-edit
            // object-selection mode; only a missing background or a held view turns it off.
            if (bIsEmptyBackImage || bIsHoldView)
            {
                this.menuObjectNewText.Enabled = false;
                this.form_property.toggleTextMode.Enabled = false;
                this.form_property.toggleTextMode.Selected = false;
            }
            else
            {
                this.menuObjectNewText.Enabled = true;
                this.form_property.toggleTextMode.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.createText)
                {
                    this.menuObjectNewText.Checked = true;
                    this.form_property.toggleTextMode.Selected = true;
                }
                else
                {
                    this.menuObjectNewText.Checked = false;
                    this.form_property.toggleTextMode.Selected = false;
                }
            }

            if (bIsEmptyBackImage || bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                // This only disables automatic table recognition; it is enabled again in the shape
                // block below.
                this.menuObjectRecognizeTable.Enabled = false;
                lblRecogAuto.Enabled = false;
                lblRecogAuto.Selected = false;
            }

            if (bIsEmptyBackImage || Document.IsSelectObjectModeForFormulaEdit || bIsHoldView)
            {
                this.menuObjectNewShape.Enabled = false;


                this.menuObjectNewShape.Checked = false;
                this.form_property.toggleShapeMode.Enabled = false;

            }
            else
            {
                // While a label table is being edited, the menu commands for recognition, matrix,
                // image, check and shape creation and the recognition labels end up disabled,
                // while the property-panel toggles for shape, image and check and the shape tool
                // buttons end up enabled.
                if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                {
                    menuObjectRecognizeTable.Enabled =
                    menuObjectNewMatrix.Enabled =
                    menuObjectNewRecogRegion.Enabled =
                    menuObjectNewImage.Enabled =
                    menuObjectNewCheck.Enabled =
                    menuObjectNewShape.Enabled = false; ;

                    this.form_property.toggleShapeMode.Enabled = false;
                    this.form_property.toggleImageMode.Enabled = false;
                    this.form_property.toggleCheckMode.Enabled = false;
                    this.lblRecogAuto.Enabled = false;
                    this.lblRecogManual.Enabled = false;

                    this.form_property.toggleShapeMode.Enabled = true;
                    this.form_property.toggleImageMode.Enabled = true;
                    this.form_property.toggleCheckMode.Enabled = true;
                    this.m_prpShape.tool_shape_line.Enabled = true;
                    this.m_prpShape.tool_shape_rect.Enabled = true;
                    this.m_prpShape.tool_shape_ellipse.Enabled = true;
                    this.m_prpShape.tool_shape_round.Enabled = true;
                    this.m_prpShape.tool_shape_cross.Enabled = true;
                    this.m_prpShape.tool_shape_check.Enabled = true;
                    this.m_prpShape.tool_shape_diamond.Enabled = true;
                    this.m_prpShape.tool_shape_star.Enabled = true;
                    this.m_prpShape.tool_shape_heart.Enabled = true;

                    // All shape check marks are cleared, then the one matching View.CreatingShape
                    // is set on both the menu and the shape toolbar. A shape kind outside the
                    // switch leaves all unchecked. check1 maps to tool_shape_check, check2 to
                    // tool_shape_cross, and ellipse to menuObjectShapeRound.
                    this.menuObjectShapeNewLine.Checked =
                    this.menuObjectShapeRect.Checked =
                    this.menuObjectShapeRoundRect.Checked =
                    this.menuObjectShapeRound.Checked =
                    this.menuObjectShapeStar.Checked =
                    this.menuObjectShapeDiamond.Checked =
                    this.menuObjectShapeCheck1.Checked =
                    this.menuObjectShapeCheck2.Checked =
                    this.menuObjectShapeHeart.Checked = false;

                    this.m_prpShape.tool_shape_line.Checked =
                    this.m_prpShape.tool_shape_round.Checked =
                    this.m_prpShape.tool_shape_ellipse.Checked =
                    this.m_prpShape.tool_shape_rect.Checked =
                    this.m_prpShape.tool_shape_star.Checked =
                    this.m_prpShape.tool_shape_heart.Checked =
                    this.m_prpShape.tool_shape_diamond.Checked =
                    this.m_prpShape.tool_shape_check.Checked =
                    this.m_prpShape.tool_shape_cross.Checked = false;

                    switch (View.CreatingShape)
                    {
                        case ItiKindShape.line:
                            this.m_prpShape.tool_shape_line.Checked =
                            this.menuObjectShapeNewLine.Checked = true;
                            break;
                        case ItiKindShape.roundedrectangle:
                            this.m_prpShape.tool_shape_round.Checked =
                            this.menuObjectShapeRoundRect.Checked = true;
                            break;
                        case ItiKindShape.ellipse:
                            this.m_prpShape.tool_shape_ellipse.Checked =
                            this.menuObjectShapeRound.Checked = true;
                            break;
                        case ItiKindShape.rectangle:
                            this.m_prpShape.tool_shape_rect.Checked =
                            this.menuObjectShapeRect.Checked = true;
                            break;
                        case ItiKindShape.star:
                            this.m_prpShape.tool_shape_star.Checked =
                            this.menuObjectShapeStar.Checked = true;
                            break;
                        case ItiKindShape.heart:
                            this.m_prpShape.tool_shape_heart.Checked =
                            this.menuObjectShapeHeart.Checked = true;
                            break;
                        case ItiKindShape.diamond:
                            this.m_prpShape.tool_shape_diamond.Checked =
                            this.menuObjectShapeDiamond.Checked = true;
                            break;
                        case ItiKindShape.check1:
                            this.m_prpShape.tool_shape_check.Checked =
                            this.menuObjectShapeCheck1.Checked = true;
                            break;
                        case ItiKindShape.check2:
                            this.m_prpShape.tool_shape_cross.Checked =
                            this.menuObjectShapeCheck2.Checked = true;
                            break;
                    }
                }
                else
                {
                    // Outside label-table editing every creation and recognition command is
                    // enabled again, undoing the disable-only blocks above for this call.
                    menuObjectNewShape.Enabled =
                        menuObjectNewCheck.Enabled =
                        menuObjectNewImage.Enabled =
                        menuObjectNewRecogRegion.Enabled =
                        menuObjectNewMatrix.Enabled =
                        menuObjectRecognizeTable.Enabled = true;

                    this.form_property.toggleImageMode.Enabled = true;
                    this.form_property.toggleCheckMode.Enabled = true;
                    this.lblRecogAuto.Enabled = true;
                    this.lblRecogManual.Enabled = true;

                    // Writes back to the document: manual recognition editing is cleared unless
                    // the create option is createRecogRegion, and the label then mirrors that
                    // value with its handling switched off.
                    if (this.View.m_itiCreateOption != ItiEnumCreateOption.createRecogRegion)
                        this.Document.m_bEditRecog = false;
                    this.lblRecogManual.processHandle = false;
                    this.lblRecogManual.Selected = Document.m_bEditRecog;
                    this.lblRecogManual.processHandle = true;

                    this.form_property.toggleShapeMode.Enabled = true;
                    this.m_prpShape.tool_shape_line.Enabled = true;
                    this.m_prpShape.tool_shape_rect.Enabled = true;
                    this.m_prpShape.tool_shape_ellipse.Enabled = true;
                    this.m_prpShape.tool_shape_round.Enabled = true;
                    this.m_prpShape.tool_shape_cross.Enabled = true;
                    this.m_prpShape.tool_shape_check.Enabled = true;
                    this.m_prpShape.tool_shape_diamond.Enabled = true;
                    this.m_prpShape.tool_shape_star.Enabled = true;
                    this.m_prpShape.tool_shape_heart.Enabled = true;

                    this.menuObjectShapeNewLine.Checked =
                    this.menuObjectShapeRect.Checked =
                    this.menuObjectShapeRoundRect.Checked =
                    this.menuObjectShapeRound.Checked =
                    this.menuObjectShapeStar.Checked =
                    this.menuObjectShapeDiamond.Checked =
                    this.menuObjectShapeCheck1.Checked =
                    this.menuObjectShapeCheck2.Checked =
                    this.menuObjectShapeHeart.Checked = false;

                    this.m_prpShape.tool_shape_line.Checked =
                    this.m_prpShape.tool_shape_round.Checked =
                    this.m_prpShape.tool_shape_ellipse.Checked =
                    this.m_prpShape.tool_shape_rect.Checked =
                    this.m_prpShape.tool_shape_star.Checked =
                    this.m_prpShape.tool_shape_heart.Checked =
                    this.m_prpShape.tool_shape_diamond.Checked =
                    this.m_prpShape.tool_shape_check.Checked =
                    this.m_prpShape.tool_shape_cross.Checked = false;

                    // The same shape-to-control mapping as in the label-table branch above, so the
                    // two switches must be kept in step.
                    switch (View.CreatingShape)
                    {
                        case ItiKindShape.line:
                            this.m_prpShape.tool_shape_line.Checked =
                            this.menuObjectShapeNewLine.Checked = true;
                            break;
                        case ItiKindShape.roundedrectangle:
                            this.m_prpShape.tool_shape_round.Checked =
                            this.menuObjectShapeRoundRect.Checked = true;
                            break;
                        case ItiKindShape.ellipse:
                            this.m_prpShape.tool_shape_ellipse.Checked =
                            this.menuObjectShapeRound.Checked = true;
                            break;
                        case ItiKindShape.rectangle:
                            this.m_prpShape.tool_shape_rect.Checked =
                            this.menuObjectShapeRect.Checked = true;
                            break;
                        case ItiKindShape.star:
                            this.m_prpShape.tool_shape_star.Checked =
                            this.menuObjectShapeStar.Checked = true;
                            break;
                        case ItiKindShape.heart:
                            this.m_prpShape.tool_shape_heart.Checked =
                            this.menuObjectShapeHeart.Checked = true;
                            break;
                        case ItiKindShape.diamond:
                            this.m_prpShape.tool_shape_diamond.Checked =
                            this.menuObjectShapeDiamond.Checked = true;
                            break;
                        case ItiKindShape.check1:
                            this.m_prpShape.tool_shape_check.Checked =
                            this.menuObjectShapeCheck1.Checked = true;
                            break;
                        case ItiKindShape.check2:
                            this.m_prpShape.tool_shape_cross.Checked =
                            this.menuObjectShapeCheck2.Checked = true;
                            break;
                    }
                }
            }

            // Restores handling on all eight toggles after their states have been set above.
            form_property.toggleTextMode.processHandle = true;
            form_property.toggleQrMode.processHandle = true;
            form_property.toggleBarCodeMode.processHandle = true;
            form_property.toggleTableMode.processHandle = true;
            form_property.toggleLabelMode.processHandle = true;
            form_property.toggleCheckMode.processHandle = true;
            form_property.toggleShapeMode.processHandle = true;
            form_property.toggleImageMode.processHandle = true;

            // The four ordering commands need exactly one selected object, no preview panel, and
            // no label table in forced editing.
            bool bWhileEditing = ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING;
            this.menuObjectOrderBack.Enabled = (View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bWhileEditing);
            this.menuObjectOrderBottom.Enabled = (View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bWhileEditing);
            this.menuObjectOrderFront.Enabled = (View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bWhileEditing);
            this.menuObjectOrderTop.Enabled = (View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bWhileEditing);
            this.menuViewObjectProperty.Checked = !this.splitContainerView.Panel1Collapsed;

            // Rotation starts disabled and is enabled only when three separate tests on the
            // selection pass: a rotatable kind, at least one unlocked object, and at least one
            // object outside a group. Different objects can pass each test: a locked ItiRect plus
            // an unlocked label table that is not in a group enables it.
            menuObjectRotateImage.Enabled = false;
            if (!bIsEmptyBackImage && !ItiApp.IsPreviewObjectPanel)
            {
                bool bIsValidRotate = false;
                foreach (ItiDrawObject obj in View.SelctedObjectAll)
                {
                    if (obj is ItiShape || (obj is ItiRect && !(obj as ItiRect).m_bIsPreviewRect) || obj is ItiCheck)
                    {
                        bIsValidRotate = true;
                        break;
                    }
                }


                bool bIsLock = false;
                foreach (ItiDrawObject obj in View.SelctedObjectAll)
                {
                    if (!obj.SetLockRegion)
                    {
                        bIsLock = true;
                        break;
                    }
                }

                bool bIsNotFromGroup = false;
                foreach (ItiDrawObject obj in View.SelctedObjectAll)
                {
                    if (!obj.m_bIsGroupMember)
                    {
                        bIsNotFromGroup = true;
                        break;
                    }
                }

                menuObjectRotateImage.Enabled = bIsValidRotate & bIsLock & bIsNotFromGroup;
            }

            // The select tool is checked exactly when the create option is select, and
            // RedrawCheckedState follows every change to the toolbar button.
            if (bIsEmptyBackImage)
            {
                this.menuObjectSelectObject.Enabled = false;
                this.menuObjectSelectObject.Checked = false;
                this.toolStripObjectSelectObject.Enabled = false;
                this.toolStripObjectSelectObject.Checked = false;
                this.toolStripObjectSelectObject.RedrawCheckedState();
            }
            else
            {
                this.menuObjectSelectObject.Enabled = true;
                this.toolStripObjectSelectObject.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.select)
                {
                    this.menuObjectSelectObject.Checked = true;
                    this.toolStripObjectSelectObject.Checked = true;
                    this.toolStripObjectSelectObject.RedrawCheckedState();
                }
                else
                {
                    this.menuObjectSelectObject.Checked = false;
                    this.toolStripObjectSelectObject.Checked = false;
                    this.toolStripObjectSelectObject.RedrawCheckedState();
                }
            }

            if (bIsEmptyBackImage)
            {
                this.menuObjectTransparency.Enabled = false;
            }
            else
            {
                if (View.ObjectCount < 1 || ItiApp.IsPreviewObjectPanel)
                {
                    this.menuObjectTransparency.Enabled = false;
                }
                else
                {
                    bool bEnableTransparency = false;
                    bool bChecked = false;
                    // Qualifying kinds are rectangles, checks, images, table links, rectangle
                    // sets, QR codes, barcodes and label tables with at least one item in any of
                    // their six lists. The loop stops at the first qualifying object with no back
                    // color, so the item is checked when any qualifying object is transparent.
                    foreach (ItiDrawObject Object in View.SelctedObjectAll)
                    {
                        if (Object is ItiRect
                            || Object is ItiCheck
                            || Object is ItiImage
                            || Object is ItiTableLink
                            || Object is ItiRectSet
                            || Object is ItiQRCode
                            || Object is ItiBarCode
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listRects.Count > 0)
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listShapes.Count > 0)
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listChecks.Count > 0)
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listImages.Count > 0)
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listQrcode.Count > 0)
                            || (Object is ItiLabelTable && (Object as ItiLabelTable).m_listBarcode.Count > 0))
                        {
                            bEnableTransparency = true;
                            if (Object.IsNoBackColor)
                            {
                                bChecked = true;
                                bChecked &= !ItiApp.IsPreviewObjectPanel;
                                break;
                            }
                        }
                    }

                    // If no selected object qualifies, neither Enabled nor Checked is written
                    // here, so the menu keeps its state from the previous call.
                    if (bEnableTransparency)
                    {
                        this.menuObjectTransparency.Enabled = bIsEmptyBackImage ? false : true;
                        this.menuObjectTransparency.Checked = bChecked;
                    }
                }
            }

            if (bIsEmptyBackImage)
                menuViewDeleteAllGuide.Enabled = false;
            else
            {
                // Removing all guides needs at least one horizontal or vertical guide.
                this.menuViewDeleteAllGuide.Enabled = (Document.m_listHGuide.Count > 0 || Document.m_listVGuide.Count > 0);
            }

            if (bIsEmptyBackImage)
            {
                // Without a background, grid display is unchecked and disabled on both the menu
                // and the toolbar; otherwise both mirror Document.m_bIsGridOn.
                this.menuViewGrid.Enabled = this.menuViewGrid.Checked = false;
                ToolViewGrid.Checked = this.ToolViewGrid.Enabled = false;
                ToolViewGrid.RedrawCheckedState();
            }
            else
            {
                this.menuViewGrid.Enabled = true;
                this.ToolViewGrid.Enabled = true;
                this.menuViewGrid.Checked = Document.m_bIsGridOn;
                ToolViewGrid.Checked = Document.m_bIsGridOn;
                ToolViewGrid.RedrawCheckedState();
            }

            if (bIsEmptyBackImage)
                this.menuViewGrideSnap.Enabled = this.menuViewGrideSnap.Checked = false;
            else
            {
                this.menuViewGrideSnap.Enabled = true;
                this.menuViewGrideSnap.Checked = Document.m_bIsSnapeToGrid;
            }

            if (bIsEmptyBackImage)
                this.menuViewGrideSnapDirection.Enabled = false;
            else
            {
                this.menuViewGrideSnapDirection.Enabled = true;
                // Only the entry matching the document's snap direction is checked; a value other
                // than these four leaves all four unchecked.
                this.menuViewGrideSnapDirectionLeftBottom.Checked = Document.m_itiGridSnapDirect == ItiGridSnapDirection.LeftBottom;
                this.menuViewGrideSnapDirectionRightBottom.Checked = Document.m_itiGridSnapDirect == ItiGridSnapDirection.RightBottom;
                this.menuViewGrideSnapDirectionLeftTop.Checked = Document.m_itiGridSnapDirect == ItiGridSnapDirection.LeftTop;
                this.menuViewGrideSnapDirectionRightTop.Checked = Document.m_itiGridSnapDirect == ItiGridSnapDirection.RightTop;
            }

            this.menuViewGuide.Enabled = !(bIsEmptyBackImage);
            this.menuViewGuide.Checked = Document.m_bIsGuideOn;
            // Guide lock and guide snap need guides, but guide snap is set again just below, so
            // its final Enabled depends only on the background.
            this.menuViewLockGuide.Enabled = this.menuViewGuideSnap.Enabled = !bIsEmptyBackImage && (Document.m_listHGuide.Count > 0 || Document.m_listVGuide.Count > 0);
            this.menuViewLockGuide.Checked = Document.m_bLockGuid;

            if (bIsEmptyBackImage)
                this.menuViewGuideSnap.Enabled = this.menuViewGuideSnap.Checked = false;
            else
            {
                this.menuViewGuideSnap.Enabled = true;
                this.menuViewGuideSnap.Checked = Document.m_bIsSnapeToGuide;
            }

            if (bIsEmptyBackImage)
                this.menuViewNewGuide.Enabled = false;
            else this.menuViewNewGuide.Enabled = true;
            if (bIsEmptyBackImage)
            {
                this.menuViewRuler.Enabled = false;
                this.ToolViewRuler.Enabled = false;
                this.menuViewContinuousPageMode.Enabled = false;
            }
            else
            {
                this.menuViewRuler.Enabled = true;
                this.ToolViewRuler.Enabled = true;
                this.menuViewContinuousPageMode.Enabled = true;
                this.menuViewContinuousPageMode.Checked = Document.m_bIsContinueModeOn;
                this.menuViewRuler.Checked = Document.m_bIsRulerOn;
                this.ToolViewRuler.Checked = Document.m_bIsRulerOn;

                // In continuous page mode the page count is recomputed on every refresh: with a
                // table link it is the checked row count but at least 1, so 0 checked rows give 1
                // page and 12 give 12; without a link it is 1. The back screen is then resized.
                if (Document.m_bIsContinueModeOn)
                {
                    if (HasTableLink())
                    {
                        Document.m_nContinue_PageCount = Math.Max(1, Document.m_itiTable.GetCheckedRowCount());
                    }
                    else Document.m_nContinue_PageCount = 1;

                    ResizeBackScreen(null, null);
                }
                this.ToolViewRuler.RedrawCheckedState();
            }

            ToolTableLink.Enabled = true;
            menuTableLink.Enabled = true;
            // With a spreadsheet that does not have exactly one sheet, every table command is
            // disabled; with no spreadsheet the commands are set from the document's table below.
            if (SpreadMain != null && SpreadMain.Sheets.Count != 1)
            {
                ToolTableZoom.Enabled = false;
                ToolTableTrackerBar.Enabled = false;
                ToolTableZoomIn.Enabled = false;
                ToolTableZoomOut.Enabled = false;
                ToolTableSave.Enabled = false;
                menuTableSave.Enabled = false;
                menuTableAutoSize.Enabled = false;
                ToolTableSize.Enabled = false;
                menuTableSize.Enabled = false;
                menuTableUseSeperator.Enabled = false;
                menuTableZoomOut.Enabled = false;
                menuTableZoomIn.Enabled = false;
                menuTableInit.Enabled = false;
                ribbonTableZoomAll.Enabled = false;
                ribbonTableZoomNormal.Enabled = false;
                ToolTableRefresh.Enabled = false;
                menuTableLinkUpdate.Enabled = false;
                menuTableMovingDirection.Enabled = false;
                menuTablePrint.Enabled = false;
                menuTablePrintPreview.Enabled = false;
                menuTableSetUpPrint.Enabled = false;
                menuTableViewField.Enabled = false;
            }
            else
            {
                // The table commands need the document's table and its sheet to exist.
                bool bEnableTableMenu = Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null;
                ToolTableZoom.Enabled = bEnableTableMenu;
                ToolTableTrackerBar.Enabled = bEnableTableMenu;
                ToolTableZoomOut.Enabled = bEnableTableMenu;
                ToolTableZoomIn.Enabled = bEnableTableMenu;
                ribbonTableZoomAll.Enabled = bEnableTableMenu;
                ribbonTableZoomNormal.Enabled = bEnableTableMenu;

                // Saving the table is off while table data is linked to a sheet index of 0 or
                // more.
                if (Document.m_itiTable.m_bTableDataLinked && Document.m_itiTable.m_nTableDataLinkSheet > -1)
                    ToolTableSave.Enabled = menuTableSave.Enabled = false;
                else
                {
                    ToolTableSave.Enabled = bEnableTableMenu;
                    menuTableSave.Enabled = bEnableTableMenu;
                }

                menuTableAutoSize.Enabled = bEnableTableMenu;
                ToolTableSize.Enabled = bEnableTableMenu;
                menuTableSize.Enabled = bEnableTableMenu;
                // Table zoom steps stay inside the zoom list: zoom out needs an index below the
                // last entry, zoom in an index above 0. With five entries, index 4 disables zoom
                // out and index 0 disables zoom in.
                menuTableZoomOut.Enabled = bEnableTableMenu && ItiTableView.m_nIdxZoomTable < ItiTableView.m_nlistZoomTable.Length - 1;
                menuTableZoomIn.Enabled = bEnableTableMenu && ItiTableView.m_nIdxZoomTable > 0;
                menuTableInit.Enabled = bEnableTableMenu;
                ToolTableRefresh.Enabled = Document.m_itiTable.m_bTableDataLinked;
                menuTableLinkUpdate.Enabled = Document.m_itiTable.m_bTableDataLinked;
                menuTableMovingDirection.Enabled = bEnableTableMenu;
                // The enter-key direction entries act as a radio group: only the one matching
                // m_enterAction is checked.
                this.menuTableMovingDirectionLeft.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.left;
                this.menuTableMovingDirectionDown.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.down;
                this.menuTableMovingDirectionRight.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.right;
                this.menuTableMovingDirectionUp.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.up;
                menuTablePrint.Enabled = bEnableTableMenu;
                menuTablePrintPreview.Enabled = bEnableTableMenu;
                menuTableSetUpPrint.Enabled = bEnableTableMenu;
                menuTableUseSeperator.Enabled = bEnableTableMenu;
                menuTableUseSeperator.Checked = bEnableTableMenu && Document.m_itiTable.m_bSetSeperator;
                if ((SpreadMain != null && SpreadMain.Sheets.Count != 1) || Document == null || Document.m_itiTable == null)
                {
                    menuTableViewField.Enabled = false;
                }
                else
                {
                    menuTableViewField.Enabled = true;
                    menuTableViewField.Checked = Document.m_itiTable.m_bSetHeader;
                }
            }

            menuWindowObjectView.Checked = ContainerAll.Panel2Collapsed;
            menuWindowBoth.Checked = !splitContainerView.Panel1Collapsed && !ContainerAll.Panel2Collapsed;

            // This reads the table-window check mark left from the previous call before it is
            // recomputed below; the order matters.
            if (menuWindowTable.Checked && splitContainerView.Panel1MinSize == 18)
            {
                ContainerAll.SplitterDistance = 18;
            }

            // The table-only layout is checked when the splitter sits at or below its minimum and
            // the object view is not collapsed, and it then unchecks the combined layout set
            // above.
            if (ContainerAll.SplitterDistance <= ContainerAll.Panel1MinSize && !menuWindowObjectView.Checked)
            {
                menuWindowTable.Checked = true;
                menuWindowBoth.Checked = false;
            }
            else
                menuWindowTable.Checked = false;

            // This runs after all other Delete assignments: when they left Delete off, selected
            // guides alone are enough to enable it.
            if (!menuEditDelete.Enabled)
                menuEditDelete.Enabled = View.m_listSelectedHGuide.Count > 0 || View.m_listSelectedVGuide.Count > 0;

            menuViewStatusBar.Checked = ItiRegistry.AutoValue.IsStatusBar;

            if (finddlg != null && finddlg.Visible == true)
                finddlg.UpdateControls();

            // The status bar is refreshed only after all command states have been set.
            UpdateStatusBar();

            //2008/07/14, Backimage가 존재하지 않으면 선택상태(선택 도구)로 전환한다.
            if (bIsEmptyBackImage)
            {
                // Without a background the view returns to select mode and the cursor is reset.
                // The check marks above were computed from the previous create option, so they
                // show the new mode only on the next call.
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                this.Workspace.Cursor = Cursors.Default;
            }

            //2008/07/14, 다중 문서일 때 체크한다.
            if (this._iti6document.DocumentCount > 1)
            {
                // OSC 편집 상태에서는 출력 금지
                if (BelneTo.MainClasses.OCRMainView.Instance == null && BelneTo.MainClasses.OCRTemplateView.Instance == null)
                {
                    // Custom and batch printing need more than one open document and no OCR view;
                    // with an OCR view open and several documents, these items keep their previous
                    // state.
                    this.menuFilePrintCustom.Enabled = true;
                    this.menuFilePrintAll.Enabled = true;
                    this.menuFilePrintAllCustom.Enabled = true;
                }
            }
            else
            {
                this.menuFilePrintCustom.Enabled = false;
                this.menuFilePrintAll.Enabled = false;
                this.menuFilePrintAllCustom.Enabled = false;
            }

            this.menuWindowAtTop.Checked = ItiRegistry.AutoValue.ShowAtTop;

            // The printer control menu is enabled on every refresh that gets this far, whatever
            // the document state.
            menuControlPrinter.Enabled = true;
            }
            finally
            {
            // Clearing the flag here, also after an exception, is what lets the next call run;
            // without it every later refresh would return at the re-entry check.
            this._UpdateToolStripIsRunning = false;
            }
        }
        #endregion
    }
}
