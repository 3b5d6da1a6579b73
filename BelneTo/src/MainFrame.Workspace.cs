using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region event of Workspace

        /// <summary>
        /// A press on the page goes to the view. A right press goes there too, so the object under
        /// the pointer is picked before the context menu opens (the view never creates on it).
        /// </summary>
        private void pictureBoxObjectView_MouseDown(object sender, MouseEventArgs e)
        {
            if (Document == null || Document.BackgroundImage == null || View == null)
                return;

            if (e.Button == MouseButtons.Left)
            {
                bClicked = true;
                View.On_LButtonDown(sender, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                m_ptButtonPos = e.Location;
                View.On_RButtonDown(sender, e);
                View.On_LButtonDown(sender, e);
            }
        }

        /// <summary>
        /// Moves the ruler carets with the pointer and hands the move to the view. While a left
        /// drag is outside the visible part of the page, timerDrag scrolls by the overshoot.
        /// </summary>
        private void pictureBoxObjectView_MouseMove(object sender, MouseEventArgs e)
        {
            if (Document == null || Document.BackgroundImage == null || View == null)
                return;

            DrawRulerCaret(Workspace.Parent.PointToClient(Workspace.PointToScreen(e.Location)));

            if (bClicked && View.m_bDragging)
            {
                Rectangle rtVisible = Workspace.RectangleToClient(Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle));
                rtVisible.Intersect(Workspace.ClientRectangle);
                deltaX = e.X < rtVisible.Left ? e.X - rtVisible.Left : (e.X > rtVisible.Right ? e.X - rtVisible.Right : 0);
                deltaY = e.Y < rtVisible.Top ? e.Y - rtVisible.Top : (e.Y > rtVisible.Bottom ? e.Y - rtVisible.Bottom : 0);
                timerDrag.Enabled = deltaX != 0 || deltaY != 0;
            }

            View.On_MouseMoving(sender, e, bClicked);
        }

        /// <summary>
        /// Ends the press in the view. After a right release the object menu opens at the pointer,
        /// with the text menu above it while a text box is among the selection.
        /// </summary>
        private void pictureBoxObjectView_MouseUp(object sender, MouseEventArgs e)
        {
            timerDrag.Enabled = false;
            deltaX = 0;
            deltaY = 0;
            bClicked = false;

            if (Document == null || Document.BackgroundImage == null || View == null)
                return;
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;

            View.On_LButtonUp(sender, e);

            if (e.Button == MouseButtons.Right)
            {
                bool bText = false;
                foreach (ItiDrawObject obj in View.SelctedObjectAll)
                    if (obj is ItiRect) bText = true;
                if (bText)
                {
                    // The text menu shows the settings of the text sheet, then opens; AutoClose stays
                    // off while the object menu is up; its Closed handler restores it.
                    InitContextMenuForTextObj();
                    contextMenuForTextObj.AutoClose = false;
                    contextMenuForTextObj.Show(Workspace, new Point(e.X, Math.Max(0, e.Y - contextMenuForTextObj.Height)));
                }
                contextObjectView.Show(Workspace, e.Location);
            }
        }

        private void pictureBoxObjectView_DoubleClick(object sender, MouseEventArgs e)
        {
            if (Document == null || Document.BackgroundImage == null || View == null)
                return;
            if (e.Button == MouseButtons.Left)
                View.On_MouseDblClick(sender, e);
        }

        /// <summary>
        /// Ctrl+wheel zooms the page by 10 percent a notch. A plain wheel is left unhandled, so it
        /// reaches the parent panel, which scrolls.
        /// </summary>
        public void pictureBoxObjectView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Document == null || Document.BackgroundImage == null)
                return;
            if (ModifierKeys != Keys.Control)
                return;

            if (e is HandledMouseEventArgs)
                ((HandledMouseEventArgs)e).Handled = true;
            MouseWheelProcess(sender, e, 0.1f);
            UpdateToolStrip();
        }

        #endregion

        /// <summary>
        /// Marks the pointer on both rulers. pt is in the coordinates of the workspace's parent,
        /// which shares its columns with the horizontal ruler and its rows with the vertical one.
        /// Only the strips of the old and new caret are repainted.
        /// </summary>
        public void DrawRulerCaret(Point pt)
        {
            if (pt == s_ptLastRulerCaret)
                return;
            Point ptOld = s_ptLastRulerCaret;
            s_ptLastRulerCaret = pt;
            HorizontalRuler.Invalidate(new Rectangle(ptOld.X - 1, 0, 3, HorizontalRuler.Height));
            HorizontalRuler.Invalidate(new Rectangle(pt.X - 1, 0, 3, HorizontalRuler.Height));
            VerticalRuler.Invalidate(new Rectangle(0, ptOld.Y - 1, VerticalRuler.Width, 3));
            VerticalRuler.Invalidate(new Rectangle(0, pt.Y - 1, VerticalRuler.Width, 3));
        }

        /// <summary>
        /// Cross-hair at pt (workspace client point) while the origin or a guide is being placed:
        /// both lines for the origin, one for a guide. The lines are drawn reversibly, so drawing
        /// the last ones again erases them; a repaint clears s_ptLastCoordinateChanger.
        /// </summary>
        public void DrawCoordinate(Point pt)
        {
            if (!s_ptLastCoordinateChanger.IsEmpty)
                DrawCoordinateLines(s_ptLastCoordinateChanger);
            DrawCoordinateLines(pt);
            s_ptLastCoordinateChanger = pt;
        }

        private void DrawCoordinateLines(Point pt)
        {
            Rectangle rt = Workspace.RectangleToScreen(Workspace.ClientRectangle);
            Point ptScreen = Workspace.PointToScreen(pt);
            ItiEnumCreateOption option = View.m_itiCreateOption;
            if (option != ItiEnumCreateOption.createVGuide)
                ControlPaint.DrawReversibleLine(new Point(rt.Left, ptScreen.Y), new Point(rt.Right, ptScreen.Y), Workspace.BackColor);
            if (option != ItiEnumCreateOption.createHGuide)
                ControlPaint.DrawReversibleLine(new Point(ptScreen.X, rt.Top), new Point(ptScreen.X, rt.Bottom), Workspace.BackColor);
        }

        /// <summary>
        /// Decides whether an edit or menu command may run now. Unsettled formula input stops it
        /// with a message; a selected rule-line set first goes through its dialog, and a text box
        /// being edited is closed. bSilent (the autosave) shows nothing and opens no dialog: it
        /// refuses while input is unsettled, a rule-line set is selected, or a text box or a
        /// label cell is being edited.
        /// </summary>
        public bool CanDoOperation(object sender, bool bSilent = false)
        {
            if (!ItiPrpRect.m_bInputSettle)
            {
                if (!bSilent)
                    MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return false;
            }
            if (View == null)
                return true;

            if (bSilent)
            {
                if (View.ObjectCount > 0 && View.SelctedObject is ItiRectSet)
                    return false;
                if (TextEditor.State == EDITOR_STATE.EDITING)
                    return false;
                return ForcedEdit_LabelTable == null || ForcedEdit_LabelTable.State != ItiLabelTable.ItiLabelTableState.EDITING;
            }

            if (!ProcessRectSet(sender))
                return false;
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.State = EDITOR_STATE.HIDE;
                Workspace.Invalidate();
            }
            return true;
        }

        /// <summary>
        /// A selected rule-line set must be turned into text boxes or dropped before another tool
        /// or command runs: its dialog decides. False stops the caller.
        /// </summary>
        public bool ProcessRectSet(object sender)
        {
            if (View == null || View.ObjectCount <= 0)
                return true;
            ItiRectSet rectSet = View.SelctedObject as ItiRectSet;
            if (rectSet == null)
                return true;
            return View.RectSetDlgFunction(sender, rectSet);
        }

        /// <summary>Records the whole object list of the page for undo.</summary>
        public void ItiUndoRedoActionAdd()
        {
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
        }

        /// <summary>
        /// Shows the zoom tool's cursor on the page while zoom in or zoom out is the current
        /// tool; bUpdateToolStrip also refreshes the tool strips.
        /// </summary>
        public void ApplyToolZoomToView(bool bUpdateToolStrip)
        {
            if (View != null && View.m_itiCreateOption == ItiEnumCreateOption.zoomIn)
                Workspace.Cursor = m_cursorZoomIn;
            else if (View != null && View.m_itiCreateOption == ItiEnumCreateOption.zoomOut)
                Workspace.Cursor = m_cursorZoomOut;
            if (bUpdateToolStrip)
                UpdateToolStrip();
        }
    }
}
