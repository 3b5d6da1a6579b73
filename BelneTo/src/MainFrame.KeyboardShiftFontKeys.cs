/*
 * Routes command keys for the main window and saves the window layout when it closes.
 * ProcessCmdKey tests focus and mode in a fixed order. First comes a canvas block that moves
 * selected objects with the arrow keys, clamped to a label cell or to a band around the background
 * image, and that also handles delete, cut, copy and paste. After it come Tab, row stepping in the
 * single-sheet table, Escape in changeOriginal mode, the font style and size shortcuts, and a
 * closing switch for select-all and clipboard keys. The copy_state field is cleared by copy, cut
 * and delete here and, while set, stops Ctrl+V from pasting. OnFormClosing writes window state,
 * bounds and property panel visibility to ItiRegistry.AutoValue before the base handler runs.
 */
using FarPoint.Win.Spread.Model;
using BelneTo.Objects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region Keyboard
        /// <summary>
        /// Returning true marks the key as handled so the focused control never receives it, while
        /// false or the base result lets normal processing go on. The first branch whose condition
        /// matches wins, so reordering the branches changes which handler a key reaches.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no document open, command keys get the default handling, including menu shortcuts.
            if (Document == null) return base.ProcessCmdKey(ref msg, keyData);
            // Scratch value shared by the arrow cases, holding the new Top or Left after clamping.
            float nOffset = 0;

            // Set when a forced label table is being edited, so the arrow cases clamp objects to
            // the current label cell instead of the band around the background image.
            bool bLabelTableEdit = false;
            // The canvas block runs only in select mode, while the workspace, the object list or a
            // candidating text editor holds input, when View.ObjectCount is above zero or a guide
            // is selected, and only while neither the table panel nor the property panel is
            // focused.
            if( (Workspace.Focused || TextEditor.State == BelneTo.Objects.EDITOR_STATE.CANDIDATING || Document.m_bObjListFocused) && View.m_itiCreateOption == ItiEnumCreateOption.select && (View.ObjectCount > 0 || View.m_listSelectedHGuide.Count > 0 || View.m_listSelectedVGuide.Count > 0) && !bIsTablePanelFocused && !bIsPropertyPanelFocused )
            {
                // Step per key press in region units: 20 with Shift held, otherwise 1. The
                // switches below strip Shift from the key, so Shift+Arrow reaches the same cases
                // with the larger step.
                int nOffsetleft = 0;
                if ((keyData & Keys.Shift)== Keys.Shift)
                    nOffsetleft = 20;
                else
                    nOffsetleft = 1;
                // Objects to move, built from the selection so that each group is moved once as a
                // whole.
                List<ItiDrawObject> lstObjs = new List<ItiDrawObject>();
                ItiLabelTable labeltable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                RectangleF labelRect = new RectangleF();
                if( labeltable!=null && labeltable.State == ItiLabelTable.ItiLabelTableState.EDITING ) //라벨 테이블 편집 중인 상황
                {
                    bLabelTableEdit = true;
                    // Cell size is the table size minus the gaps between cells, divided by the
                    // cell count; margins are scaled by m_fZoom while Region is used as it is.
                    // Example: width 430, m_hMargin 10, 4 columns, zoom 1 gives (430 - 30) / 4 =
                    // 100.
                    SizeF labelSize = new SizeF((labeltable.Region.Width - labeltable.m_hMargin * (labeltable.m_nNumColumns - 1) * ItiApp.MainFrame.Document.m_fZoom) / labeltable.m_nNumColumns, (labeltable.Region.Height - labeltable.m_vMargin * (labeltable.m_nNumRows - 1) * ItiApp.MainFrame.Document.m_fZoom) / labeltable.m_nNumRows);
                    float positiony = labeltable.Region.Y + (labelSize.Height + labeltable.m_vMargin * ItiApp.MainFrame.Document.m_fZoom) * labeltable.ForcedRowIdx;
                    // Each step to the next cell adds one cell plus one scaled margin. With the
                    // 100-wide cells above and ForcedColIdx 2, x = X + (100 + 10) * 2 = X + 220,
                    // so the cell spans X+220 to X+320.
                    float positionx = labeltable.Region.X + (labelSize.Width + labeltable.m_hMargin * ItiApp.MainFrame.Document.m_fZoom) * labeltable.ForcedColIdx;
                    // labelRect is the bound for every arrow case while the label table is being
                    // edited; otherwise it stays empty and unused.
                    labelRect = new RectangleF(positionx, positiony, labelSize.Width, labelSize.Height);
                }

                // 선택된 객체를 Key Input으로 이동한다.
                switch (keyData & ~Keys.Shift)
                {
                    // Only the four arrow keys fill lstObjs; for every other key it stays empty.
                    case Keys.Up:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Down:
                        lstObjs.Clear();
                        foreach (ItiDrawObject obj in View.SelctedObjectAll)
                        {
                            if (obj.SetLockRegion == true) continue; // 잠긴 개체 포함
                            else // Group이 있니?
                            {
                                // A group member is replaced by its group parent, and the IndexOf
                                // test stops the parent from being added twice when several of its
                                // members are selected, so the group moves one step, not one step
                                // per member.
                                if (obj.m_bIsGroupMember == true && obj.m_itiGroupParent != null)
                                {
                                    if (lstObjs.IndexOf(obj.m_itiGroupParent) < 0) lstObjs.Add(obj.m_itiGroupParent);
                                }
                                else lstObjs.Add(obj);
                            }
                        }
                        break;
                    default: break;
                }
                // Each arrow case moves every collected object by nOffsetleft along one axis and
                // clamps it to the bounds. It then refreshes and returns true even when nothing
                // moved, for example when every selected object is locked.
                switch (keyData & ~Keys.Shift)
                {
                    case Keys.Up:
                        foreach (ItiDrawObject obj in lstObjs)
                        {
                            // The lock test is repeated because a group parent added above was
                            // never checked itself, only the member that brought it in.
                            if (obj.SetLockRegion == true) continue; // 잠긴 개체 포함
                            else
                            {
                                if(bLabelTableEdit == true)
                                {
                                    // A negative Height makes Top the lower edge and Top + Height
                                    // the upper one, so the bound is tested on Top + Height and,
                                    // on overflow, Top becomes bound minus Height. Example: Top
                                    // 50, Height -30, cell top 15, step 20: 50 - 30 - 20 = 0 < 15,
                                    // so Top becomes 45 and the upper edge sits at 15.
                                    if (obj.Region.Height < 0)
                                    {
                                        if (obj.Region.Top + obj.Region.Height - nOffsetleft < labelRect.Top) obj.Region = new System.Drawing.RectangleF(obj.Region.Left, labelRect.Top - obj.Region.Height, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left, obj.Region.Top - nOffsetleft, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        // With a positive Height the new Top is clamped to the
                                        // cell top, so the object stops flush with the cell
                                        // instead of crossing it.
                                        nOffset = obj.Region.Top - nOffsetleft;
                                        if (nOffset < labelRect.Top) nOffset = labelRect.Top;
                                        obj.Region = new System.Drawing.RectangleF(obj.Region.Left, nOffset, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                                else
                                {
                                    if (obj.Region.Height < 0)
                                    {
                                        // Outside a label table the upper limit is minus half the
                                        // background image height, in integer arithmetic: an
                                        // 800-high image stops the upper edge at -400.
                                        if (obj.Region.Top + obj.Region.Height - nOffsetleft < -Document.BackgroundImage.Height / 2) obj.Region = new System.Drawing.RectangleF(obj.Region.Left, -Document.BackgroundImage.Height / 2 - obj.Region.Height, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left, obj.Region.Top - nOffsetleft, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        nOffset = obj.Region.Top - nOffsetleft;
                                        // Same clamp as in the label case, only against the image
                                        // band instead of the cell.
                                        if (nOffset < -Document.BackgroundImage.Height / 2) nOffset = -Document.BackgroundImage.Height / 2;
                                        obj.Region = new System.Drawing.RectangleF(obj.Region.Left, nOffset, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }
                        }
                        // Sequence shared by all four arrow cases: UpdateItiRectRegion, repaint
                        // the workspace, then UpdateSaveBtn(true). Returning true keeps the arrow
                        // key from reaching the focused control.
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Down:
                        foreach (ItiDrawObject obj in lstObjs)
                        {
                            if (obj.SetLockRegion == true) continue; // 잠긴 개체 포함
                            else
                            {
                                if (bLabelTableEdit == true)
                                {
                                    if (obj.Region.Height < 0)
                                    {
                                        // With a negative Height, Top is the lower edge, so Top
                                        // alone is tested against the cell bottom and pinned to it
                                        // on overflow.
                                        if (obj.Region.Top + nOffsetleft > labelRect.Bottom) obj.Region = new System.Drawing.RectangleF(obj.Region.Left, labelRect.Bottom, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left, obj.Region.Top + nOffsetleft, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        // With a positive Height the test uses the new Bottom. On
                                        // overflow Top becomes bound minus Height so that Bottom
                                        // lands exactly on the bound; otherwise Top moves by the
                                        // step. Example: Top 90, Height 20, step 20, cell bottom
                                        // 120: 130 > 120, so Top = 100.
                                        nOffset = obj.Region.Bottom + nOffsetleft;
                                        if (nOffset > labelRect.Bottom)
                                            nOffset = labelRect.Bottom - obj.Region.Height;
                                        else
                                            nOffset = obj.Region.Top + nOffsetleft;
                                        obj.Region = new System.Drawing.RectangleF(obj.Region.Left, nOffset, obj.Region.Width, obj.Region.Height);
                                    }

                                }
                                else
                                {
                                    if (obj.Region.Height < 0)
                                    {
                                        // The lower limit is one and a half image heights: an
                                        // 800-high image gives 1200. Together with the -400 upper
                                        // limit, this allows a band twice the image height,
                                        // centered on the image.
                                        if (obj.Region.Top + nOffsetleft > (Document.BackgroundImage.Height * 3 / 2)) obj.Region = new System.Drawing.RectangleF(obj.Region.Left, Document.BackgroundImage.Height * 3 / 2, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left, obj.Region.Top + nOffsetleft, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        // Same Bottom-based test as in the label case, measured
                                        // against the image band.
                                        nOffset = obj.Region.Bottom + nOffsetleft;
                                        if (nOffset > (Document.BackgroundImage.Height * 3 / 2))
                                            nOffset = Document.BackgroundImage.Height * 3 / 2 - obj.Region.Height;
                                        else
                                            nOffset = obj.Region.Top + nOffsetleft;
                                        obj.Region = new System.Drawing.RectangleF(obj.Region.Left, nOffset, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }
                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Left:
                        foreach (ItiDrawObject obj in lstObjs)
                        {
                            if (obj.SetLockRegion == true) continue; // 잠긴 개체 포함
                            else
                            {
                                if (bLabelTableEdit == true)
                                {
                                    // Mirror of the Up case on the horizontal axis: a negative
                                    // Width makes Left the right edge and Left + Width the left
                                    // one.
                                    if (obj.Region.Width < 0)
                                    {
                                        if (obj.Region.Left + obj.Region.Width - nOffsetleft < labelRect.Left) obj.Region = new System.Drawing.RectangleF(labelRect.Left - obj.Region.Width, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left - nOffsetleft, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        nOffset = obj.Region.Left - nOffsetleft;
                                        if (nOffset < labelRect.Left) nOffset = labelRect.Left;
                                        obj.Region = new System.Drawing.RectangleF(nOffset, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                                else
                                {
                                    if (obj.Region.Width < 0)
                                    {
                                        // The left limit is minus half the image width: a
                                        // 1000-wide image stops the left edge at -500.
                                        if (obj.Region.Left + obj.Region.Width - nOffsetleft < -Document.BackgroundImage.Width / 2) obj.Region = new System.Drawing.RectangleF(-Document.BackgroundImage.Width / 2 - obj.Region.Width, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left - nOffsetleft, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        nOffset = obj.Region.Left - nOffsetleft;
                                        if (nOffset < -Document.BackgroundImage.Width / 2) nOffset = -Document.BackgroundImage.Width / 2;
                                        obj.Region = new System.Drawing.RectangleF(nOffset, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }
                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Right:
                        foreach (ItiDrawObject obj in lstObjs)
                        {
                            if (obj.SetLockRegion == true) continue; // 잠긴 개체 포함
                            else
                            {
                                if (bLabelTableEdit == true)
                                {
                                    // Mirror of the Down case: with a negative Width only Left,
                                    // here the right edge, is tested and pinned.
                                    if (obj.Region.Width < 0)
                                    {
                                        if (obj.Region.Left + nOffsetleft > labelRect.Right) obj.Region = new System.Drawing.RectangleF(labelRect.Right, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left + nOffsetleft, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        // The test uses the new Right. On overflow Left becomes
                                        // bound minus Width so that Right lands on the bound;
                                        // otherwise Left moves by the step.
                                        nOffset = obj.Region.Right + nOffsetleft;
                                        if (nOffset > labelRect.Right)
                                            nOffset = labelRect.Right - obj.Region.Width;
                                        else
                                            nOffset = obj.Region.Left + nOffsetleft;
                                        obj.Region = new System.Drawing.RectangleF(nOffset, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                                else
                                {
                                    if (obj.Region.Width < 0)
                                    {
                                        // The right limit is one and a half image widths: a
                                        // 1000-wide image gives 1500.
                                        if (obj.Region.Left + nOffsetleft > (Document.BackgroundImage.Width * 3 / 2)) obj.Region = new System.Drawing.RectangleF(Document.BackgroundImage.Width * 3 / 2, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                        else obj.Region = new System.Drawing.RectangleF(obj.Region.Left + nOffsetleft, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                    else
                                    {
                                        nOffset = obj.Region.Right + nOffsetleft;
                                        if (nOffset > (Document.BackgroundImage.Width * 3 / 2))
                                            nOffset = Document.BackgroundImage.Width * 3 / 2 - obj.Region.Width;
                                        else
                                            nOffset = obj.Region.Left + nOffsetleft;
                                        obj.Region = new System.Drawing.RectangleF(nOffset, obj.Region.Top, obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }
                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    // Shift was stripped by the switch, so Delete and Shift+Delete both land here.
                    // The Shift bit then picks menuEditDelete_Click or menuEditDeleteText_Click.
                    case Keys.Delete:
                        if ((keyData & Keys.Shift)!= Keys.Shift) { menuEditDelete_Click(Workspace, new EventArgs()); return true; }
                        else { menuEditDeleteText_Click(Workspace, new EventArgs()); return true; }
                        

                    // Ctrl+Shift+X is not handled in this block. The break passes it on to the
                    // closing switch, which sends it to the base handler because it is not exactly
                    // Ctrl+X.
                    case Keys.X | Keys.Control:
                        if ((keyData & Keys.Shift) != Keys.Shift)
                        {
                            menuEditCut_Click(Workspace, new EventArgs());
                            return true;
                        }
                        break;
                    case Keys.C | Keys.Control:
                        // copy_state is cleared on every copy, with or without Shift, so the next
                        // Ctrl+V is allowed to paste.
                        copy_state = false;
                        if ((keyData & Keys.Shift) != Keys.Shift)
                        {
                            menuEditCopy_Click(Workspace, new EventArgs());
                            return true;
                        }
                        else
                        {
                            menuEditCopyText_Click(Workspace, new EventArgs());
                            return true;
                        }

                    case Keys.V | Keys.Control:
                        // While copy_state is set, Ctrl+V is swallowed here without pasting.
                        if (copy_state == true)
                            return true;
                        // While the sheet rename box has focus, the break sends the paste on to
                        // the closing switch, which hands it to the base handler.
                        if ( !(txtRenameTab.Visible == true && txtRenameTab.Focused == true) ) // 시트명의 이름을 편집하는 경우
                        {
                            if ((keyData & Keys.Shift) != Keys.Shift)
                                menuEditPaste_Click(Workspace, new EventArgs());
                            else
                                menuEditPasteText_Click(Workspace, new EventArgs());
                            return true;
                        }
                        break;
                    default: break;
                }

                // Reached only when a case above breaks or the key matches none of them; the key
                // then goes on to the checks below.
                lstObjs.Clear(); lstObjs = null;
            }

            // Tab and Shift+Tab on the canvas in select mode, with a background image loaded, go
            // to ProcessTabKey, which receives the full key data with the Shift bit included.
            if (Document != null && Document.BackgroundImage != null && Workspace.Focused == true && View.m_itiCreateOption == ItiEnumCreateOption.select && (keyData & ~Keys.Shift) == Keys.Tab)
            {
                return ProcessTabKey(keyData);
            }
            else if (SpreadMain.Sheets.Count == 1  && bIsTablePanelFocused == true && bIsPropertyPanelFocused == false)
            {
                // Row stepping applies only when the first selection of sheet 0 is a whole-row
                // selection, which has Column and ColumnCount both -1; any other selection falls
                // through to the base handler.
                CellRange selCell = SpreadMain.Sheets[0].GetSelection(0);
                int row = SpreadMain.Sheets[0].ActiveRowIndex;
                if (selCell != null)
                {
                    if (selCell.ColumnCount == -1 && selCell.Column == -1)
                    {
                        // Only a bare Up or Down is handled here; modified arrows go to the base
                        // handler below.
                        if (keyData == Keys.Up) // 한줄 위로 이동
                        {
                            // Clamped at 0, so Up on the first row stays there. AddSelection then
                            // selects that single full row and ShowActiveCell centers it in view.
                            row--;
                            row = Math.Max(0, row);
                            SpreadMain.Sheets[0].ActiveRowIndex = row;
                            SpreadMain.Sheets[0].AddSelection(row, -1, 1, -1);
                            SpreadMain.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                            return true;
                        }
                        else if (keyData == Keys.Down) // 한줄 아래로 이동
                        {
                            // Clamped at RowCount - 1: on a sheet with 10 rows, Down from row 9
                            // stays on row 9.
                            row++;
                            row = Math.Min(SpreadMain.Sheets[0].RowCount - 1, row);
                            SpreadMain.Sheets[0].ActiveRowIndex = row;
                            SpreadMain.Sheets[0].AddSelection(row, -1, 1, -1);
                            SpreadMain.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center, FarPoint.Win.Spread.HorizontalPosition.Center);
                            return true;
                        }
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);

            }
            else if (keyData == Keys.Escape && View.m_itiCreateOption == ItiEnumCreateOption.changeOriginal)
            {
                // Escape is taken here only in changeOriginal mode; in other modes it reaches the
                // closing switch and the base handler.
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                s_ptLastCoordinateChanger = Point.Empty;
                Workspace.Cursor = Cursors.Default;
                Workspace.Invalidate();
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.B | Keys.Control))
            {
                // Ctrl+B flips Bold on each selected ItiRect by testing the flag. In a mixed
                // selection every rectangle flips on its own, so bold and plain ones swap instead
                // of becoming uniform. Objects of other types are left unchanged but still add
                // their ClipRegion to the area passed to Invalidate.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        if ((rect.fontStyle & FontStyle.Bold) == FontStyle.Bold) rect.fontStyle &= ~FontStyle.Bold;
                        else rect.fontStyle |= FontStyle.Bold;
                    }
                    totalregion.Union(obj.ClipRegion());
                }

                // ShowProperty runs before the repaint, for every selection including one with no
                // ItiRect.
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.I | Keys.Control))
            {
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        if ((rect.fontStyle & FontStyle.Italic) == FontStyle.Italic) rect.fontStyle &= ~FontStyle.Italic;
                        else rect.fontStyle |= FontStyle.Italic;
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.K | Keys.Control))
            {
                // Ctrl+K uses the same per-object toggle for Strikeout.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        if ((rect.fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout) rect.fontStyle &= ~FontStyle.Strikeout;
                        else rect.fontStyle |= FontStyle.Strikeout;
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.U | Keys.Control))
            {
                // Ctrl+U uses the same per-object toggle for Underline.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        if ((rect.fontStyle & FontStyle.Underline) == FontStyle.Underline) rect.fontStyle &= ~FontStyle.Underline;
                        else rect.fontStyle |= FontStyle.Underline;
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.OemCloseBrackets | Keys.Control))
            {
                // Ctrl+] passes an explicit step of 1 to IncreaseFontSize for each selected
                // ItiRect.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        rect.IncreaseFontSize(1);
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.OemOpenBrackets | Keys.Control))
            {
                // Ctrl+[ passes an explicit step of 1 to DecreaseFontSize.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        rect.DecreaseFontSize(1);
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.Oemcomma | Keys.Shift | Keys.Control))
            {
                // Ctrl+Shift+comma calls DecreaseFontSize with no argument, so the step is the one
                // that overload uses and can differ from the step of 1 above.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        rect.DecreaseFontSize();
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else if (Workspace.Focused && keyData == (Keys.OemPeriod | Keys.Shift | Keys.Control))
            {
                // Ctrl+Shift+period calls the no-argument IncreaseFontSize, the counterpart of the
                // branch above.
                ItiRect rect;
                Region totalregion = new Region();
                foreach (var obj in View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        rect = obj as ItiRect;
                        rect.IncreaseFontSize();
                    }
                    totalregion.Union(obj.ClipRegion());
                }
                ItiApp.MainFrame.ShowProperty();
                Workspace.Invalidate(totalregion);
                return true;
            }
            else
            {
                // Fallback for keys no earlier branch claimed. Property panel focus decides
                // whether these keys are interpreted here at all.
                if( bIsPropertyPanelFocused == false )
                {
                    switch (keyData )
                    {
                        // Ctrl+A selects all canvas objects unless the sheet rename box is active.
                        // In that case the box's text is selected and the key still goes on to the
                        // base handler.
                        case (Keys.A | Keys.Control):
                            if (!(txtRenameTab.Visible == true && txtRenameTab.Focused == true)) // 시트명의 이름을 편집하는 경우
                            {
                                menuEditSelectAll_Click(Workspace, new EventArgs());
                                return true;
                            }
                            else
                            {
                                txtRenameTab.SelectAll();
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                        // Ctrl+C, Ctrl+X and Delete are only observed here: they clear copy_state
                        // and then get default processing, so a later Ctrl+V may paste again.
                        case (Keys.C | Keys.Control):
                            copy_state = false;
                            return base.ProcessCmdKey(ref msg, keyData);

                        case (Keys.X | Keys.Control):
                            copy_state = false;
                            return base.ProcessCmdKey(ref msg, keyData);

                        case (Keys.Delete):
                            copy_state = false;
                            return base.ProcessCmdKey(ref msg, keyData);

                        case (Keys.V | Keys.Control):
                            // Here a set copy_state returns false instead of true, so Ctrl+V is
                            // not consumed and the focused control still gets it. The canvas block
                            // above swallows it instead.
                            if (copy_state == true)
                                return false;
                            if (!(txtRenameTab.Visible == true && txtRenameTab.Focused == true)) // 시트명의 이름을 편집하는 경우
                            {
                                if ((keyData & Keys.Shift) != Keys.Shift)
                                {
                                    menuEditPaste_Click(Workspace, new EventArgs());
                                    return true;
                                }
                            }
                            // With the rename box active, the paste goes to default processing and
                            // so to the box.
                            return base.ProcessCmdKey(ref msg, keyData);
                        default:
                            return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                else
                {
                    // While the property panel is focused, only Ctrl+O, N, S, P, F and H reach the
                    // base handler; every other key returns false and stays with the panel. Only
                    // Control is masked out, so Ctrl+Shift+S leaves Shift|S and does not match.
                    if((keyData & Keys.Control) ==Keys.Control && (  (keyData & ~Keys.Control) == Keys.O ||
                        (keyData & ~Keys.Control) == Keys.N ||
                        (keyData & ~Keys.Control) == Keys.S ||
                        (keyData & ~Keys.Control) == Keys.P ||
                        (keyData & ~Keys.Control) == Keys.F ||
                        (keyData & ~Keys.Control) == Keys.H
                        ) )
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    else
                        return false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Saves the window layout to ItiRegistry.AutoValue before the base call raises
        /// FormClosing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ItiRegistry.AutoValue.WindowState = this.WindowState;
            // The property panel setting is stored as the inverse of Panel1Collapsed on
            // splitContainerView.
            ItiRegistry.AutoValue.ShowPropertyPanel = !splitContainerView.Panel1Collapsed;
            // Bounds are written only in the Normal state, because a maximized or minimized
            // window's Location and Size are not its normal bounds, so the stored rectangle
            // otherwise keeps its earlier value. A minimized window has its state recorded as
            // Maximized, so this method never stores Minimized.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                ItiRegistry.AutoValue.WindowsSize = new System.Drawing.Rectangle(this.Location, this.Size);
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized) ItiRegistry.AutoValue.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // The base call raises the FormClosing event after the registry values are written, so
            // its handlers see the saved state.
            base.OnFormClosing(e);
        }
    }
}
