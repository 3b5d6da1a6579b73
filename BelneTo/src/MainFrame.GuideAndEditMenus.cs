/*
 * Menu handlers on the main form for ruler guides, grid snapping, toolbar layout and the text and
 * object clipboard commands. Each handler reads or changes the shared Document and View state,
 * then calls UpdateToolStrip and repaints the Workspace so the menus and canvas match the new
 * state. Handlers that change cell text take an undo snapshot of the whole document before the
 * first change. Several edit commands first refuse to run while formula input is unsettled, and
 * send a selected ItiRectSet to its own dialog instead of editing it. Cut builds the clipboard
 * list itself and then calls the Delete handler to remove what is still selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Properties;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet;
using Itipro.dialogs;
using Jalrelin.resources;
using Itipro.extension;


namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {

        /**
         * @brief sheet UI 관련 코드들
         */
        #region #menu guide, grid -
        private void menuViewNewGuide_Click(System.Object sender, System.EventArgs e)
        {
            // The document unit and the background image's pixel size and DPI are given to the
            // dialog before it is shown; a guide is added only when the dialog returns OK.
            BelneTo.PropSheet.CreateGuide dlg = new BelneTo.PropSheet.CreateGuide();
            // Any exception, such as a missing background image at the size lookup, is written to
            // the log and not rethrown, so the menu command fails without a message.
            try
            {
                dlg.UNIT = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
                dlg.BackGroundSize = this.Document.BackgroundImage.Size;
                dlg.BackgroundResolution = new PointF(
                    this.Document.BackgroundImage.HorizontalResolution,
                    this.Document.BackgroundImage.VerticalResolution);

                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    float fGuideValue = dlg.GetPointValue();
                    bool bIsVertical = dlg.radioButtonVertical.Checked;
                    // The entered value goes into both X and Y so that either axis can be used
                    // below. In non-pixel display mode it is rounded by Convert.ToInt32 before
                    // conversion, so the fraction is lost (12.4 becomes 12 and 12.5 rounds to
                    // even, also 12).
                    PointF pfValue = new PointF(fGuideValue, fGuideValue);

                    // 입력된 pt를 현재 unit(pt, inch, cm, mm)로 바꾼다.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        // convert to point
                        pfValue = ItiObjectView.ConvertToUnitPoint(new System.Drawing.Point(System.Convert.ToInt32(pfValue.X),
                            System.Convert.ToInt32(pfValue.Y)));
                    }
                    else
                    {
                        // convert to point제거
                        pfValue = new PointF(pfValue.X, pfValue.Y);
                    }

                    // Both components hold the same number, so orientation only decides which list
                    // gets the position: vertical guides go to m_listVGuide and horizontal guides
                    // to m_listHGuide.
                    if (bIsVertical)
                    {
                        // 가이드 Vertical됨, 가로 세로 구분
                        Document.m_listVGuide.Add(pfValue.Y);
                    }
                    else
                    {
                        // 가이드 가로됨
                        Document.m_listHGuide.Add(pfValue.X);
                    }
                    // Adding a guide always turns guide display on, even if the user had switched
                    // it off.
                    Document.m_bIsGuideOn = true;
                    UpdateToolStrip();
                    this.Workspace.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Selected-guide lists in the View are emptied first, so the View keeps no selection for
        /// positions that no longer exist.
        /// </summary>
        private void menuViewDeleteAllGuide_Click(System.Object sender, System.EventArgs e)
        {
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedVGuide.Clear();

            Document.m_listVGuide.Clear();
            Document.m_listHGuide.Clear();
            // Snap to guide is switched off because no guides remain; the guide display flag
            // m_bIsGuideOn is left unchanged.
            Document.m_bIsSnapeToGuide = false;

            UpdateToolStrip();
            this.Workspace.Invalidate();
        }

        private void menuViewGuideSnap_Click(System.Object sender, System.EventArgs e)
        {
            // Copies the menu item's Checked state as it stands when the handler runs; the handler
            // does not toggle the item itself.
            Document.m_bIsSnapeToGuide = menuViewGuideSnap.Checked;
            UpdateToolStrip();
        }

        private void menuViewGrideSnap_Click(System.Object sender, System.EventArgs e)
        {
            Document.m_bIsSnapeToGrid = menuViewGrideSnap.Checked;
            UpdateToolStrip();
        }

        /// <summary>
        /// Each of the four direction handlers stores one corner in the document and refreshes the
        /// toolbar; nothing is redrawn here.
        /// </summary>
        private void menuViewGrideSnapDirectionLeftTop_Click(System.Object sender, System.EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionRightTop_Click(System.Object sender, System.EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightTop;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionLeftBottom_Click(System.Object sender, System.EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftBottom;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionRightBottom_Click(System.Object sender, System.EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightBottom;
            UpdateToolStrip();
        }

        private void menuViewGrid_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike the snap handlers, the grid handler flips the document flag itself instead of
            // reading the menu check, then repaints so the grid appears or disappears.
            Document.m_bIsGridOn = !Document.m_bIsGridOn;
            Workspace.Invalidate();
            UpdateToolStrip();
        }
        #endregion


        #region #menu Tool bar, icon -
        /// <summary>
        /// Every toolbar is removed from all four panels inside one Suspend/ResumeLayout pair so
        /// layout runs once. Then all nine toolbar visibility flags in the registry are set true;
        /// the toolbars are not reloaded here.
        /// </summary>
        private void ToolBarReset()
        {
            this.toolStripContainer.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.Controls.Clear();
            this.toolStripContainer.LeftToolStripPanel.Controls.Clear();
            this.toolStripContainer.BottomToolStripPanel.Controls.Clear();
            this.toolStripContainer.RightToolStripPanel.Controls.Clear();
            this.panel100.Visible = true;
            this.toolStripContainer.ResumeLayout();
            ItiRegistry.AutoValue.IsMainTBar = true;
            ItiRegistry.AutoValue.IsFontTBar = true;
            ItiRegistry.AutoValue.IsObjectTBar = true;
            ItiRegistry.AutoValue.IsArrangeTBar = true;
            ItiRegistry.AutoValue.IsControlTBar = true;
            ItiRegistry.AutoValue.IsTableDataTBar = true;
            ItiRegistry.AutoValue.IsEditTBar = true;
            ItiRegistry.AutoValue.IsBackImageTBar = true;
            ItiRegistry.AutoValue.IsCreateShapeTBar = true;
        }

        /// <summary>
        /// The new size flag is written to the registry before the top panel is cleared and the
        /// toolbar positions are stored and then loaded again.
        /// </summary>
        private void SwitchToolBarIcon(bool bIsStatus)
        {
            bool bIsToolbarBig = ItiRegistry.AutoValue.IsToolbarBig;
            ItiRegistry.AutoValue.IsToolbarBig = bIsStatus;
            int nLocate = ItiRegistry.AutoValue.ToolBarLocation;

            this.toolStripContainer.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.Controls.Clear();
            this.toolStripContainer.ResumeLayout();

            //툴바 저장
            StoreToolbarLocation();
            //툴바 로드
            LoadToolbarLocation();
        }
        #endregion

        #region #menu copy paste delete edit finder -
        /// <summary>
        /// Runs only when exactly one object is selected and it is an ItiRect; any other selection
        /// does nothing.
        /// </summary>
        private void menuEditCopyText_Click(System.Object sender, System.EventArgs e)
        {
            if(View.ObjectCount != 1)
            {
                return;
            }
            if(!(View.SelctedObject is ItiRect))
            {
                return;
            }
            BelneTo.Objects.ItiRect rectPtr = (BelneTo.Objects.ItiRect)View.SelctedObject;
            string sText = rectPtr.Text;
            // Bare line feeds become the platform newline, so "a\nb" is copied as "a\r\nb" on
            // Windows.
            sText = sText.Replace("\n", Environment.NewLine);

            // Empty text is not copied, so the clipboard keeps its previous content.
            if(sText.Length < 1)
            {
                return;
            }
            ItiClipboard.SetData(sText);
        }

        private void menuEditPasteText_Click(System.Object sender, System.EventArgs e)
        {
            if (View.IsSelectedObject == false) return;
            // While formula input is unsettled, a message is shown and nothing is pasted.
            if (!BelneTo.PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            if ((View.IsSelectedObject == true)
                && View.SelctedObject is BelneTo.Objects.ItiRectSet)
            {
                BelneTo.Objects.ItiRectSet rectsetPtr = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                View.RectSetDlgFunction(sender, rectsetPtr);
                return;
            }


            // GetDataObject can return null or another IDataObject type; the empty fallback makes
            // both text checks false, so nothing is pasted.
            System.Windows.Forms.DataObject dataObject = Clipboard.GetDataObject() as System.Windows.Forms.DataObject ?? new System.Windows.Forms.DataObject();
            if ((dataObject.ContainsText(TextDataFormat.UnicodeText))
                || (dataObject.ContainsText(TextDataFormat.Text)))
            {
                // The undo snapshot covers the range 0 to int.MaxValue and is taken even if every
                // selected rect is skipped below.
                BelneTo.MainClasses.ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                string sText = dataObject.GetText();

                // 마지막 "\r\n"을 제거한다.
                if (sText.Length >= 2 && sText.LastIndexOf("\r\n") == sText.Length - 2)
                {
                    // Only one trailing CRLF is removed: "abc\r\n" becomes "abc", and "a\r\n\r\n"
                    // becomes "a\r\n".
                    sText = sText.Substring(0, sText.Length - 2);
                }

                BelneTo.Objects.ItiRect rectPtr;

                bool bSetText = false;
                System.Drawing.Region rgn = new System.Drawing.Region();
                // Rects bound to a field of a linked table, and rects with a formula, keep their
                // text. Each other ItiRect gets the pasted text, and its clip region is added to
                // the repaint region.
                foreach (var ptr in View.SelctedObjectAll)
                {
                    if (ptr is BelneTo.Objects.ItiRect)
                    {
                        rectPtr = (BelneTo.Objects.ItiRect)ptr;
                        if (((rectPtr.TableFieldIndex > -1) && (Document.m_itiTable.m_bTableDataLinked)))
                        {
                            continue;
                        }
                        if (rectPtr.Formula != "") continue;
                        bSetText = true;
                        rectPtr.TextFormat = sText;
                        rgn.Union(rectPtr.ClipRegion());
                        //---- 다중 복붙
                        try
                        {
                            // The new text is also written into the table sheet at the rect's row
                            // and field. A failure is swallowed so that one rect cannot stop the
                            // paste into the rest.
                            ItiApp.MainFrame.Document.m_itiTable.m_sheet.SetValue(rectPtr.TableRowIndex, rectPtr.TableFieldIndex, rectPtr.Text);

                        }
                        catch (Exception ex)
                        {
                            rectPtr.TableFieldIndex = rectPtr.TableFieldIndex;
                            String Exception_Msg = ex.Message;
                        }
                    }
                }
                // Formulas are recalculated only when at least one rect received text.
                if (bSetText)
                {
                    ItiApp.MainFrame.FormulaRefresh();
                }

                // Only the union of the changed rects is repainted; if no rect changed, the region
                // is empty.
                ItiApp.MainFrame.Workspace.Invalidate(rgn);
                rgn = null;

                // The document is marked modified whenever the clipboard held text, even if every
                // rect was skipped.
                ItiApp.MainFrame._iti6document.IsModified = true;
            }
            dataObject = null;
        }

        private void menuEditDeleteText_Click(System.Object sender, System.EventArgs e)
        {
            if (View.ObjectCount < 1)
            {
                return;
            }
            if (!BelneTo.PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            if ((View.ObjectCount > 0)
                && View.SelctedObject is BelneTo.Objects.ItiRectSet)
            {
                BelneTo.Objects.ItiRectSet rectsetPtr = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                View.RectSetDlgFunction(sender, rectsetPtr);
                return;
            }

            // The undo snapshot is taken before any rect is cleared, with the same whole-document
            // range used by paste.
            BelneTo.MainClasses.ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);

            BelneTo.Objects.ItiRect rectPtr;
            System.Drawing.Region rgn = new System.Drawing.Region();
            foreach (var ptr in View.SelctedObjectAll)
            {
                if (ptr is BelneTo.Objects.ItiRect)
                {
                    rectPtr = (BelneTo.Objects.ItiRect)ptr;
                    // Each rect is cleared unless it is a field of a linked table. Unlike paste,
                    // rects with a formula are not skipped. The new text is built from an empty
                    // string and the rect's first font size, style, name and color.
                    if (!(rectPtr.TableFieldIndex > -1) || !(Document.m_itiTable.m_bTableDataLinked))
                    {
                        rectPtr.TextFormat = rectPtr.MakingFormatText("",rectPtr.GetFirstFontSize(), rectPtr.GetFirstFontStyle(), rectPtr.GetFirstFontName(), rectPtr.GetFirstFontColor());
                        rgn.Union(rectPtr.ClipRegion());
                    }
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate(rgn);
            rgn = null;

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void menuEditFindText_Click(System.Object sender, System.EventArgs e)
        {
            // Find and replace are kept apart: if the other dialog is visible, it is brought
            // forward and no new dialog opens.
            if (CanDoOperation(sender, false) == false) return;
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            // A find dialog that is already visible is reused; a null or hidden one is replaced by
            // a new instance.
            if ((this.finddlg == null) || (this.finddlg.Visible == false))
            {
                if ((this.replacedlg != null) && (this.replacedlg.Visible == true))
                {
                    this.replacedlg.Activate();
                    return;
                }
                this.finddlg = new BelneTo.PropSheet.Commons.FindString();
                finddlg.Show(this);
                finddlg.Activate();
            }
            else
            {
                finddlg.Activate();
            }
        }

        private void menuEditReplaceText_Click(System.Object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false) return;
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            // The document is marked modified before any check below. This happens even when the
            // replace dialog is only reactivated or the find dialog blocks it.
            ItiApp.MainFrame._iti6document.IsModified = true;
            if ((this.replacedlg == null) || (this.replacedlg.Visible == false))
            {
                if ((this.finddlg != null) && (this.finddlg.Visible == true))
                {
                    this.finddlg.Activate();
                    return;
                }
                this.replacedlg = new BelneTo.PropSheet.Commons.ReplaceString();
                // An undo snapshot is taken only when a new replace dialog is opened, not when an
                // open one is reactivated.
                ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                this.replacedlg.Show(this);
                replacedlg.Activate();
            }
            else
            {
                replacedlg.Activate();
            }
        }
        #endregion


        #region #menu edit -


        private void menuEditCut_Click(System.Object sender, System.EventArgs e)
        {
            if (!BelneTo.PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            
            if ((this.View.ObjectCount > 0)
                && this.View.SelctedObject is BelneTo.Objects.ItiRectSet)
            {
                BelneTo.Objects.ItiRectSet tableObj = (BelneTo.Objects.ItiRectSet)this.View.SelctedObject;
                this.View.RectSetDlgFunction(sender, tableObj);

                return;
            }

            // An open inline text editor is hidden and disabled, and focus returns to the
            // workspace, before the selection is cut.
            if (this.TextEditor.Visible == true)
            {
                this.TextEditor.Visible = false;
                this.TextEditor.Enabled = false;
                this.Workspace.Focus();
            }
            if (this.View.ObjectCount < 1)
            {
                return;
            }


            List<BelneTo.Objects.ItiDrawObject> ptrArray = new List<BelneTo.Objects.ItiDrawObject>();
            ItiTableLink ptrTableLink = null;
            BelneTo.Objects.ItiLabelTable ptrLabelTable = null;

            // Group members are replaced by their group parent, which is added once; for example,
            // three members of one group give a single entry. Label tables are deselected and kept
            // out of the clipboard, and every other object is flagged CuttenObject.
            foreach (var ptrObject in View.SelctedObjectAll)
            {
                if (ptrObject.m_bIsGroupMember
                    && ptrObject.m_itiGroupParent != null)
                {
                    if (ptrArray.IndexOf(ptrObject.m_itiGroupParent) < 0)
                    {
                        ptrObject.m_itiGroupParent.CuttenObject = true;
                        ptrArray.Add(ptrObject.m_itiGroupParent);
                    }
                }
                else if (ptrObject is BelneTo.Objects.ItiLabelTable)
                {
                    ptrObject.SetSelection = false;
                    ptrLabelTable = ((BelneTo.Objects.ItiLabelTable)ptrObject);
                }
                else
                {
                    ptrObject.CuttenObject = true;
                    ptrArray.Add(ptrObject);
                }
            }

            View.SelctedObjectAll.Remove(ptrTableLink);
            // Only the label table held in ptrLabelTable, the last one met in the loop, is taken
            // out of the selection list, so the delete below leaves it in place.
            View.SelctedObjectAll.Remove(ptrLabelTable);


            ItiClipboard.SetData(ptrArray);
            ptrArray.Clear();
            ptrArray = null;
            // Removal of the remaining selected objects is handed to the Delete handler, after the
            // clipboard has been filled.
            menuEditDelete_Click(sender, e);
        }

        private void menuEditCopy_Click(System.Object sender, System.EventArgs e)
        {
            if (!BelneTo.PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            if ((this.View.ObjectCount > 0)
                && this.View.SelctedObject is BelneTo.Objects.ItiRectSet)
            {
                BelneTo.Objects.ItiRectSet tableObj = (BelneTo.Objects.ItiRectSet)this.View.SelctedObject;
                this.View.RectSetDlgFunction(sender, tableObj);

                return;
            }

            if (this.TextEditor.Visible == true)
            {
                this.TextEditor.Visible = false;
                this.TextEditor.Enabled = false;
                this.Workspace.Focus();
            }
            if (this.View.ObjectCount < 1)
            {
                return;
            }



            // Copy folds group members into their parent in the same way as cut, but flags nothing
            // and includes label tables.
            List<BelneTo.Objects.ItiDrawObject> ptrArray = new List<ItiDrawObject>();
            foreach (var ptrobject in this.View.SelctedObjectAll)
            {
                if (ptrobject.m_bIsGroupMember
                    && ptrobject.m_itiGroupParent != null)
                {
                    if (ptrArray.IndexOf(ptrobject.m_itiGroupParent) < 0)
                    {
                        ptrArray.Add(ptrobject.m_itiGroupParent);
                    }
                }
                else
                {
                    ptrArray.Add(ptrobject);
                }
            }

            // Records which document the copied objects came from before the clipboard is filled.
            this.m_nIdentificationOfDocumentinClipboad = this.Document.m_nIdentificationOfDocument;
            ItiClipboard.SetData(ptrArray);
            ptrArray.Clear();
            ptrArray = null;


            UpdateToolStrip();
        }
        #endregion

    }
}
