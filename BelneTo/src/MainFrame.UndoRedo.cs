/*
 * Undo and redo menu handlers for the main form, which follow the same sequence. Each one refuses
 * to run while the rect property input flag is unsettled, and shows a message instead. If the view
 * has objects and the selected one is an ItiRectSet, the command goes to the view's rect set
 * dialog function and stops there. Otherwise it hides the text editor, returns a forced-edit label
 * table to its normal state, and steps the view's history. After that it refreshes the object
 * list, clears properties unless a creation mode is active, and updates the toolbar and workspace
 * focus.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Reflection.Emit;
using Microsoft.Win32;
using BelneTo.PropSheet;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Dialogs;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region "  이동   "
        public void menuEditUndo_Click(object sender, EventArgs e)
        {
            // While the flag is false, the handler shows the message and returns before the
            // history is touched, and the toolbar and focus are left as they are.
            if (!PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            else
            {
                if (View.ObjectCount > 0)
                {
                    // When a rect set is selected, the sender is handed to RectSetDlgFunction and
                    // the method returns with no undo, no list refresh and no toolbar update.
                    if (View.SelctedObject is ItiRectSet)//테이블
                    {
                        ItiRectSet SelectedObj = (ItiRectSet)View.SelctedObject;
                        View.RectSetDlgFunction(sender, SelectedObj);
                        return;
                    }
                }

                // The editor is both disabled and hidden, so it no longer takes input after the
                // history step.
                if (TextEditor.Visible)
                {
                    TextEditor.Enabled = false;
                    TextEditor.Visible = false;
                }
                if (ForcedEdit_LabelTable != null)
                {
                    ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                }
                // Selection changes and the repaint happen only when Undo reports success, but
                // RefreshObjectRectList below runs either way.
                if (View.Undo())
                {
                    // Every group gets outline drawing turned on, and every rect set is added to
                    // SelctedObjectAll and flagged as selected. Objects of other types are left
                    // unchanged.
                    foreach (ItiDrawObject drawObj in Document.m_listObjects)
                    {
                        if (drawObj is ItiGroup)
                            ((ItiGroup)drawObj).m_bDrawOutLine = true;
                        else if (drawObj is ItiRectSet)
                        {
                            View.SelctedObjectAll.Add(drawObj);
                            drawObj.SetSelection = true;
                        }
                    }

                    Workspace.Invalidate();
                }
                RefreshObjectRectList();
            }

            // ClearProperty runs only when the create option is none of the nine listed modes, so
            // the property state of an active creation tool is kept.
            if (View.m_itiCreateOption != ItiEnumCreateOption.createText &&
                View.m_itiCreateOption != ItiEnumCreateOption.createRectSet &&
                View.m_itiCreateOption != ItiEnumCreateOption.createChecker &&
                View.m_itiCreateOption != ItiEnumCreateOption.createShap &&
                View.m_itiCreateOption != ItiEnumCreateOption.createImage &&
                View.m_itiCreateOption != ItiEnumCreateOption.createTableLinker &&
                 View.m_itiCreateOption != ItiEnumCreateOption.createLabelTable &&
                 View.m_itiCreateOption != ItiEnumCreateOption.createQrcode && View.m_itiCreateOption != ItiEnumCreateOption.createBarcode
                 )
                ClearProperty();
            
            // This is reached on every path that gets past the two early returns above.
            UpdateToolStrip();
            Workspace.Focus();
        }

        public void menuEditRedo_Click(object sender, EventArgs e)
        {
            // The redo guard mirrors the undo guard and shows the same message.
            if (!PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            else
            {
                if (View.ObjectCount > 0)
                {
                    if (View.SelctedObject is ItiRectSet)//테이블
                    {
                        // As with undo, a selected rect set takes the command, and no redo step is
                        // taken.
                        ItiRectSet SelectedObj = (ItiRectSet)View.SelctedObject;
                        View.RectSetDlgFunction(sender, SelectedObj);
                        return;
                    }
                }

                if (TextEditor.Visible)
                {
                    TextEditor.Enabled = false;
                    TextEditor.Visible = false;
                }
                if (ForcedEdit_LabelTable != null)
                {
                    ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                }
                // Groups and rect sets are updated, and the workspace repainted, only when Redo
                // reports success.
                if (View.Redo())
                {
                    foreach (ItiDrawObject drawObj in Document.m_listObjects)
                    {
                        if (drawObj is ItiGroup)
                        {
                            ((ItiGroup)drawObj).m_bDrawOutLine = true;

                        }
                        else if (drawObj is ItiRectSet)
                        {
                            View.SelctedObjectAll.Add(drawObj);
                            drawObj.SetSelection = true;
                        }
                    }
                    Workspace.Invalidate();
                }
                RefreshObjectRectList();
            }

            // The same nine creation modes as in undo keep their property state.
            if (View.m_itiCreateOption != ItiEnumCreateOption.createText &&
                View.m_itiCreateOption != ItiEnumCreateOption.createRectSet &&
                View.m_itiCreateOption != ItiEnumCreateOption.createChecker &&
                View.m_itiCreateOption != ItiEnumCreateOption.createShap &&
                View.m_itiCreateOption != ItiEnumCreateOption.createImage &&
                View.m_itiCreateOption != ItiEnumCreateOption.createTableLinker &&
                 View.m_itiCreateOption != ItiEnumCreateOption.createLabelTable &&
                 View.m_itiCreateOption != ItiEnumCreateOption.createQrcode && View.m_itiCreateOption != ItiEnumCreateOption.createBarcode
                 )
                ClearProperty();

            
            UpdateToolStrip();
            Workspace.Focus();
        }

        #endregion

        #region "  복제   "

        #endregion
    }
}
