/*
 * Aligns the selected drawing objects to one edge or the horizontal centre, spreads three or more
 * of them evenly by their centres, and reorders the document's object list by name or by position
 * while a progress window is shown. It also starts printing. Each edit handler first records an
 * undo snapshot and then changes object regions. When a group member moves, the handler recomputes
 * its parent group's region, then marks the document modified and refreshes the toolbar, workspace
 * and properties. Object_Order_Index reports progress through UpdateSizingProgress, which opens
 * the progress window on the first in-range percent and closes it for any value outside 0–100.
 * doFilePrint saves the printer name, paper size and orientation before the print dialog and
 * restores them afterwards.
 */
using Crownwood.Magic.Win32;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using BelneTo.Dialogs;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using BelneTo.PropSheet.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        #region オブジェクト位置合わせ
        /// <summary>
        /// Moves every unlocked selected object so its top edge matches the top of the reference
        /// rectangle from GetStandRegion. The object's size and X position are kept.
        /// </summary>
        private void menuObjectAlignTop_Click(object sender, EventArgs e) // オブジェクト位置合わせ：上
        {
            // With fewer than two objects the handler returns before recording an undo entry, so
            // nothing is changed or logged.
            if (View.ObjectCount < 2) return;
            // The snapshot is taken before any region changes, so a single undo reverts the whole
            // alignment.
            ItiUndoRedoAction.Add(Document);
            // The reference rectangle is computed once, before the loop. Objects moved inside the
            // loop therefore do not shift the target for the objects that follow.
            RectangleF rcStandObject = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                // Locked objects keep their position, but they were still included when the
                // reference rectangle was computed.
                if (!obj.SetLockRegion)
                {
                    obj.Region = new RectangleF(new PointF(obj.Region.Left, rcStandObject.Top), obj.Region.Size);
                    // After a group member moves, its parent group's region is recomputed from all
                    // its members. m_bChildResize is raised only around this assignment and
                    // cleared right after it.
                    if (obj.m_itiGroupParent != null && obj.m_bIsGroupMember)
                    {
                        ItiGroup itiG = (ItiGroup)obj.m_itiGroupParent;
                        itiG.m_bChildResize = true;
                        itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                        itiG.m_bChildResize = false;
                    }
                }
            }
            // The modified flag is set through ItiApp.MainFrame._iti6document, not through
            // Document.
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
        }

        /// <summary>
        /// Same flow as the top alignment, except each object's bottom edge is matched to the
        /// reference rectangle's bottom.
        /// </summary>
        private void menuObjectAlignBottom_Click(object sender, EventArgs e) // オブジェクト位置合わせ：下
        {
            if (View.ObjectCount < 2) return;
            ItiUndoRedoAction.Add(Document);
            RectangleF rcStandObject = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                if (!obj.SetLockRegion)
                {
                    // The new top is the reference bottom minus the object's own height. For
                    // example, a bottom of 200 and a height of 30 give a top of 170.
                    obj.Region = new RectangleF(new PointF(obj.Region.Left, rcStandObject.Bottom - obj.Region.Height), obj.Region.Size);
                    if (obj.m_itiGroupParent != null && obj.m_bIsGroupMember)
                    {
                        ItiGroup itiG = (ItiGroup)obj.m_itiGroupParent;
                        itiG.m_bChildResize = true;
                        itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                        itiG.m_bChildResize = false;
                    }
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
        }


        /// <summary>
        /// Same flow as the top alignment, except right edges are matched and only X changes.
        /// </summary>
        private void menuObjectAlignRight_Click(object sender, EventArgs e) // オブジェクト位置合わせ：右
        {
            if (View.ObjectCount < 2) return;
            ItiUndoRedoAction.Add(Document);
            RectangleF rcStandObject = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                if (!obj.SetLockRegion)
                {
                    // For example, a reference right edge of 300 and an object width of 50 put the
                    // object's left edge at 250.
                    obj.Region = new RectangleF(new PointF(rcStandObject.Right - obj.Region.Width, obj.Region.Top), obj.Region.Size);
                    if (obj.m_itiGroupParent != null && obj.m_bIsGroupMember)
                    {
                        ItiGroup itiG = (ItiGroup)obj.m_itiGroupParent;
                        itiG.m_bChildResize = true;
                        itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                        itiG.m_bChildResize = false;
                    }
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
        }


        /// <summary>
        /// Centres each unlocked object horizontally on the reference rectangle's horizontal
        /// midpoint. Y is left unchanged.
        /// </summary>
        private void menuObjectAlignMiddle_Click(object sender, EventArgs e) // オブジェクト位置合わせ：横中央
        {
            if (View.ObjectCount < 2) return;
            ItiUndoRedoAction.Add(Document);
            RectangleF rcStandObject = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                if (!obj.SetLockRegion)
                {
                    // For example, a reference left of 100 and width of 200 give a midpoint of
                    // 200. An object 40 wide then gets a left edge of 180.
                    obj.Region = new RectangleF(new PointF(rcStandObject.Left + (rcStandObject.Width / 2) - (obj.Region.Width / 2), obj.Region.Top), obj.Region.Size);
                    if (obj.m_itiGroupParent != null && obj.m_bIsGroupMember)
                    {
                        ItiGroup itiG = (ItiGroup)obj.m_itiGroupParent;
                        itiG.m_bChildResize = true;
                        itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                        itiG.m_bChildResize = false;
                    }
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
        }
        #endregion

        #region オブジェクト間隔調整
        /// <summary>
        /// Spaces the selected objects so their vertical centres are equally far apart. The
        /// outermost two objects stay fixed as the ends of the range.
        /// </summary>
        private void menuObjectAlignEqualizeVertSpace_Click(object sender, EventArgs e) // 縦方向の間隔調整
        {
            // With fewer than three objects the handler only returns focus to the workspace, and
            // no undo entry is recorded.
            if (View.ObjectCount < 3) Workspace.Focus();
            else
            {
                ItiUndoRedoAction.Add(Document);
                ItiDrawObject[] objs = View.SelctedObjectAll.ToArray();
                // An exchange sort orders the copied array by vertical centre, ascending. It swaps
                // whenever the earlier object's centre is lower down than the later one's. Only
                // this local array is reordered, not the document list.
                for (int row = 0; row < objs.Length - 1; row++)
                {
                    for (int col = row + 1; col < objs.Length; col++)
                    {
                        if (objs[row].Region.Top + (objs[row].Region.Height / 2.0f) > objs[col].Region.Top + (objs[col].Region.Height / 2.0f))
                        {
                            ItiDrawObject obj = objs[row];
                            objs[row] = objs[col];
                            objs[col] = obj;
                        }
                    }
                }
                // The span runs from the topmost centre to the bottommost centre. The step is that
                // span divided by the number of gaps. For example, centres at 0 and 300 with four
                // objects give a step of 100, placing the middle centres at 100 and 200.
                float fStandTop = objs[0].Region.Top + (objs[0].Region.Height / 2.0f);
                float fStandBottom = objs[objs.Length - 1].Region.Top + (objs[objs.Length - 1].Region.Height / 2.0f);
                float fStandLength = (fStandBottom - fStandTop) / (objs.Length - 1);
                // Only the inner objects are moved. A locked inner object keeps its place, but its
                // slot is still counted in the spacing.
                for (int row = 1; row < objs.Length - 1; row++)
                {
                    if (!objs[row].SetLockRegion)
                    {
                        objs[row].Region = new RectangleF(new PointF(objs[row].Region.Left, fStandTop + (row * fStandLength) - (objs[row].Region.Height / 2)), objs[row].Region.Size);
                        if (objs[row].m_itiGroupParent != null && objs[row].m_bIsGroupMember)
                        {
                            ItiGroup itiG = (ItiGroup)objs[row].m_itiGroupParent;
                            itiG.m_bChildResize = true;
                            itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                            itiG.m_bChildResize = false;
                        }
                    }
                }
                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
                Workspace.Invalidate();
                RefreshProperty();
                Workspace.Focus();
                ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
            }
        }

        /// <summary>
        /// The horizontal counterpart of the vertical spacing: objects are sorted by horizontal
        /// centre and the inner ones are spread between the leftmost and rightmost centres.
        /// </summary>
        private void menuObjectAlignEqualizeHorzSpace_Click(object sender, EventArgs e) // 横方向の間隔調整
        {
            if (View.ObjectCount < 3) Workspace.Focus();
            else
            {
                // Exceptions raised during the operation are written to the log file instead of
                // propagating. Changes made before the failure are kept, and the undo snapshot has
                // already been recorded.
                try
                {
                    ItiUndoRedoAction.Add(Document);
                    ItiDrawObject[] objs = View.SelctedObjectAll.ToArray();
                    for (int row = 0; row < objs.Length - 1; row++)
                    {
                        for (int col = row + 1; col < objs.Length; col++)
                        {
                            if (objs[row].Region.Left + (objs[row].Region.Width / 2.0f) > objs[col].Region.Left + (objs[col].Region.Width / 2.0f))
                            {
                                ItiDrawObject obj = objs[row];
                                objs[row] = objs[col];
                                objs[col] = obj;
                            }
                        }
                    }
                    float fStandLeft = objs[0].Region.Left + (objs[0].Region.Width / 2.0f);
                    float fStandRight = objs[objs.Length - 1].Region.Left + (objs[objs.Length - 1].Region.Width / 2.0f);
                    float fStandLength = (fStandRight - fStandLeft) / (objs.Length - 1);
                    for (int row = 1; row < objs.Length - 1; row++)
                    {
                        if (!objs[row].SetLockRegion)
                        {
                            // The new left edge is the slot centre minus half the object's width.
                            // For example, ends at 0 and 300 with four objects put the second
                            // object's centre at 100, so an object 20 wide gets a left edge of 90.
                            objs[row].Region = new RectangleF(new PointF(fStandLeft + (row * fStandLength) - (objs[row].Region.Width / 2), objs[row].Region.Top), objs[row].Region.Size);
                            if (objs[row].m_itiGroupParent != null && objs[row].m_bIsGroupMember)
                            {
                                ItiGroup itiG = (ItiGroup)objs[row].m_itiGroupParent;
                                itiG.m_bChildResize = true;
                                itiG.Region = View.CalcGroupRegion(itiG.m_listGroupObject);
                                itiG.m_bChildResize = false;
                            }
                        }
                    }
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                    Workspace.Invalidate();
                    RefreshProperty();
                    Workspace.Focus();
                    ItiApp.SetOpLogs(ItiEnumOpLog.M_object_alignment);
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
            }
        }




        #endregion







        /// <summary>
        /// Reorders Document.m_listObjects. orderType 1 sorts by name token descending and 2
        /// ascending. Type 3 sorts by X descending and then again by Y descending. Type 4 sorts by
        /// right edge ascending and then by bottom edge ascending. Any other value performs no
        /// swaps, but the group and list steps still run.
        /// </summary>
        public void Object_Order_Index(int orderType)
        {
            #region エラー処理
            try
            {
                ItiUndoRedoAction.Add(Document);
                // Opens the progress window at 1%. Every later step reports through the same
                // window until the final 101 closes it.
                UpdateSizingProgress(1);
                ItiDrawObject[] objs = Document.m_listObjects.ToArray();

                for (int row = 0; row < objs.Length - 1; row++)
                {
                    // Cancellation is polled in every loop. A break in the inner loop is followed
                    // by a break in the outer loop on its next check. The steps after that run,
                    // but each of them also stops at its first check, leaving a partially sorted
                    // order.
                    if (getCancelDialgoResult())
                    {
                        break;
                    }

                    for (int col = row + 1; col < objs.Length; col++)
                    {
                        if (getCancelDialgoResult())
                        {
                            break;
                        }

                        // The names are compared by their GetAlphaNumericOrderToken values using
                        // culture-sensitive string.Compare. Only the sign of nRet is used.
                        int nRet = string.Compare(objs[row].Name.GetAlphaNumericOrderToken(), objs[col].Name.GetAlphaNumericOrderToken());

                        switch (orderType)
                        {
                            case 1:
                                {
                                    if (nRet < 0)
                                    {
                                        ItiDrawObject obj = objs[row];
                                        objs[row] = objs[col];
                                        objs[col] = obj;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    if (nRet > 0)
                                    {
                                        ItiDrawObject obj = objs[row];
                                        objs[row] = objs[col];
                                        objs[col] = obj;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    if (objs[row].Region.X < objs[col].Region.X)
                                    {
                                        ItiDrawObject obj = objs[row];
                                        objs[row] = objs[col];
                                        objs[col] = obj;
                                    }
                                }
                                break;
                            case 4:
                                {
                                    if (objs[row].Region.X + objs[row].Region.Width > objs[col].Region.X + objs[col].Region.Width)
                                    {
                                        ItiDrawObject obj = objs[row];
                                        objs[row] = objs[col];
                                        objs[col] = obj;
                                    }
                                }
                                break;
                        }
                    }
                }

                // For types 3 and 4 the whole array is sorted a second time by the vertical key.
                // Where vertical keys differ, that key decides the final order.
                if (orderType > 2)
                {
                    for (int row = 0; row < objs.Length - 1; row++)
                    {
                        if (getCancelDialgoResult())
                        {
                            break;
                        }

                        for (int col = row + 1; col < objs.Length; col++)
                        {
                            if (getCancelDialgoResult())
                            {
                                break;
                            }

                            switch (orderType)
                            {
                                case 3:
                                    {
                                        if (objs[row].Region.Y < objs[col].Region.Y)
                                        {
                                            ItiDrawObject obj = objs[row];
                                            objs[row] = objs[col];
                                            objs[col] = obj;
                                        }
                                        break;
                                    }
                                case 4:
                                    {
                                        if (objs[row].Region.Y + objs[row].Region.Height > objs[col].Region.Y + objs[col].Region.Height)
                                        {
                                            ItiDrawObject obj = objs[row];
                                            objs[row] = objs[col];
                                            objs[col] = obj;
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                    }
                }

                // Each group in the list reorders its own members with the same orderType before
                // the list itself is rewritten.
                for (int row = 0; row < objs.Length; row++)
                {
                    if (getCancelDialgoResult())
                    {
                        break;
                    }

                    if (objs[row] is ItiGroup)
                        ((ItiGroup)objs[row]).OrderObject(orderType);
                }

                #region プログレスバー
                UpdateSizingProgress(50);
                // nBase is a tenth of the object count, using integer division. Progress starts at
                // 50 and rises by 5 each time the counter passes nBase. For example, 100 objects
                // step every 11 rows and reach 95. With under ten objects nBase is 0, so every row
                // adds 5.
                int nBase = Convert.ToInt32(objs.Length / 10);
                int nPercent = 50;
                int nCnt = 0;
                #endregion

                // Writes the sorted order back by removing each object and reinserting it at index
                // row. Once all earlier slots are placed, the last object ends up last without
                // being visited.
                for (int row = 0; row < objs.Length - 1; row++)
                {
                    nCnt++;
                    if (getCancelDialgoResult())
                    {
                        break;
                    }

                    #region プログレスバー
                    if (nCnt > nBase)
                    {
                        nCnt = 0;
                        nPercent += 5;
                        UpdateSizingProgress(nPercent);
                    }
                    #endregion

                    // A group member is moved within its parent group's member list, using the
                    // same index value, rather than within the document list.
                    if (objs[row].m_bIsGroupMember && objs[row].m_itiGroupParent != null)
                    {
                        ItiGroup objGroup = (ItiGroup)objs[row].m_itiGroupParent;
                        int nDownIndex = row;
                        objGroup.m_listGroupObject.Remove(objs[row]);
                        objGroup.m_listGroupObject.Insert(nDownIndex, objs[row]);
                    }
                    else
                    {
                        Document.m_listObjects.Remove(objs[row]);
                        Document.m_listObjects.Insert(row, objs[row]);
                    }
                }
                // Runs even after cancellation, so a partly reordered list is still marked
                // modified and redrawn.
                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
                ShowProperty();
                Workspace.Invalidate();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            #endregion

            // Placed outside the try block, so the progress window is closed by this out-of-range
            // value even after an exception.
            UpdateSizingProgress(101);
        }


        /// <summary>
        /// Shows or updates the sorting progress window. A value between 0 and 100 creates the
        /// window if needed and moves its bar; any other value closes and releases it. When
        /// ItiApp.IsTempSpread is set, the method does nothing at all.
        /// </summary>
        internal void UpdateSizingProgress(int nPercent)
        {
            if (ItiApp.IsTempSpread) return;
            // Processes pending window messages, so the progress window can repaint and accept
            // input while the long loops run.
            Application.DoEvents();

            if (nPercent < 0 || 100 < nPercent)
            {
                if (m_ProgSortingData != null)
                {
                    m_ProgSortingData.Close();
                    m_ProgSortingData = null;
                }
            }
            else
            {
                // The window is created on first use and its range is set to 0–100 only then.
                // Later calls only update the caption and the position.
                if (m_ProgSortingData == null)
                {
                    m_ProgSortingData = new ItiProgSortingData();
                    m_ProgSortingData.Show();
                    m_ProgSortingData.SetProgressRange(0, 100);
                }
                m_ProgSortingData.Text = ("オブジェクトリストの並べ替え中...");
                m_ProgSortingData.SetProgressPos(nPercent);
            }
        }


        /// <summary>
        /// Toggles the alignment popup menu. ribbonAlign.Checked mirrors whether the popup is
        /// shown.
        /// </summary>
        private void ribbonAlign_Click(object sender, EventArgs e)
        {
            if (!controlMenuForAlign.Visible)
            {
                // The popup is placed relative to the button's top-left corner in screen
                // coordinates, shifted left by half the menu's width and 80 pixels down.
                Point pt = new Point(ribbonAlign.Left, ribbonAlign.Top);
                pt = ribbonAlign.Parent.PointToScreen(pt);
                pt.X -= controlMenuForAlign.Width / 2;
                pt.Y += 80;
                controlMenuForAlign.Location = pt;
                controlMenuForAlign.Show(this);
                ribbonAlign.Checked = true;
            }
            else
            {
                controlMenuForAlign.Hide();
                ribbonAlign.Checked = false;
            }
        }

        /// <summary>
        /// Sends a left button down and up to the form, then the custom PRINT_FILE message.
        /// SendMessage waits for each message to be handled before returning.
        /// </summary>
        private void toolStripFilePrint_Click(object sender, EventArgs e)
        {
            User32.SendMessage(this.Handle, WM_LBUTTONDOWN, 0, 0);
            User32.SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
            User32.SendMessage(this.Handle, (int)ItiWindowMessage.PRINT_FILE, 0, 0);
        }

        /// <summary>
        /// Prints the document through a PrintDialog. Printing is refused while objects are being
        /// picked for formula editing, and when no printer is installed. The print path is taken
        /// only when Document.BackgroundImage is set; otherwise the method does nothing.
        /// </summary>
        public void doFilePrint()
        {

            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
            }
            else if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show(Resources.NoPrinter, Application.ProductName);
            }
            else
            {
                int nFirstPage = 0, nLastPage = 0;


                #region 行番号配列保持
                // Records ItiApp.m_nBeginRow when a table sheet exists, and 0 otherwise. The value
                // is handed to RestoreRowIndex only after a successful Print.
                int nRow = 0;
                if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
                    nRow = ItiApp.m_nBeginRow;
                #endregion

                if (Document != null && Document.BackgroundImage != null)
                {
                    // When m_lstPrintPage has entries, page information comes from _iti6document
                    // using that list; otherwise it comes from Document alone. Both calls fill the
                    // first and last page numbers by reference.
                    if( m_lstPrintPage.Count > 0 )
                        _iti6document.GetPrintInfo(ref printDocument, ref nFirstPage, ref nLastPage, m_lstPrintPage);
                    else
                        Document.GetPrintInfo(ref printDocument, ref nFirstPage, ref nLastPage);

                    string title = _iti6document.m_strFileName;
                    if (title != Resources.NoTitle)
                    {
                        // Keeps only the text after the last backslash. For example,
                        // "dir\file.ext" becomes "file.ext". Without a backslash, LastIndexOf
                        // returns -1 and the whole name is kept. An untitled document leaves
                        // DocumentName unchanged.
                        title = title.Substring(title.LastIndexOf("\\") + 1, title.Length - title.LastIndexOf("\\") - 1);
                        printDocument.DocumentName = title;
                    }

                    PrintDialog dlg = new PrintDialog();
                    // m_printPaperSize is used only when both stretch-to-page and
                    // print-background-image are on. In every other case m_PaperSize is used.
                    if (!Document.m_bStretchToPage || !Document.m_bPrintBackImage)
                        printDocument.DefaultPageSettings.PaperSize = Document.m_PaperSize;
                    else
                        printDocument.DefaultPageSettings.PaperSize = Document.m_printPaperSize;

                    // Saved DEVMODE bytes are copied into unmanaged memory, applied with
                    // SetHdevmode, and the buffer is freed immediately afterwards. This step is
                    // skipped when no settings are stored or the byte array is empty.
                    if (Document.m_bIsPrintSettings && Document.m_ptDevMode.Length > 0)
                    {
                        IntPtr ptrDevMode = System.Runtime.InteropServices.Marshal.AllocHGlobal(Document.m_ptDevMode.Length);
                        System.Runtime.InteropServices.Marshal.Copy(Document.m_ptDevMode, 0, ptrDevMode, Document.m_ptDevMode.Length);
                        printDocument.PrinterSettings.SetHdevmode(ptrDevMode);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrDevMode);
                    }

                    dlg.Document = printDocument;
                    // The selection, current-page and page-range choices are offered only when the
                    // last page number is greater than 1.
                    dlg.AllowSelection = (nLastPage > 1);
                    dlg.AllowCurrentPage = (nLastPage > 1);
                    dlg.AllowSomePages = (nLastPage > 1);
                    dlg.UseEXDialog = false;

                    Document.bIsPreview = false;

                    #region 印刷サイズ保持
                    // The printer name, paper size and orientation are saved here. They are
                    // restored after printing and on cancel alike.
                    bool bPrintPortrait = Document.m_bPrintPortrait;
                    string strPrinterName = Document.m_strPrinterName;
                    PaperSize backup = Document.m_PaperSize;
                    // For a stretched background print, m_PaperSize temporarily holds the print
                    // paper size. It keeps that value until one of the two restore blocks below
                    // resets it.
                    if (Document.m_bStretchToPage && Document.m_bPrintBackImage) Document.m_PaperSize = Document.m_printPaperSize;
                    #endregion

                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        #region プリンタ名設定
                        // The printer chosen in the dialog is stored for the duration of printing,
                        // then replaced by the saved name.
                        Document.m_strPrinterName = dlg.PrinterSettings.PrinterName;
                        #endregion

                        #region 印刷ページ設定（現在ページ、範囲指定）
                        // When printing from the preview with the current-page range, nNowPage
                        // keeps its existing value. Otherwise it becomes the zero-based FromPage,
                        // so a FromPage of 3 gives 2.
                        if (bPrintFromPreview == true && dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                        {
                        }
                        else
                            nNowPage = dlg.PrinterSettings.FromPage - 1;
                        #endregion

                        // A failure in Print is logged and the form is re-activated, and
                        // RestoreRowIndex is skipped. ControlPrintSetting and the restores below
                        // run either way.
                        try
                        {
                            printDocument.Print();
                            RestoreRowIndex(nRow, true);
                        }
                        catch (Exception ex)
                        {
                            Activate();
                            ItiApp.WriteBJYLogFile(ex.ToString());
                        }
                        ControlPrintSetting();
                        Document.m_strPrinterName = strPrinterName;
                        Document.m_PaperSize = backup;
                        Document.m_bPrintPortrait = bPrintPortrait;
                    }
                    else
                    {
                        #region プリンタ名・用紙サイズ・印刷方向復旧
                        Document.m_strPrinterName = strPrinterName;
                        Document.m_PaperSize = backup;
                        Document.m_bPrintPortrait = bPrintPortrait;
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Menu entry for printing. It calls doFilePrint only when CanDoOperation allows the action
        /// for this sender.
        /// </summary>
        public void menuStripFilePrint_Click(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false)) return;

            doFilePrint();
        }
    }
}
