/*
 * Handles command keys for the main window before the focused control gets them, and turns them
 * into edits on the open document. Arrow keys nudge the selected drawing objects, moving a grouped
 * object's whole group, and clamp each move either to the highlighted cell of a label table in
 * forced edit or to a band around the background image. Other branches send delete, cut, copy and
 * paste to the menu handlers, step the whole-row selection of the single-sheet table, leave
 * changeOriginal mode with Escape, and toggle font style or size on selected ItiRect objects.
 * Which branch runs depends on which panel has focus and on the view's create option, and most
 * branches return true so the key goes no further. A mnemonic override makes menu access letters
 * need Alt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.Properties;
using System.Xml.Linq;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using Color = System.Drawing.Color;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using DataFormats = System.Windows.Forms.DataFormats;
using DataObject = System.Windows.Forms.DataObject;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Keys = System.Windows.Forms.Keys;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Point = System.Drawing.Point;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Size = System.Drawing.Size;
using System.Drawing.Printing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Jalrelin.resources;
using Itipro.extension;
using System.Security;
using System.Security.Cryptography;
using FarPoint.Excel;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Checks run top to bottom, and the first branch that returns decides the key. Returning
        /// true consumes it, calling base keeps the standard menu shortcuts working, and returning
        /// false hands it on to the focused control. A branch that only breaks out of its switch
        /// lets the later branches see the same key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            #region 打開中的檔案尚無內容，退出處理

            // While no document is open, keys get the default handling, including menu shortcuts.
            // This also keeps the Document dereferences below from running on null.
            if (Document == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            #endregion
            #region 鍵盤快捷鍵 上、下左、右

            // Nudging and the edit keys in this block need no create tool active (option value 0),
            // at least one object or selected guide in the view, and neither the table nor the
            // property panel focused. The workspace, the object list or a text candidate window
            // may hold focus.
            if ((((Document != null) && (Workspace.Focused)) || (TextEditor.State == EDITOR_STATE.CANDIDATING) || (Document.m_bObjListFocused))
                && ((int)View.m_itiCreateOption == 0) && ((View.ObjectCount > 0)||(View.m_listSelectedHGuide.Count > 0)||(View.m_listSelectedVGuide.Count > 0))
                && !(bIsTablePanelFocused||bIsPropertyPanelFocused))
            {
                // Step size in document units per key press; Shift raises it from 1 to 20.
                int nMove = 1;

                //如果是Shift鍵：一次移動20
                if ((keyData & Keys.Shift) == Keys.Shift)
                {
                    nMove = 20;
                }

                // The list is filled only for the four arrow keys; for every other key it stays
                // empty, and the edit-key cases below do not read it.
                List<ItiDrawObject> ComputedObjectGroup = new List<ItiDrawObject>();
                // Shift is masked out so Shift+arrow reaches the same cases as a plain arrow.
                switch (keyData & (~Keys.Shift))
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        ComputedObjectGroup.Clear();
                        // Builds the set of things to move: locked objects are skipped, a group
                        // member is replaced by its group parent, and any other object goes in as
                        // it is, so a group moves as one block.
                        foreach (ItiDrawObject obj in View.SelctedObjectAll)
                        {
                            if (!obj.SetLockRegion)
                            {
                                if (obj.m_bIsGroupMember && obj.m_itiGroupParent != null)
                                {
                                    // IndexOf keeps a parent from being added twice when several
                                    // of its members are selected, which would otherwise move the
                                    // group by a multiple of the step.
                                    if (ComputedObjectGroup.IndexOf(obj.m_itiGroupParent) < 0)
                                    {
                                        ComputedObjectGroup.Add(obj.m_itiGroupParent);
                                    }
                                }
                                else
                                {
                                    ComputedObjectGroup.Add(obj);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

                Region FinalRegion = new Region();

                #region 驗證是否為強制編輯狀態

                // While a label table is being edited in forced mode, every nudge is clamped to
                // the one highlighted cell of that table instead of the area around the page.
                ItiLabelTable ForcedEdit_LT = ItiApp.MainFrame.ForcedEdit_LabelTable;
                // Stays an empty rectangle unless forced editing is on; the move cases read it
                // only in that state.
                System.Drawing.RectangleF rectStayBox = new System.Drawing.RectangleF();
                bool bIsForcedEditing = false;
                float top = 0f;
                float left = 0f;

                if (ForcedEdit_LT != null && ForcedEdit_LT.State == ItiLabelTable.ItiLabelTableState.EDITING)
                {
                    #region 強制編輯中

                    System.Drawing.SizeF szBox;
                    float onebox_top;
                    float onebox_left;
                    // Cell size is the table region minus the gaps between cells, scaled by zoom,
                    // divided by the column or row count. For a region 320 wide with 3 columns, a
                    // margin of 10 and zoom 1, the width is (320 - 10*2*1) / 3 = 100.
                    bIsForcedEditing = true;

                    //防止鍵盤動作超過紅色renderobject的範圍

                    //計算每一個小區格的大小
                    szBox = new System.Drawing.SizeF((ForcedEdit_LT.Region.Width - (ForcedEdit_LT.m_hMargin * (ForcedEdit_LT.m_nNumColumns - 1) * ItiApp.MainFrame.Document.m_fZoom)) / ForcedEdit_LT.m_nNumColumns,
                                                        (ForcedEdit_LT.Region.Height - (ForcedEdit_LT.m_vMargin * (ForcedEdit_LT.m_nNumRows - 1) * ItiApp.MainFrame.Document.m_fZoom)) / ForcedEdit_LT.m_nNumRows);

                    //計算出射線發亮小區格位置
                    onebox_top = ForcedEdit_LT.Region.Y + ((szBox.Height + (ForcedEdit_LT.m_vMargin * ItiApp.MainFrame.Document.m_fZoom)) * ForcedEdit_LT.ForcedRowIdx);
                    // Each index step moves one cell plus one scaled margin further. With the
                    // numbers above and column index 2, the left edge is Region.X + (100 + 10) * 2
                    // = Region.X + 220, and the top is found the same way from the row index.
                    onebox_left = ForcedEdit_LT.Region.X + ((szBox.Width + (ForcedEdit_LT.m_hMargin * ItiApp.MainFrame.Document.m_fZoom)) * ForcedEdit_LT.ForcedColIdx);

                    //發亮表格在數值範圍內
                    rectStayBox = new System.Drawing.RectangleF(onebox_left,
                                                onebox_top,
                                                szBox.Width,
                                                szBox.Height);

                    #endregion
                }

                #endregion

                // Second pass over the same masked key: arrow cases move the objects and return,
                // edit keys go to the menu handlers, and any other key falls through to the
                // cleanup after the switch.
                switch (keyData & (~Keys.Shift))
                {
                    case Keys.Up:
                        foreach (ItiDrawObject obj in ComputedObjectGroup)
                        {
                            // A group parent taken from a member was never checked for a lock when
                            // it was collected, so the lock is tested again here.
                            if (!obj.SetLockRegion)
                            {
                                if (bIsForcedEditing)
                                {
                                    //a.文字方塊大小改變包含反向的情況
                                    if (obj.Region.Height < 0)
                                    {
                                        // With a negative height, the object's upper edge is Top +
                                        // Height. If that edge would pass above the cell, Top is
                                        // set so that the edge lands exactly on the cell top.
                                        if (((obj.Region.Top + obj.Region.Height) - nMove) < rectStayBox.Top)
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, rectStayBox.Top - obj.Region.Height, obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            // Inside the limit the box simply moves up by the
                                            // step, and its width and height are kept.
                                            obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top - nMove, obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //b.一般情況
                                        top = (obj.Region.Top - nMove);

                                        // An ordinary box stops with its top on the cell top; only
                                        // the position changes, never the size.
                                        if (top < rectStayBox.Top)
                                        {
                                            top = rectStayBox.Top;
                                        }

                                        obj.Region = new RectangleF(obj.Region.Left,
                                                                    top,
                                                                    obj.Region.Width,
                                                                    obj.Region.Height);
                                    }
                                }
                                else
                                {
                                    //e.文件範圍可改變的情況,是否包含反向情況
                                    if (obj.Region.Height < 0)
                                    {
                                        // Outside forced edit, the upper limit is half the
                                        // background image's height above the page origin. With an
                                        // image 1000 high, the edge stops at -500. The halving is
                                        // integer division on the int height, so an odd height
                                        // rounds toward zero.
                                        if ((obj.Region.Top + obj.Region.Height - nMove) < -Document.BackgroundImage.Height / 2)
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, (-((Document.BackgroundImage.Height) / 2)) - obj.Region.Height,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top - nMove,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //f.一般情況
                                        top = (obj.Region.Top - nMove);
                                        // Same limit for a box with positive height: its top is
                                        // pinned to minus half the image height.
                                        if (top < (-((Document.BackgroundImage.Height) / 2)))
                                        {
                                            top = (-((Document.BackgroundImage.Height) / 2));
                                        }

                                        obj.Region = new RectangleF(obj.Region.Left,
                                                                    top,
                                                                    obj.Region.Width,
                                                                    obj.Region.Height);
                                    }
                                }
                            }
                        }
                        // Every arrow case ends the same way, even when nothing moved. The region
                        // state is refreshed, the workspace repainted, the save button enabled,
                        // and the key consumed.
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Down:
                        foreach (ItiDrawObject obj in ComputedObjectGroup)
                        {
                            if (!obj.SetLockRegion)
                            {
                                if (bIsForcedEditing)
                                {
                                    //a.文字方塊大小改變包含反向的情況
                                    if (obj.Region.Height < 0)
                                    {
                                        // With a negative height, Top is the lower edge, so it is
                                        // compared with the cell bottom and snapped onto it.
                                        if ((obj.Region.Top) + nMove > rectStayBox.Bottom)
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, rectStayBox.Bottom,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top + nMove,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //b.一般情況
                                        top = (obj.Region.Bottom + nMove);
                                        // If the bottom would pass the cell bottom, the box is
                                        // placed flush with it. For a cell ending at 300, a box 40
                                        // high at top 255 and a step of 20: 295 + 20 = 315 > 300,
                                        // so top becomes 300 - 40 = 260.
                                        if (top > rectStayBox.Bottom)
                                        {
                                            top = rectStayBox.Bottom - obj.Region.Height;
                                        }
                                        else
                                        {
                                            top = (obj.Region.Top + nMove);
                                        }

                                        obj.Region = new RectangleF(obj.Region.Left,
                                                                    top,
                                                                    obj.Region.Width,
                                                                    obj.Region.Height);
                                    }
                                }
                                else//文件範圍可改變的情況
                                {
                                    //e.文件範圍可改變的情況,是否包含反向情況
                                    if (obj.Region.Height < 0)
                                    {
                                        //截至範圍於兩倍
                                        if ((obj.Region.Top) + nMove > ((Document.BackgroundImage.Height) * 3 / 2))
                                        {
                                            // The lower limit outside forced edit is one and a
                                            // half image heights below the origin; a reversed
                                            // box's Top, its lower edge, stops there.
                                            obj.Region = new RectangleF(obj.Region.Left, ((Document.BackgroundImage.Height) * 3 / 2),
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top + nMove,
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //f.一般情況
                                        top = (obj.Region.Bottom + nMove);
                                        // With an image 1000 high the limit is 1500. A box 100
                                        // high at top 1390 moved by 20 would reach 1510, so its
                                        // top becomes 1500 - 100 = 1400.
                                        if (top > ((Document.BackgroundImage.Height) * 3 / 2))
                                        {
                                            top = ((Document.BackgroundImage.Height) * 3 / 2) - obj.Region.Height;
                                        }
                                        else
                                        {
                                            top = (obj.Region.Top + nMove);
                                        }

                                        obj.Region = new RectangleF(obj.Region.Left,
                                                                    top,
                                                                    obj.Region.Width,
                                                                    obj.Region.Height);
                                    }
                                }
                            }
                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Left:
                        foreach (ItiDrawObject obj in ComputedObjectGroup)
                        {
                            if (!obj.SetLockRegion)
                            {
                                if (bIsForcedEditing)
                                {
                                    //a.文字方塊大小改變包含反向的情況
                                    if (obj.Region.Width < 0)
                                    {
                                        // Mirror of the Up case on the horizontal axis. With a
                                        // negative width, the left edge is Left + Width, and it is
                                        // kept from passing the cell's left side.
                                        if ((obj.Region.Left + obj.Region.Width - nMove) < rectStayBox.Left)
                                        {
                                            obj.Region = new RectangleF(rectStayBox.Left - obj.Region.Width, obj.Region.Top,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left - nMove, obj.Region.Top,
                                                                obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //b.一般情況
                                        left = (obj.Region.Left - nMove);
                                        // An ordinary box stops with its left edge on the cell's
                                        // left side.
                                        if (left < rectStayBox.Left)
                                        {
                                            left = rectStayBox.Left;
                                        }
                                        obj.Region = new RectangleF(left, obj.Region.Top,
                                                                    obj.Region.Width, obj.Region.Height);
                                    }
                                }
                                else//文件範圍可改變的情況
                                {
                                    //e.文件範圍可改變的情況,是否包含反向情況
                                    if (obj.Region.Width < 0)
                                    {
                                        //截至範圍於兩倍
                                        if ((obj.Region.Left + obj.Region.Width - nMove) < (-((Document.BackgroundImage.Width) / 2)))
                                        {
                                            // Outside forced edit, the left limit is half the
                                            // image width left of the origin, again using integer
                                            // division.
                                            obj.Region = new RectangleF((-((Document.BackgroundImage.Width) / 2)) - obj.Region.Width, obj.Region.Top,
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF((obj.Region.Left - nMove), obj.Region.Top,
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //f.一般情況
                                        left = (obj.Region.Left - nMove);
                                        // With an image 800 wide, a box at left -395 moved by 20
                                        // would reach -415, so it is pinned at -400.
                                        if (left < (-((Document.BackgroundImage.Width) / 2)))
                                        {
                                            left = (-((Document.BackgroundImage.Width) / 2));
                                        }
                                        obj.Region = new RectangleF(left, obj.Region.Top,
                                                                    obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }
                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    case Keys.Right:
                        foreach (ItiDrawObject obj in ComputedObjectGroup)
                        {
                            if (!obj.SetLockRegion)
                            {
                                if (bIsForcedEditing)
                                {
                                    //a.文字方塊大小改變包含反向的情況
                                    if (obj.Region.Width < 0)
                                    {
                                        // For a reversed width, Left is the right edge and is
                                        // snapped onto the cell's right side.
                                        if ((obj.Region.Left) + nMove > rectStayBox.Right)
                                        {
                                            obj.Region = new RectangleF(rectStayBox.Right, obj.Region.Top,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left + nMove, obj.Region.Top,
                                                                        obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else//b.一般情況
                                    {
                                        // Right mirrors Down: the right edge is tested against the
                                        // limit, and on overflow the box is placed flush with it
                                        // at the same width.
                                        left = (obj.Region.Right + nMove);
                                        if (left > rectStayBox.Right)
                                        {
                                            left = rectStayBox.Right - obj.Region.Width;
                                        }
                                        else
                                        {
                                            left = (obj.Region.Left + nMove);
                                        }

                                        obj.Region = new RectangleF(left, obj.Region.Top,
                                                                    obj.Region.Width, obj.Region.Height);
                                    }
                                }
                                else//文件範圍可改變的情況
                                {
                                    //e.文件範圍可改變的情況,是否包含反向情況
                                    if (obj.Region.Width < 0)
                                    {
                                        //截至範圍於兩倍
                                        if ((obj.Region.Left) + nMove > ((Document.BackgroundImage.Width) * 3 / 2))
                                        {
                                            // Right limit outside forced edit is one and a half
                                            // image widths; a reversed box's Left stops there.
                                            obj.Region = new RectangleF(((Document.BackgroundImage.Width) * 3 / 2), obj.Region.Top,
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                        else
                                        {
                                            obj.Region = new RectangleF(obj.Region.Left + nMove, obj.Region.Top,
                                                                            obj.Region.Width, obj.Region.Height);
                                        }
                                    }
                                    else
                                    {
                                        //f.一般情況
                                        left = (obj.Region.Right + nMove);
                                        // With an image 800 wide the limit is 1200. A box 50 wide
                                        // at left 1140 moved by 20 would reach 1210, so its left
                                        // becomes 1150.
                                        if (left > ((Document.BackgroundImage.Width) * 3 / 2))
                                        {
                                            left = ((Document.BackgroundImage.Width) * 3 / 2) - obj.Region.Width;
                                        }
                                        else
                                        {
                                            left = (obj.Region.Left + nMove);
                                        }

                                        obj.Region = new RectangleF(left, obj.Region.Top,
                                                                    obj.Region.Width, obj.Region.Height);
                                    }
                                }
                            }

                        }
                        UpdateItiRectRegion();
                        Workspace.Invalidate();
                        UpdateSaveBtn(true);
                        return true;
                    // Delete reaches this case only when this block's conditions hold.
                    // Shift+Delete goes to the text delete handler instead of deleting objects.
                    case Keys.Delete:
                        if ((keyData & Keys.Shift) != Keys.Shift)
                        {
                            menuEditDelete_Click(Workspace, new EventArgs());
                        }
                        else
                        {
                            menuEditDeleteText_Click(Workspace, new EventArgs());
                        }
                        return true;
                    // Shift is masked out of the switch value, so Ctrl+Shift+X also lands here. It
                    // breaks out instead of cutting and goes on to the later checks.
                    case Keys.Control | Keys.X:
                        if ((keyData & Keys.Shift) == Keys.Shift)
                        {
                            break;
                        }
                        menuEditCut_Click(Workspace, new EventArgs());
                        return true;
                    // Ctrl+Shift+C copies text through its own handler instead of copying the
                    // objects.
                    case Keys.Control | Keys.C:
                        if ((keyData & Keys.Shift) != Keys.Shift)
                        {
                            menuEditCopy_Click(Workspace, new EventArgs());
                        }
                        else
                        {
                            menuEditCopyText_Click(Workspace, new EventArgs());
                        }
                        return true;
                    case Keys.Control | Keys.V:
                        // While the tab rename box is visible and focused, paste is left to the
                        // later checks so the text box can receive it.
                        if (txtRenameTab.Visible && txtRenameTab.Focused)
                        {
                            break;
                        }
                        if ((keyData & Keys.Shift) != Keys.Shift)
                        {
                            menuEditPaste_Click(Workspace, new EventArgs());
                        }
                        else
                        {
                            menuEditPasteText_Click(Workspace, new EventArgs());
                        }
                        return true;
                    case Keys.Control | Keys.W:
                    default:
                        break;
                }
                // Keys not handled in the switch drop out here and go on to the branches below.
                ComputedObjectGroup.Clear();
                ComputedObjectGroup = null;
            }
            #endregion

            #region 鍵盤快捷鍵 ALT功能

            // With the one-click text tool active and Alt held, the text tool button shows its
            // pressed image. Processing continues, so Alt combinations still reach the later
            // branches.
            if (View.m_itiCreateOption == ItiEnumCreateOption.createText && textOneClickMode && !(bIsTablePanelFocused||bIsPropertyPanelFocused) && ModifierKeys == Keys.Alt)
            {
                toolStripObjectNewText.Images.SelectedImage = Resources.TextObj_Down;
            }

            #endregion

            #region 鍵盤快捷鍵 Tab
            // Tab and Shift+Tab on the focused workspace, with a background image and no create
            // tool, go to ProcessTabKey with the full key data, Shift included.
            if (Document != null && Document.BackgroundImage != null && Workspace.Focused && (int)View.m_itiCreateOption == 0)
            {
                switch (keyData & ~Keys.Shift)
                {
                    case Keys.Tab:
                        return ProcessTabKey(keyData);
                }
            }
            #endregion

            #region 技術表上下建快捷鍵
            // While the table panel of a single-sheet spread has focus, this branch ends
            // processing for every key, so Escape and the Ctrl shortcuts below never act there.
            if ((SpreadMain.Sheets.Count == 1)&&bIsTablePanelFocused && !(bIsPropertyPanelFocused))
            {
                CellRange selobj = SpreadMain.Sheets[0].GetSelection(0);
                int nActiveRowIdx = SpreadMain.Sheets[0].ActiveRowIndex;

                // A selection whose Column and ColumnCount are both -1 spans entire rows; only
                // then are Up and Down turned into whole-row moves.
                if (selobj != null && selobj.ColumnCount == -1 && selobj.Column == -1)
                {
                    if (keyData == Keys.Up)
                    {
                        // Up stops at row 0, so pressing it on the first row keeps that row
                        // selected.
                        nActiveRowIdx--;
                        nActiveRowIdx = Math.Max(0, nActiveRowIdx);
                        SpreadMain.Sheets[0].ActiveRowIndex = nActiveRowIdx;
                        // Column -1 with column count -1 selects the full width of the new row,
                        // and ShowActiveCell scrolls that row to the middle of the view.
                        SpreadMain.Sheets[0].AddSelection(nActiveRowIdx, -1, 1, -1);
                        SpreadMain.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        return true;
                    }
                    else if (keyData == Keys.Down)
                    {
                        nActiveRowIdx++;
                        // Down stops at RowCount - 1; with 10 rows, pressing Down on row 9 stays
                        // on row 9.
                        nActiveRowIdx = Math.Min(SpreadMain.Sheets[0].RowCount - 1, nActiveRowIdx);
                        SpreadMain.Sheets[0].ActiveRowIndex = nActiveRowIdx;
                        SpreadMain.Sheets[0].AddSelection(nActiveRowIdx, -1, 1, -1);
                        SpreadMain.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        return true;
                    }
                }
                // Other keys, and arrows over a cell-range selection, get the default handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            #endregion

            #region 鍵盤快捷鍵 ESC：離開校正模式
            // Escape leaves changeOriginal mode for select, clears the last stored coordinate
            // point and restores the default cursor.
            if (keyData == Keys.Escape && View.m_itiCreateOption == ItiEnumCreateOption.changeOriginal)
            {
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                s_ptLastCoordinateChanger = Point.Empty;
                Workspace.Cursor = Cursors.Default;
                Workspace.Invalidate();

                return true;
            }
            #endregion            

            #region 鍵盤快捷鍵 CTRL鍵+特殊功能

            // Ctrl+B flips bold on each selected ItiRect: the flag is cleared where set and added
            // where not, so a mixed selection stays mixed but inverted. Every selected object,
            // ItiRect or not, adds its clip region, so only that area is repainted.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.B | Keys.Control))
            {
                Region objectRegion = new Region();

                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        if ((r.fontStyle & FontStyle.Bold) == FontStyle.Bold)
                        {
                            r.fontStyle = r.fontStyle & ~FontStyle.Bold;
                        }
                        else
                        {
                            r.fontStyle = r.fontStyle | FontStyle.Bold;
                        }
                    }
                    objectRegion.Union(o.ClipRegion());
                }

                // ShowProperty is called after the styles change and before the partial repaint.
                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);

                return true;
            }

            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.I | Keys.Control))
            {
                Region objectRegion = new Region();

                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        if ((r.fontStyle & FontStyle.Italic) == FontStyle.Italic)
                        {
                            r.fontStyle = r.fontStyle & ~FontStyle.Italic;
                        }
                        else
                        {
                            r.fontStyle = r.fontStyle | FontStyle.Italic;
                        }
                    }
                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Ctrl+K flips strikeout with the same per-object toggle.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.K | Keys.Control))
            {
                Region objectRegion = new Region();

                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        if ((r.fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout)
                        {
                            r.fontStyle = r.fontStyle & ~FontStyle.Strikeout;
                        }
                        else
                        {
                            r.fontStyle = r.fontStyle | FontStyle.Strikeout;
                        }
                    }
                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Ctrl+U flips underline with the same per-object toggle.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.U | Keys.Control))
            {
                Region objectRegion = new Region();

                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        if ((r.fontStyle & FontStyle.Underline) == FontStyle.Underline)
                        {
                            r.fontStyle = r.fontStyle & ~FontStyle.Underline;
                        }
                        else
                        {
                            r.fontStyle = r.fontStyle | FontStyle.Underline;
                        }
                    }
                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Ctrl+] raises the font size of each selected ItiRect by 1; other objects are left
            // alone but still repainted.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.Control | Keys.OemCloseBrackets))
            {
                Region objectRegion = new Region();
                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        r.IncreaseFontSize(1f);
                    }
                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Ctrl+[ lowers the font size of each selected ItiRect by 1.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.Control | Keys.OemOpenBrackets))
            {
                Region objectRegion = new Region();
                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        r.DecreaseFontSize(1f);
                    }

                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // The OR of F17, Back, Space, ShiftKey and MButton is 0x80 + 0x08 + 0x20 + 0x10 + 0x04
            // = 0xBC, the code of Keys.OemComma. This matches Ctrl+Shift+comma and calls
            // DecreaseFontSize with no argument.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.Control | Keys.Shift | Keys.F17 | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.MButton))
            {
                Region objectRegion = new Region();
                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        r.DecreaseFontSize();
                    }

                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Adding RButton (0x02) gives 0xBE, the code of Keys.OemPeriod. This matches
            // Ctrl+Shift+period and calls IncreaseFontSize with no argument.
            if (((Document != null) && (Workspace.Focused)) && keyData == (Keys.Control | Keys.Shift | Keys.F17 | Keys.Back | Keys.Space | Keys.ShiftKey | Keys.MButton | Keys.RButton))
            {
                Region objectRegion = new Region();
                foreach (ItiDrawObject o in View.SelctedObjectAll)
                {
                    if (o is ItiRect)
                    {
                        ItiRect r = (ItiRect)o;
                        r.IncreaseFontSize();
                    }

                    objectRegion.Union(o.ClipRegion());
                }

                ItiApp.MainFrame.ShowProperty();

                Workspace.Invalidate(objectRegion);
                return true;
            }

            // Outside the property panel, only Ctrl+A and Ctrl+V get special handling, and every
            // other key goes to the default processing.
            if (!bIsPropertyPanelFocused)
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.A:
                        // With the tab rename box focused, Ctrl+A selects its text instead of
                        // every object, and the key still goes on to base processing.
                        if (txtRenameTab.Visible && txtRenameTab.Focused)
                        {
                            txtRenameTab.SelectAll();
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                        else
                        {
                            menuEditSelectAll_Click(Workspace, new EventArgs());
                            return true;
                        }
                    // This case is reached when this method's first block did not run, for example
                    // without workspace focus or with a create tool active, or when it broke out
                    // for the rename box.
                    case Keys.Control | Keys.V:
                        if (txtRenameTab.Visible && txtRenameTab.Focused)
                        {
                            return base.ProcessCmdKey(ref msg, keyData);
                        }
                        else
                        {
                            if ((keyData & Keys.Shift) != Keys.Shift)
                            {
                                menuEditPaste_Click(Workspace, new EventArgs());
                                return true;
                            }
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                // With the property panel focused, only Ctrl+O, N, S, P, F and H with no other
                // modifier go to base processing, so those menu shortcuts still fire. Every other
                // key returns false and goes on to the focused property control.
                if ((keyData & Keys.Control) == Keys.Control)
                {
                    if ((keyData & ~(Keys.Control)) == Keys.O ||
                        (keyData & ~(Keys.Control)) == Keys.N ||
                        (keyData & ~Keys.Control) == Keys.S ||
                        (keyData & ~Keys.Control) == Keys.P ||
                        (keyData & ~Keys.Control) == Keys.F ||
                        (keyData & ~Keys.Control) == Keys.H)
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Mono's menu bar takes a letter typed without Alt as its mnemonic, so a letter typed in a
        /// table cell or on the page opened a menu: here, as on Windows, a mnemonic needs Alt.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            // The && stops base.ProcessMnemonic from being called at all without Alt, so the
            // character goes on as typed input instead.
            return (ModifierKeys & Keys.Alt) == Keys.Alt && base.ProcessMnemonic(charCode);
        }
    }
}
