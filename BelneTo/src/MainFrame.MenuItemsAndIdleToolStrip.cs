/*
 * Declares the main form's menu, toolbar, ribbon and left-tab fields, and one method,
 * UpdateToolStripToIdle, that puts them all into the idle state. In that state every
 * object-editing, background, print and save command is off, and the background tab is selected.
 * The table commands instead follow whether the document holds a table sheet. The method reads
 * state kept elsewhere on the form: Document, SpreadMain, the two split containers, the find
 * dialog and registry-backed settings. It writes Enabled, Checked and Selected on the fields
 * declared here, on the property dialog's mode toggles and on the align popup's buttons. A boolean
 * guard keeps a call from running inside another one.
 */
using System;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using Itipro.extension;
using RibbonStyle;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Popup holding the align buttons; the idle update hides it and disables every button on
        /// it, along with the ribbon check box that opens it.
        /// </summary>
        public PropSheet.Common.ControlMenuForAlign controlMenuForAlign;

        private CustomToolStripItem menuFileSave;
        private CustomToolStripItem menuFileSaveAs;
        private CustomToolStripItem menuFileSaveToImage;
        private CustomToolStripItem menuFileSaveToPDF;
        private CustomToolStripItem menuFilePrintAdjust;
        private CustomToolStripItem menuFilePrintWithBackground;
        private CustomToolStripItem menuFileSetUpPrint;
        private CustomToolStripItem menuFilePrintPreview;
        private CustomToolStripItem menuFilePrint;
        private CustomToolStripItem menuControlPrinter;

        private CustomToolStripItem menuEditUndo;
        private CustomToolStripItem menuEditRedo;
        private CustomToolStripItem menuEditCut;
        private CustomToolStripItem menuEditCopy;
        private CustomToolStripItem menuEditPaste;
        private CustomToolStripItem menuEditDelete;
        private CustomToolStripItem menuEditCopyText;
        private CustomToolStripItem menuEditPasteText;
        private CustomToolStripItem menuEditDeleteText;
        private CustomToolStripItem menuEditFindText;
        private CustomToolStripItem menuEditReplaceText;
        private CustomToolStripItem menuEditSelectAll;
        private CustomToolStripItem menuEditSelect;

        private CustomToolStripItem menuViewStatusBar;
        private CustomToolStripItem menuViewObjectProperty;
        private CustomToolStripItem menuViewContinuousPageMode;
        private CustomToolStripItem menuViewRuler;
        private CustomToolStripItem menuViewGrid;
        private CustomToolStripItem menuViewGuide;
        private CustomToolStripItem menuViewNewGuide;
        private CustomToolStripItem menuViewDeleteAllGuide;
        private CustomToolStripItem menuViewLockGuide;
        private CustomToolStripItem menuViewGuideSnap;
        private CustomToolStripItem menuViewGrideSnap;
        private CustomToolStripItem menuViewGrideSnapDirection;

        private CustomToolStripItem menuObjectNewAI;
        private CustomToolStripItem menuObjectNewText;
        private CustomToolStripItem menuObjectNewMatrix;
        private CustomToolStripItem menuObjectNewShape;
        private CustomToolStripItem menuObjectNewImage;
        private CustomToolStripItem menuObjectNewTableLinker;
        private CustomToolStripItem menuObjectSelectObject;
        private CustomToolStripItem menuObjectTransparency;
        private CustomToolStripItem menuObjectLock;
        private CustomToolStripItem menuObjectRotateImage;
        private CustomToolStripItem menuObjectAlign;
        private CustomToolStripItem menuObjectFieldInfo;
        private CustomToolStripItem menuObjectLockAll;
        private CustomToolStripItem menuObectTransparentAll;
        private CustomToolStripItem menuObjectOrderTop;
        private CustomToolStripItem menuObjectOrderBottom;
        private CustomToolStripItem menuObjectOrderFront;
        private CustomToolStripItem menuObjectOrderBack;
        private CustomToolStripItem menuObjectRecognizeTable;
        private CustomToolStripItem menuObjectNewRecogRegion;
        private CustomToolStripItem menuSettingDefaultProperty;
        private CustomToolStripItem menuObjectDeleteOutdoor;

        private CustomToolStripItem menuBackgroundInitAngle;
        private CustomToolStripItem menuBackgroundAdjustAngle;
        private CustomToolStripItem menuBackgroundExpert;
        private CustomToolStripItem menuBackgroundEdit;
        private CustomToolStripItem menuBackgroundRotate;
        private CustomToolStripItem menuBackgroundZoom;
        private CustomToolStripItem menuBackgroundSetDPI;

        private CustomToolStripItem menuTableSave;
        private CustomToolStripItem menuTableInit;
        private CustomToolStripItem menuTableAutoSize;
        private CustomToolStripItem menuTableSize;
        private CustomToolStripItem menuTableZoomOut;
        private CustomToolStripItem menuTableZoomIn;
        private CustomToolStripItem menuTableMovingDirection;
        private CustomToolStripItem menuTableMovingDirectionDown;
        private CustomToolStripItem menuTableMovingDirectionRight;
        private CustomToolStripItem menuTableMovingDirectionUp;
        private CustomToolStripItem menuTableMovingDirectionLeft;
        private CustomToolStripItem menuTableViewField;
        private CustomToolStripItem menuTableSetUpPrint;
        private CustomToolStripItem menuTablePrintPreview;
        private CustomToolStripItem menuTablePrint;
        private CustomToolStripItem menuTableLink;
        private CustomToolStripItem menuTableLinkUpdate;

        private CustomToolStripItem menuWindowObjectView;
        private CustomToolStripItem menuWindowTable;
        private CustomToolStripItem menuWindowBoth;
        private CustomToolStripItem menuWindowAtTop;

        private CustomToolStripItem menuHelpUpdateShow;

        private CustomToolStripItem menuEditGroup;

        private CustomToolStripItem toolEditGroup;
        private CustomToolStripItem toolEditUnGroup;

        private CustomToolStripItem menuEditCopyFormat;
        private CustomToolStripItem menuEditPasteFormat;
        private CustomToolStripItem menuEditClearSelection;
        private CustomToolStripItem menuEditInvertSelection;
        private CustomToolStripItem menuTableUseSeperator;
        private CustomToolStripItem menuObjectManager;
        /// <summary>
        /// Its Panel1Collapsed flag drives two menu check marks in the idle update: the object
        /// property view and the "both" window layout are checked only while panel 1 is shown.
        /// </summary>
        public CustomSplitConatiner splitContainerView;
        private CustomToolStripItem menuObjectNewLabelTableLnk;
        private CustomToolStripItem menuObjectNewQrcode;
        private CustomToolStripItem menuObjectNewBarcode;
        private CustomToolStripItem menuRectObjectManager;
        private CustomToolStripItem menuObjectNewCheck;
        private CustomToolStripItem menuFilePrintAll;
        private CustomToolStripItem menuFilePrintCustom;
        private CustomToolStripItem menuFilePrintAllCustom;
        private RibbonMenuButton toolRibbonFileSave;
        private RibbonMenuButton toolRibbonEditReplace;
        private RibbonMenuButton toolRibbonEditSearch;
        private CustomToolStripItem menuFileSaveToTemplate;
        /// <summary>
        /// Paired with controlMenuForAlign; the idle update unchecks it, calls UpdateLeave and then
        /// disables it.
        /// </summary>
        public RibbonMenuCheckBox ribbonAlign;
        private RibbonMenuButton ribbonTableZoomAll;
        private RibbonMenuButton ribbonTableZoomNormal;

        public LabelEx tabLeftBack;
        public LabelEx tabLeftPrint;
        public LabelEx tabLeftEdit;
        private LabelEx lblRecogOpen;
        private LabelEx lblRecogManual;
        private LabelEx lblRecogAuto;
        private LabelEx lblPrintPDF;
        private LabelEx lblPrintImage;
        private LabelEx lblCheckPrintBack;
        private LabelEx lblPrintBtn;
        private LabelEx lblPrintOffset;
        private LabelEx lblPrintSet;
        /// <summary>
        /// Property dialog whose mode toggles the idle update disables and deselects; it must be
        /// set before UpdateToolStripToIdle runs, because its members are read without a null
        /// check.
        /// </summary>
        public ItiPrpDlgFrame form_property;

        /// <summary>
        /// Re-entrancy guard for UpdateToolStripToIdle; it is true only while a call is in progress
        /// and is reset in the finally block.
        /// </summary>
        private bool _UpdateToolStripIsRunning;

        /// <summary>
        /// The idle update uses only whether this is null: a non-null dialog leaves
        /// menuRectObjectManager checked.
        /// </summary>
        public DlgViewRectObject form_view_text_object;

        /// <summary>
        /// While true, the idle update disables menuSettingDefaultProperty; otherwise it enables
        /// it.
        /// </summary>
        public bool bIsHoldView { get; set; }

        /// <summary>
        /// Resets every command to the state it has when nothing is being edited, then refreshes
        /// the status bar and cursor. Most items are switched off outright. The exceptions are find
        /// and replace, the table commands, the window-layout checks and a few registry-driven
        /// check marks, which are computed from the current document, spreadsheet and split
        /// containers.
        /// </summary>
        public void UpdateToolStripToIdle()
        {
            // A call made while another is still running, for example one set off by a property
            // change below, returns at once instead of redoing the whole update.
            if (_UpdateToolStripIsRunning) return;
            _UpdateToolStripIsRunning = true;
            try
            {
            // Fixed at true here, so the guide menu computed from it further down always ends up
            // disabled.
            bool isObjectSelect = true;

            menuBackgroundInitAngle.Enabled
            = false;

            // Checked means the rectangle-object view dialog currently exists, whether or not it
            // is visible.
            menuRectObjectManager.Checked
            = (form_view_text_object == null ? false : true);

            menuHelpUpdateShow.Checked
            = !ItiRegistry.AutoValue.AutoUpdateNotShow;

            // Empty zoom text is filled with the default of 100: Convert.ToInt32(100.0) gives 100,
            // so the box shows "100%" and the tracker bar is set to 100.
            if (ToolComboBoxZoom != null && ToolComboBoxZoom.Text == "")
            {
                ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(100.0)) + "%";
                ToolBackgroundTrackerBar.Value = Convert.ToInt32(100.0);
            }

            // Background commands are all off in the idle state, as is the object manager.
            menuBackgroundZoom.Enabled
            = menuBackgroundSetDPI.Enabled
            = menuBackgroundRotate.Enabled
            = menuBackgroundAdjustAngle.Enabled
            = menuBackgroundEdit.Enabled
            = menuBackgroundExpert.Enabled
            = menuObjectManager.Enabled
            = false;

            // A chained assignment gives every target the same value, false, which is the value of
            // the innermost assignment. This block turns off the background view tools, zoom, the
            // recognition opener, editing, undo/redo and selection.
            menuObjectManager.Checked
            = menuRectObjectManager.Enabled
            = ToolBackgroundRotateCW.Enabled
            = ToolComboBoxZoom.Enabled
            = ToolBackgroundTrackerBar.Enabled
            = ToolBackgroundZoomAll.Enabled
            = ToolBackgroundZoomIn.Enabled
            = ToolBackgroundZoomNormal.Enabled
            = ToolBackgroundZoomOut.Enabled
            = lblRecogOpen.Enabled
            = menuObjectNewAI.Enabled
            = toolStripEditCopy.Enabled
            = menuEditCopy.Enabled
            = toolStripEditCut.Enabled
            = menuEditCut.Enabled
            = toolStripEditDelete.Enabled
            = menuEditDelete.Enabled
            = toolStripEditPaste.Enabled
            = menuEditPaste.Enabled
            = toolStripEditRedo.Enabled
            = menuEditRedo.Enabled
            = toolStripEditUndo.Enabled
            = menuEditUndo.Enabled
            = menuEditCopyFormat.Enabled
            = menuEditCopyText.Enabled
            = menuEditDeleteText.Enabled
            = menuEditPasteFormat.Enabled
            = menuEditPasteText.Enabled
            = menuEditSelectAll.Enabled
            = menuEditSelect.Enabled
            = menuEditInvertSelection.Enabled
            = menuEditClearSelection.Enabled
            = menuEditGroup.Enabled
            = false;

            // Find is offered only when the spreadsheet exists and has exactly one sheet; with 0
            // or 2 sheets it stays disabled.
            menuEditFindText.Enabled
            = toolRibbonEditSearch.Enabled
            = (SpreadMain != null && SpreadMain.Sheets.Count == 1);

            // Uses the same single-sheet rule as find, so search and replace are always enabled or
            // disabled together.
            menuEditReplaceText.Enabled
            = toolRibbonEditReplace.Enabled
            = (SpreadMain != null && SpreadMain.Sheets.Count == 1);

            // Grouping and printing are disabled. The print and edit left tabs are deselected so
            // that only the background tab, selected next, remains active.
            toolEditGroup.Enabled
            = toolEditUnGroup.Enabled
            = menuFilePrint.Enabled
            = lblPrintBtn.Enabled
            = menuFilePrintAdjust.Enabled
            = lblPrintOffset.Enabled
            = menuFilePrintPreview.Enabled
            = tabLeftPrint.Selected
            = tabLeftEdit.Selected
            = false;

            tabLeftBack.Selected
            = true;

            // Save, export, print-setup and print-with-background commands are all unavailable
            // while idle.
            menuFilePrintWithBackground.Enabled
            = lblCheckPrintBack.Enabled
            = menuFileSave.Enabled
            = toolRibbonFileSave.Enabled
            = menuFileSaveAs.Enabled
            = menuFileSaveToImage.Enabled
            = menuFileSaveToImage.Enabled
            = menuFileSaveToPDF.Enabled
            = menuFileSaveToTemplate.Enabled
            = lblPrintPDF.Enabled
            = lblPrintImage.Enabled
            = menuFileSetUpPrint.Enabled
            = lblPrintSet.Enabled
            = menuObectTransparentAll.Enabled
            = false;
            // The align popup is hidden and the ribbon check box unchecked and left before the
            // buttons are disabled, so no open popup is left with disabled buttons.
            controlMenuForAlign.Hide();
            ribbonAlign.Checked = false;
            ribbonAlign.UpdateLeave();
            menuObjectAlign.Enabled
            = ribbonAlign.Enabled
            = controlMenuForAlign.ribbonMenuButtonLeft.Enabled
            = controlMenuForAlign.ribbonMenuButtonCenter.Enabled
            = controlMenuForAlign.ribbonMenuButtonRight.Enabled
            = controlMenuForAlign.ribbonMenuButtonTop.Enabled
            = controlMenuForAlign.ribbonMenuButtonMiddle.Enabled
            = controlMenuForAlign.ribbonMenuButtonBottom.Enabled
            = controlMenuForAlign.ribbonMenuButtonHorizontalCenter.Enabled
            = controlMenuForAlign.ribbonMenuButtonVerticalMiddle.Enabled
            = controlMenuForAlign.ribbonMenuButtonWidth.Enabled
            = controlMenuForAlign.ribbonMenuButtonHeight.Enabled
            = controlMenuForAlign.ribbonMenuButtonWH.Enabled
            = menuObjectDeleteOutdoor.Enabled
            = false;

            // The default-property setting is blocked while the view is held.
            if (bIsHoldView)
                menuSettingDefaultProperty.Enabled = false;
            else
                menuSettingDefaultProperty.Enabled = true;

            menuObjectFieldInfo.Enabled
            = toolStripObjectFieldInfo.Enabled
            = false;
            // The toolbar button's checked look is redrawn after its Enabled changes; keep this
            // call after the assignment.
            toolStripObjectFieldInfo.RedrawCheckedState();
            menuObjectLock.Enabled
            = false;

            // Locking all objects, creating a matrix and the table-mode toggle are cleared here;
            // the table toggle is cleared again further down.
            menuObjectLockAll.Enabled
            = menuObjectLockAll.Checked
            = menuObjectNewMatrix.Enabled
            = form_property.toggleTableMode.Enabled
            = false;

            // processHandle is cleared on all eight mode toggles before their Enabled and Selected
            // values are written below. It is set back to true once those writes are done, so any
            // new toggle write belongs between the two blocks.
            form_property.toggleTextMode.processHandle
            = form_property.toggleQrMode.processHandle
            = form_property.toggleBarCodeMode.processHandle
            = form_property.toggleTableMode.processHandle
            = form_property.toggleLabelMode.processHandle
            = form_property.toggleCheckMode.processHandle
            = form_property.toggleShapeMode.processHandle
            = form_property.toggleImageMode.processHandle
            = false;

            // Image mode is disabled and deselected together with its menu entry.
            menuObjectNewImage.Enabled
            = form_property.toggleImageMode.Enabled
            = form_property.toggleImageMode.Selected
            = false;

            //OCR功能關閉
            menuObjectNewRecogRegion.Enabled
            = lblRecogManual.Enabled
            = lblRecogManual.Selected
            = false;

            // Check-box mode is disabled and deselected together with its menu entry.
            menuObjectNewCheck.Enabled
            = form_property.toggleCheckMode.Enabled
            = form_property.toggleCheckMode.Selected
            = false;

            // Table-link mode: the menu entry is unchecked and the toggle deselected and disabled.
            menuObjectNewTableLinker.Enabled
            = form_property.toggleTableMode.Enabled
            = form_property.toggleTableMode.Selected
            = menuObjectNewTableLinker.Checked
            = form_property.toggleTableMode.Selected
            = false;

            // Label-link mode, QR code, barcode, text, automatic recognition and shape modes are
            // all switched off in one chain.
            menuObjectNewLabelTableLnk.Enabled
            = form_property.toggleLabelMode.Enabled
            = form_property.toggleLabelMode.Selected
            = menuObjectNewLabelTableLnk.Checked
            = form_property.toggleLabelMode.Selected
            = menuObjectNewQrcode.Enabled
            = menuObjectNewBarcode.Enabled
            = form_property.toggleQrMode.Enabled
            = form_property.toggleBarCodeMode.Enabled
            = menuObjectNewText.Enabled
            = form_property.toggleTextMode.Enabled
            = form_property.toggleTextMode.Selected
            = menuObjectRecognizeTable.Enabled
            = lblRecogAuto.Enabled
            = lblRecogAuto.Selected
            = menuObjectNewShape.Enabled
            = menuObjectNewShape.Checked
            = form_property.toggleShapeMode.Enabled
            = false;

            // Restores processHandle on the same eight toggles after their state has been written.
            form_property.toggleTextMode.processHandle
            = form_property.toggleQrMode.processHandle
            = form_property.toggleBarCodeMode.processHandle
            = form_property.toggleTableMode.processHandle
            = form_property.toggleLabelMode.processHandle
            = form_property.toggleCheckMode.processHandle
            = form_property.toggleShapeMode.processHandle
            = form_property.toggleImageMode.processHandle
            = true;

            // Z-order commands need a selected object, and none exists in the idle state.
            menuObjectOrderBack.Enabled
            = menuObjectOrderBottom.Enabled
            = menuObjectOrderFront.Enabled
            = menuObjectOrderTop.Enabled
            = false;

            // Mirrors the property panel's visibility: panel 1 shown means the menu item is
            // checked.
            menuViewObjectProperty.Checked
            = !splitContainerView.Panel1Collapsed;

            // Object selection and image rotation are disabled, and the select-object tool is
            // unchecked and then redrawn.
            menuObjectRotateImage.Enabled
            = menuObjectSelectObject.Enabled
            = menuObjectSelectObject.Checked
            = toolStripObjectSelectObject.Enabled
            = false;

            toolStripObjectSelectObject.Checked
            = false;
            toolStripObjectSelectObject.RedrawCheckedState();
            menuObjectTransparency.Enabled
            = false;

            menuViewDeleteAllGuide.Enabled = false;

            // Grid and grid snapping are turned off and unchecked; the grid button is redrawn
            // after its Checked change.
            menuViewGrid.Enabled = menuViewGrid.Checked
            = ToolViewGrid.Enabled = ToolViewGrid.Checked
            = false;
            ToolViewGrid.RedrawCheckedState();

            menuViewGrideSnap.Enabled = menuViewGrideSnap.Checked
            = false;

            menuViewGrideSnapDirection.Enabled
            = false;

            // Evaluates to false because isObjectSelect is true. The chain after it also disables
            // and unchecks the guide, guide lock and guide snap items, and disables the new-guide
            // item.
            menuViewGuide.Enabled
            = !isObjectSelect;
            menuViewGuide.Checked
            =
            menuViewLockGuide.Enabled = menuViewLockGuide.Checked
            = menuViewGuideSnap.Enabled = menuViewGuideSnap.Checked
            = menuViewNewGuide.Enabled = false;

            // Ruler is disabled and unchecked in the menu; only Enabled is cleared on the toolbar
            // button.
            menuViewRuler.Enabled
            = ToolViewRuler.Enabled
            = menuViewRuler.Checked
            = false;

            menuViewContinuousPageMode.Enabled
            = false;
            // Linking a table stays available even with no table loaded.
            ToolTableLink.Enabled = true;

            menuTableLink.Enabled = true;
            // True only when the document, its table object and that table's sheet all exist; most
            // table commands below follow this value.
            bool bTable
            = Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null;

            ToolTableZoom.Enabled
            = ToolTableTrackerBar.Enabled
            = ToolTableZoomOut.Enabled
            = ToolTableZoomIn.Enabled
            = ribbonTableZoomAll.Enabled
            = ribbonTableZoomNormal.Enabled
            = bTable;

            // A table linked to a data sheet (sheet index 0 or more) cannot be saved from here; an
            // unlinked one can be saved whenever a sheet exists.
            if (Document != null
                && Document.m_itiTable != null
                && Document.m_itiTable.m_bTableDataLinked
                && Document.m_itiTable.m_nTableDataLinkSheet > -1)
            {
                ToolTableSave.Enabled = false;
                menuTableSave.Enabled = false;
            }
            else
            {
                ToolTableSave.Enabled = bTable;
                menuTableSave.Enabled = bTable;
            }

            menuTableAutoSize.Enabled = bTable;
            ToolTableSize.Enabled = bTable;
            menuTableSize.Enabled = bTable;
            // Zoom out needs a further step in the zoom list. With 5 levels and the index at 4, 4
            // < 4 is false, so the item is disabled.
            menuTableZoomOut.Enabled = bTable && ItiTableView.m_nIdxZoomTable < ItiTableView.m_nlistZoomTable.Length - 1;
            // Zoom in needs a smaller index, so it is disabled at index 0.
            menuTableZoomIn.Enabled = bTable && ItiTableView.m_nIdxZoomTable > 0;
            menuTableInit.Enabled = bTable;
            ToolTableRefresh.Enabled = false;
            menuTableLinkUpdate.Enabled = false;

            // Moving direction resets to down, the only one of the four checked.
            menuTableMovingDirection.Enabled = bTable;
            menuTableMovingDirectionLeft.Checked = false;
            menuTableMovingDirectionDown.Checked = true;
            menuTableMovingDirectionRight.Checked = false;
            menuTableMovingDirectionUp.Checked = false;
            menuTablePrint.Enabled = bTable;
            menuTablePrintPreview.Enabled = bTable;
            menuTableSetUpPrint.Enabled = bTable;
            menuTableUseSeperator.Enabled = bTable;
            menuTableUseSeperator.Checked = false;
            menuTableViewField.Enabled = false;

            // Object-only view is checked when the table panel, ContainerAll panel 2, is
            // collapsed; "both" needs the property panel shown as well as panel 2.
            menuWindowObjectView.Checked = ContainerAll.Panel2Collapsed;
            menuWindowBoth.Checked
            = !splitContainerView.Panel1Collapsed
            && !ContainerAll.Panel2Collapsed
            ;

            // When table-only view was already checked and the property split has a minimum of 18,
            // the outer splitter is pinned to 18. That makes the test below read table-only again.
            if (menuWindowTable.Checked
                    && splitContainerView.Panel1MinSize == 18)
            {
                ContainerAll.SplitterDistance = 18;
            }

            // A splitter at or below panel 1's minimum, for example 18 with a minimum of 18, means
            // the object area is squeezed out. Table-only is then checked and "both" unchecked
            // unless object-only view is active; in every other case table-only is cleared.
            if (ContainerAll.SplitterDistance <= ContainerAll.Panel1MinSize
                    && !menuWindowObjectView.Checked)
            {
                menuWindowTable.Checked = true;
                menuWindowBoth.Checked = false;
            }
            else
            {
                menuWindowTable.Checked = false;
            }

            menuEditDelete.Enabled = false;

            // Check marks for the status bar and always-on-top come from stored registry values
            // rather than from the current window state.
            menuViewStatusBar.Checked = ItiRegistry.AutoValue.IsStatusBar;

            // The find dialog refreshes its own controls only while it is shown.
            if (finddlg != null && finddlg.Visible) finddlg.UpdateControls();

            // The status bar is refreshed after the command states are settled, and the workspace
            // cursor goes back to the default arrow.
            UpdateStatusBar();
            Workspace.Cursor = Cursors.Default;

            // The print-all and custom print variants are disabled, while printer control stays
            // enabled.
            menuFilePrintCustom.Enabled
            = menuFilePrintAll.Enabled
            = menuFilePrintAllCustom.Enabled
            = false;

            menuWindowAtTop.Checked = ItiRegistry.AutoValue.ShowAtTop;
            menuControlPrinter.Enabled = true;

            }
            finally
            {
            // Runs even when an assignment above throws, so a failed update does not block every
            // later call.
            _UpdateToolStripIsRunning = false;
            }
        }
    }
}
