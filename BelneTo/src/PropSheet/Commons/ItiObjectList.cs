/*
 * Shows the document's drawing objects in a floating list window, one grid row per object with
 * print, fix and background-transparency toggles, and keeps it in step with the main frame's
 * selection and stacking order. Restore flattens the document's object list into _list_objects and
 * rebuilds every row; rows run in reverse, so grid row r holds _list_objects[Count - r - 1]. Row
 * selection, cell toggles and the three bulk buttons write back to the objects, then mark the
 * document modified and refresh the toolbar, workspace and property sheet. The IsLoading flag
 * stops those write-backs while the code itself is changing the grid. Dragging rows reorders
 * objects through repeated Object_Order_Front and Object_Order_Back calls after one undo record is
 * taken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.Extension.ItiDataGrid;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.ItiRegistry;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using Itipro.extension;


namespace BelneTo.PropSheet.Commons
{
    using ItiRectSet = BelneTo.Objects.ItiRectSet;
    internal partial class ItiObjectList : global::BelneTo.Extension.FormEx
    {
        private const int nObjectMiniSize = 9;

        /// <summary>
        /// The tooltip text of each control in panel1, as captured once in the constructor.
        /// </summary>
        public  Dictionary<Control, string> ToolTipString
        {
            get { return lstTooltipString; }
        }
        /// <summary>
        /// The flattened list that backs the grid rows; null until Restore first runs with a
        /// document open, and replaced in place on each later Restore.
        /// </summary>
        public List<ItiDrawObject> ListObjectWithoutGroup
        {
            get { return _list_objects; }
        }

        /// <summary>
        /// Re-entry guard shared by Restore, the bulk toggle handlers, the selection handler and
        /// the cell-value handler, so that changes the code makes to the grid are not read back as
        /// user edits. dataGridView_MouseMove also clears it.
        /// </summary>
        bool IsLoading = false;

        /// <summary>
        /// Null until the first mouse press on the grid; set false on press, release and drop, and
        /// true on the next mouse move.
        /// </summary>
        bool? bIsMultiSelectByDrag = null;

        /// <summary>
        /// True when the last mouse press landed on a row that was not already selected; cleared on
        /// form mouse-up. Read at the end of a drop.
        /// </summary>
        bool mouseDownStatu = false;

        /// <summary>
        /// Kept as its own List so that later changes to the document's list do not change the
        /// grid's row mapping until Restore runs again.
        /// </summary>
        private List<ItiDrawObject> _list_objects = null;

        private Dictionary<Control, string> lstTooltipString = new Dictionary<Control, string>();
        /******** 初期化　***************/
        public ItiObjectList()
        {
            InitializeComponent();
            // Applies the application's font rules to this form and its child controls after the
            // designer has built them.
            global::BelneTo.MainClasses.BelneToLib.ResetControlFont(this);
            m_strStatus = "USER_MESSAGE_OBJECTLIST";
            // The designer declares this field but never creates it, so the constructor supplies
            // an empty list.
            imageList_DragDrop = new ImageList();
            // Runs after InitializeComponent, because the designer is what assigns the tooltips
            // being recorded here.
            foreach (Control c in panel1.Controls)
            {
                lstTooltipString.Add(c, ObjectListToolTip.GetToolTip(c));
            }
        }
        /// <summary>
        /// Removes every TransparentSheet child from panel1, then sets each remaining control's
        /// tooltip again from its current value.
        /// </summary>
        public void RestoreToolTip()
        {
            int i = 0;
            for (i = 0; i < panel1.Controls.Count; i++)
            {
                if (panel1.Controls[i] is TransparentSheet)
                {
                    panel1.Controls.RemoveAt(i);
                    // Steps back after RemoveAt so the control that slid into slot i is checked
                    // too; two adjacent sheets are both removed.
                    i--;
                }
            }
            for (i = 0; i < panel1.Controls.Count; i++)
            {
                ObjectListToolTip.SetToolTip(panel1.Controls[i], ObjectListToolTip.GetToolTip(panel1.Controls[i]));
            }
        }
        private void ItiObjectList_Load(object sender, EventArgs e)
        {
            // A saved location of (0,0) counts as no saved position, so the designer's default
            // position and size are kept.
            if (BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition.Location.X != 0 || BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition.Location.Y != 0)
            {
                Location = global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition.Location;
                Size = global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition.Size;
            }
            // Fills the grid from the current document as soon as the form loads.
            Restore();
        }
        private void ItiObjectList_VisibleChanged(object sender, System.EventArgs e)
        {
            RefreshGhostVScrollBar();
            // Rereads the always-on-top setting each time the window is shown, so a changed
            // setting applies on the next show.
            if (this.Visible) this.TopMost = BelneTo.ItiRegistry.AutoValue.ShowAtTop;
            // Widens the name column by 4 pixels while visible; 243 is also the designer's width.
            if (this.Visible) col_object_name.Width = 247;
            else col_object_name.Width = 243;
        }
        public void RefreshGhostVScrollBar()
        {
            if (!dataGridView.bVScrollVisible && !ghostVScrollBar.Visible)
            {
                ghostVScrollBar.Visible = true;
                // Placed flush with the grid's right edge and 1 pixel inside its top: with the
                // grid at (0,0), width 392 and iVScrollSize.Width 17, the bar's X is 392 - 17 - 1
                // = 374 and Y is 1.
                ghostVScrollBar.Location = new Point(dataGridView.Location.X + dataGridView.Size.Width - dataGridView.iVScrollSize.Width - 1, dataGridView.Location.Y + 1);
                // Height is 2 pixels less than the grid's, so the bar sits within the grid's top
                // and bottom borders.
                ghostVScrollBar.Size = new Size(dataGridView.iVScrollSize.Width, dataGridView.Height - 2);
            }
            else if (dataGridView.bVScrollVisible && ghostVScrollBar.Visible) ghostVScrollBar.Visible = false;
        }

        public void ShowVScrollBar()
        {
            dataGridView.bVScrollVisible = false;
            ghostVScrollBar.Visible = true;
        }

        public void SetNameTypeWidth(int w)
        {
            col_object_name.Width = w;
        }
        /******** オブジェクトを再作成　***************/
        // オブジェクトリストダイアログの情報を再セットアップする
        public void Restore()
        {
            int i;

            // With no document open, the grid and buttons are left as they are.
            if (ItiApp.MainFrame.Document == null) return;

            // Set before any grid change so that SelectionChanged and CellValueChanged ignore the
            // updates below.
            IsLoading = true;

            if (_list_objects == null) _list_objects = new List<ItiDrawObject>();
            else _list_objects.Clear();
            // Starts from a copy of the document's list in its own order; the loop below then
            // edits this copy while it walks the document's list.
            _list_objects.AddRange(ItiApp.MainFrame.Document.m_listObjects);

            // ダミーオブジェクトを除外 (ラベルをグループに含んでいても個別選択のケースあり）
            foreach (ItiDrawObject objectinlist in ItiApp.MainFrame.Document.m_listObjects)
            {
                // Objects that belong to a label table are dropped, since the table has its own
                // row.
                if (objectinlist is ItiRect && ((ItiRect)objectinlist).IsInLabelTable) _list_objects.Remove(objectinlist);
                else if (objectinlist is ItiCheck && ((ItiCheck)objectinlist).IsInLabelTable) _list_objects.Remove(objectinlist);
                else if (objectinlist is ItiShape && ((ItiShape)objectinlist).IsInLabelTable) _list_objects.Remove(objectinlist);
                else if (objectinlist is ItiImage && ((ItiImage)objectinlist).IsInLabelTable) _list_objects.Remove(objectinlist);
                else if (objectinlist is ItiQRCode && ((ItiQRCode)objectinlist).IsInLabelTable) _list_objects.Remove(objectinlist);

                //グループ
                else if (objectinlist is ItiGroup)
                {
                    // A group is replaced by its members at the group's own slot: [A, G(B, C), D]
                    // becomes [A, B, C, D], so groups never get a row of their own.
                    int idx = _list_objects.IndexOf(objectinlist);
                    _list_objects.Remove(objectinlist);
                    _list_objects.InsertRange(idx, ((ItiGroup)objectinlist).m_listGroupObject);
                }
                else if (objectinlist is ItiRectSet) _list_objects.Remove(objectinlist);
                else if (objectinlist is ItiRecogRegion) _list_objects.Remove(objectinlist);
            }

            // Empty list: selection is cleared under IsLoading so the view's selection is not
            // emptied, then rows are removed and every button is disabled and unchecked.
            if (_list_objects.Count < 1)
            {
                IsLoading = true;
                for (i = 0; i < dataGridView.Rows.Count; i++) dataGridView.Rows[i].Selected = false;
                IsLoading = false;
                RefreshGhostVScrollBar();
                dataGridView.Rows.Clear();
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                chkPrintAll.Enabled = false;
                chkPrintAll.Checked = false;
                chkFixAll.Enabled = false;
                chkFixAll.Checked = false;
                chkClaryAll.Enabled = false;
                chkClaryAll.Checked = false;
                return;
            }
            //一括設定のチェックボックスの制御
            //リストが　デザイン済の状態を判定
            bool bPrintDisabled = false;        //×ラベル印刷できない
            // Starts true and is never cleared, so chkFixAll is enabled whenever the list has any
            // object.
            bool bFixDisabled = true;           //固定制御可
            // Set true once any object that takes a background setting is present, including a
            // label table holding at least one child of any kind; the result becomes
            // chkClaryAll.Enabled.
            bool bClarityDisabled = false;      //×背景での扱い

            foreach (ItiDrawObject objectinlist in _list_objects)
            {
                if (!bPrintDisabled)
                    if (objectinlist is ItiRect || objectinlist is ItiImage || objectinlist is ItiCheck || objectinlist is ItiQRCode)
                    {
                        bPrintDisabled = true;
                    }
                if (!bClarityDisabled)
                    if ((objectinlist is ItiRect || objectinlist is ItiImage || objectinlist is ItiCheck || objectinlist is ItiTableLink || objectinlist is ItiQRCode)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listRects.Count > 0)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listChecks.Count > 0)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listShapes.Count > 0)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listImages.Count > 0)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listQrcode.Count > 0)
                        || (objectinlist is ItiLabelTable && ((ItiLabelTable)objectinlist).m_listBarcode.Count > 0)
                        )
                    {
                        bClarityDisabled = true;
                    }
            }
            chkPrintAll.Enabled = bPrintDisabled;
            chkFixAll.Enabled = bFixDisabled;
            chkClaryAll.Enabled = bClarityDisabled;

            // Sets the row count before the loop so every row index used below already exists.
            dataGridView.RowCount = _list_objects.Count;

            // The spreadsheet whose column labels name the data field linked to each object.
            FpSpread ss = global::BelneTo.ItiApp.MainFrame.GetSpread();
            // Each flag stays true only while every row checked so far agrees; they decide the
            // bulk buttons' states after the loop.
            bool bALLprint = true, bALLfix = true, bALLclear = true;
            // Print value of the first object, or false when it is not an ItiRect, ItiCheck or
            // ItiImage; every printable row is compared with it.
            bool invalue = (_list_objects[0] is ItiRect || _list_objects[0] is ItiCheck || _list_objects[0] is ItiImage) ? _list_objects[0].IsPrinted : false;
            int iIndexof = -1;
            // Set true when a label-table text cell is selected in the view, so the table's row is
            // not also made the current cell below.
            bool bIsSelectedRect = false;
            foreach (ItiDrawObject objectinlist in global::BelneTo.ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (objectinlist is ItiRect && objectinlist.m_bIsSelecting && ((ItiRect)objectinlist).IsInLabelTable)
                {
                    bIsSelectedRect = true;
                    // Marks the table being edited as selected so its own row shows as selected in
                    // the grid.
                    if (global::BelneTo.ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                        global::BelneTo.ItiApp.MainFrame.ForcedEdit_LabelTable.m_bIsSelecting = true;
                    break;
                }
            }

            // Walks the list from the end so grid rows come out in reverse: with 3 objects, i = 2
            // fills row 0 and i = 0 fills row 2.
            for (i = _list_objects.Count - 1; i >= 0; i--)
            {
                iIndexof = _list_objects.Count - i - 1;

                if (_list_objects[i].m_bIsSelecting)
                {
                    dataGridView.Rows[iIndexof].Selected = true;

                    if (!bIsSelectedRect)
                    {
                        bIsSelectedRect = true;
                        // Only the first selected row met, which is the topmost in the grid,
                        // becomes the current cell.
                        dataGridView.CurrentCell = dataGridView.Rows[iIndexof].Cells[0];
                    }
                }
                else
                {
                    dataGridView.Rows[iIndexof].Selected = false;
                }

                ItiDataGridLabelBCell cell;

                cell = dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.LABEL_TYPE] as ItiDataGridLabelBCell;
                ItiDataGridLabelBCell.ITILABEL_CELL_VALUE value = new ItiDataGridLabelBCell.ITILABEL_CELL_VALUE();
                value.OBJECT_NAME = _list_objects[i].Name;
                // Cell value of the name column; FIELD_LABEL, DRAW_FONTSIZE and the images are
                // filled in further down.
                value.TYPE = ItiDrawObject.GetObjectType(_list_objects[i].GetType());

                // Every object type shows the lock toggle, and all of them feed bALLfix.
                dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.LOCK].Value = _list_objects[i].SetLockRegion;
                dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.LOCK].ToolTipText = "オブジェクトの固定ON/OFFを切り替えます。";
                bALLfix = bALLfix && _list_objects[i].SetLockRegion;


                if (_list_objects[i] is ItiRect)
                {
                    // A field name is looked up only when the spreadsheet has exactly one sheet
                    // and the object is linked to a column index above 0.
                    if (ss != null && ss.Sheets.Count == 1 && (((ItiRect)_list_objects[i]).TableFieldIndex > 0))
                    {
                        try
                        {
                            // Uses the column's Label and falls back to the text of header row 0
                            // when the label is empty.
                            value.FIELD_LABEL = ss.Sheets[0].Columns.Get(((ItiRect)_list_objects[i]).TableFieldIndex).Label;
                            if (value.FIELD_LABEL.Length < 1)
                            {
                                value.FIELD_LABEL = (string)ss.Sheets[0].ColumnHeader.Cells.Get(0, ((ItiRect)_list_objects[i]).TableFieldIndex).Value;
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.Message.ToString();
                            // On any lookup error a single letter stands for the column: index 1
                            // gives "A" and index 3 gives "C".
                            value.FIELD_LABEL = new string((char)((byte)'A' + (_list_objects[i] as ItiRect).TableFieldIndex - 1), 1);
                        }
                    }
                    else value.FIELD_LABEL = "";

                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = _list_objects[i].IsPrinted;
                    // bALLprint stays true only while each printable object's print flag equals
                    // invalue.
                    bALLprint = bALLprint && (_list_objects[i].IsPrinted == invalue);
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].ToolTipText = "オブジェクトの印刷対象ON/OFFを切り替えます。";

                    // Text, check and QR code rows always show the transparency toggle and feed
                    // bALLclear.
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = _list_objects[i].IsNoBackColor;
                    bALLclear = bALLclear && _list_objects[i].IsNoBackColor;
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].ToolTipText = "オブジェクトの背景透過ON/OFFを切り替えます。";
                }
                else if (_list_objects[i] is ItiCheck)
                {
                    if (ss != null && ss.Sheets.Count == 1 && (((ItiCheck)_list_objects[i]).TableFieldIndex > 0))
                    {
                        value.FIELD_LABEL = ss.Sheets[0].Columns.Get(((ItiCheck)_list_objects[i]).TableFieldIndex).Label;
                        if (value.FIELD_LABEL.Length < 1)
                        {
                            value.FIELD_LABEL = (string)ss.Sheets[0].ColumnHeader.Cells.Get(0, ((ItiCheck)_list_objects[i]).TableFieldIndex).Value;
                        }
                    }
                    else value.FIELD_LABEL = "";

                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = _list_objects[i].IsPrinted;
                    bALLprint = bALLprint && (_list_objects[i].IsPrinted == invalue);
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].ToolTipText = "オブジェクトの印刷対象ON/OFFを切り替えます。";

                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = _list_objects[i].IsNoBackColor;
                    bALLclear = bALLclear && _list_objects[i].IsNoBackColor;
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].ToolTipText = "オブジェクトの背景透過ON/OFFを切り替えます。";
                }
                else if (_list_objects[i] is ItiImage)
                {
                    // Images have no field link, so the field text is blank.
                    value.FIELD_LABEL = "";
                    if (_list_objects[i] is ItiImage)
                    {
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = _list_objects[i].IsPrinted;
                        bALLprint = bALLprint && (_list_objects[i].IsPrinted == invalue);
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].ToolTipText = "オブジェクトの印刷対象ON/OFFを切り替えます。";
                    }
                    else dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = null;

                    if (_list_objects[i] is ItiImage || _list_objects[i] is ItiTableLink || (_list_objects[i] is ItiLabelTable && ((ItiLabelTable)_list_objects[i]).m_listRects.Count > 0))
                    {
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = _list_objects[i].IsNoBackColor;
                        bALLclear = bALLclear && _list_objects[i].IsNoBackColor;
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].ToolTipText = "オブジェクトの背景透過ON/OFFを切り替えます。";
                    }
                    else dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = null;
                }
                else if (_list_objects[i] is ItiQRCode)
                {
                    if (ss != null && ss.Sheets.Count == 1 && (((ItiQRCode)_list_objects[i]).TableFieldIndex > 0))
                    {
                        value.FIELD_LABEL = ss.Sheets[0].Columns.Get(((ItiQRCode)_list_objects[i]).TableFieldIndex).Label;
                        if (value.FIELD_LABEL.Length < 1)
                        {
                            value.FIELD_LABEL = (string)ss.Sheets[0].ColumnHeader.Cells.Get(0, ((ItiQRCode)_list_objects[i]).TableFieldIndex).Value;
                        }
                    }
                    else value.FIELD_LABEL = "";

                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = _list_objects[i].IsPrinted;
                    bALLprint = bALLprint && (_list_objects[i].IsPrinted == invalue);
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].ToolTipText = "オブジェクトの印刷対象ON/OFFを切り替えます。";

                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = _list_objects[i].IsNoBackColor;
                    bALLclear = bALLclear && _list_objects[i].IsNoBackColor;
                    dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].ToolTipText = "オブジェクトの背景透過ON/OFFを切り替えます。";
                }
                else
                {
                    // Remaining types (shapes, tables, label tables, barcodes) get a blank field
                    // and a null print cell; the transparency cell is set only for a table or for
                    // a label table with text cells.
                    value.FIELD_LABEL = "";
                    if (_list_objects[i] is ItiImage)
                    {
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = _list_objects[i].IsPrinted;
                        bALLprint = bALLprint && (_list_objects[i].IsPrinted == invalue);
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].ToolTipText = "オブジェクトの印刷対象ON/OFFを切り替えます。";
                    }
                    else dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT].Value = null;

                    if (_list_objects[i] is ItiImage || _list_objects[i] is ItiTableLink || (_list_objects[i] is ItiLabelTable && ((ItiLabelTable)_list_objects[i]).m_listRects.Count > 0))
                    {
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = _list_objects[i].IsNoBackColor;
                        bALLclear = bALLclear && _list_objects[i].IsNoBackColor;
                        dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].ToolTipText = "オブジェクトの背景透過ON/OFFを切り替えます。";
                    }
                    else dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value = null;
                }

                if (_list_objects[i] is ItiRect)
                {
                    // A text object's mode overrides any field name with a bracketed marker; the
                    // marker text then picks the field icon below.
                    string tmode = ((ItiRect)_list_objects[i]).TextMode.ToString();
                    if (tmode == "Date") value.FIELD_LABEL = "[自動日付]";
                    else if (tmode == "Formula") value.FIELD_LABEL = "[計算式]";
                }
                // Font scale relative to 96 DPI: 1.0 at 96 DPI, about 0.67 at 144 DPI.
                value.DRAW_FONTSIZE = 96.0F / ItiApp.ScreenResolution.X;
                cell.Value = value;
                if (_list_objects[i] is ItiRect) cell.ButtonImage = ItiApp.imgResourceTypeText;
                else if (_list_objects[i] is ItiShape) cell.ButtonImage = ItiApp.imgResourceTypeShape;
                else if (_list_objects[i] is ItiCheck) cell.ButtonImage = ItiApp.imgResourceTypeCheck;
                else if (_list_objects[i] is ItiTableLink) cell.ButtonImage = ItiApp.imgResourceTypeTable;
                else if (_list_objects[i] is ItiImage) cell.ButtonImage = ItiApp.imgResourceTypeImage;
                else if (_list_objects[i] is ItiLabelTable) cell.ButtonImage = ItiApp.imgResourceTypeLabel;
                else if (_list_objects[i] is ItiQRCode) cell.ButtonImage = ItiApp.imgResourceTypeQrcode;
                else if (_list_objects[i] is ItiBarCode) cell.ButtonImage = ItiApp.imgResourceTypeBarcode;

                // Date and formula markers get their own icons; any other non-empty text means a
                // linked field.
                if (value.FIELD_LABEL == "[自動日付]") cell.FieldImage = ItiApp.imgResourceObjectTextDate;
                else if (value.FIELD_LABEL == "[計算式]") cell.FieldImage = ItiApp.imgResourceObjectTextCalc;
                else if (value.FIELD_LABEL != "") cell.FieldImage = ItiApp.imgResourceObjectTextLink;

                // Each row's three toggle cells get their icons here, on every rebuild.
                ItiDataGridButtonCell btncell1 = dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.PRINT] as ItiDataGridButtonCell;
                btncell1.ButtonImageD = global::BelneTo.ItiApp.imgResourceObjectPrint;
                ItiDataGridButtonCell btncell2 = dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.LOCK] as ItiDataGridButtonCell;
                btncell2.ButtonImageE = global::BelneTo.ItiApp.imgResourceObjectFix;
                ItiDataGridButtonCell btncell3 = dataGridView.Rows[iIndexof].Cells[(int)ITIDATAGRIDCELL.BACKGROUND] as ItiDataGridButtonCell;
                btncell3.ButtonImageE = global::BelneTo.ItiApp.imgResourceObjectTransparent;
            }

            // Reordering by button works on one row at a time: Up is enabled when the selected row
            // is not the first, Down when it is not the last.
            if (dataGridView.SelectedRows.Count > 1)
            {
                btnMoveUp.Enabled = btnMoveDown.Enabled = false;
            }
            else if (dataGridView.SelectedRows.Count == 1)
            {
                btnMoveUp.Enabled = dataGridView.SelectedRows[0].Index > 0;
                btnMoveDown.Enabled = dataGridView.SelectedRows[0].Index < dataGridView.RowCount - 1;
            }
            else
            {
                btnMoveUp.Enabled = btnMoveDown.Enabled = false;
            }
            // Selected means every printable object has printing turned off;
            // chkPrintAll_CheckedChanged reads it the same way, setting IsPrinted to the inverse
            // of Selected.
            chkPrintAll.Selected = (chkPrintAll.Enabled == true && bALLprint && invalue == false) ? true : false;
            chkFixAll.Checked = bALLfix;
            // A disabled transparency button is always shown unchecked.
            chkClaryAll.Checked = (chkClaryAll.Enabled == true) ? bALLclear : false;
            // Rechecked after the row count changes, since that can show or hide the grid's scroll
            // bar.
            RefreshGhostVScrollBar();
            IsLoading = false;
        }
        /******** チェックボックスの制御　***************/
        //表示順入替　＞＞　Undo操作可能であるため　状態はすべて保存する
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Moves the selected object one step toward the front, then rebuilds the rows so they
            // match the new order.
            global::BelneTo.ItiApp.MainFrame.Object_Order_Front(false, 1, true);
            Restore();
        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Moves one step toward the back, which is one row down in the reversed grid.
            global::BelneTo.ItiApp.MainFrame.Object_Order_Back(false, 1, true);
            Restore();
        }
        private void chkPrintAll_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the change raised when Restore sets the button state.
            if (IsLoading) return;
            IsLoading = true;
            for (int i = 0; i < _list_objects.Count; i++)
            {
                // Only text, check, image and QR code objects carry a print setting; other types
                // are left unchanged.
                if (_list_objects[i] is ItiRect || _list_objects[i] is ItiCheck || _list_objects[i] is ItiImage || _list_objects[i] is ItiQRCode)
                {
                    _list_objects[i].IsPrinted = !chkPrintAll.Selected;
                }
            }
            // Shared tail of every toggle handler: mark the document modified, then refresh the
            // toolbar, redraw the workspace and reload the property sheet.
            global::BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
            global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
            global::BelneTo.ItiApp.MainFrame.ShowProperty();
            IsLoading = false;
        }

        private void chkFixAll_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            IsLoading = true;
            for (int i = 0; i < _list_objects.Count; i++)
            {
                // A group or label table passes the lock state to its members; ItiLabelTable
                // passes it only to m_listRects, and the object itself is then set as well.
                if (_list_objects[i] is ItiGroup)
                {
                    ItiGroup Group = (ItiGroup)_list_objects[i];
                    foreach (ItiDrawObject obj in Group.m_listGroupObject)
                        obj.SetLockRegion = chkFixAll.Selected;
                }
                else if (_list_objects[i] is ItiLabelTable)
                {
                    ItiLabelTable Group = (ItiLabelTable)_list_objects[i];
                    foreach (ItiRect obj in Group.m_listRects)
                        obj.SetLockRegion = chkFixAll.Selected;

                }
                _list_objects[i].SetLockRegion = chkFixAll.Selected;
            }
            global::BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
            global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
            global::BelneTo.ItiApp.MainFrame.ShowProperty();
            IsLoading = false;

        }

        private void chkClaryAll_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            IsLoading = true;
            for (int i = 0; i < _list_objects.Count; i++)
            {
                // Sets transparency on the types that take a background setting.
                if (_list_objects[i] is ItiRect || _list_objects[i] is ItiImage || _list_objects[i] is ItiQRCode || _list_objects[i] is ItiCheck || _list_objects[i] is ItiTableLink)
                {
                    _list_objects[i].IsNoBackColor = chkClaryAll.Selected;
                }
                // A label table passes the value only to its text cells here, while a single-row
                // edit in dataGridView_CellValueChanged passes it to all six child lists.
                if (_list_objects[i] is ItiLabelTable)
                {
                    _list_objects[i].IsNoBackColor = chkClaryAll.Selected;
                    ItiLabelTable itilabel = (_list_objects[i] as ItiLabelTable);
                    foreach (ItiDrawObject obj in itilabel.m_listRects) obj.IsNoBackColor = chkClaryAll.Selected;
                }
            }
            global::BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
            global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
            global::BelneTo.ItiApp.MainFrame.ShowProperty();
            IsLoading = false;
        }
        /******** 選択/解除　***************/
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the grid is being rebuilt, so Restore's own row selection is not
            // pushed back to the view.
            if (IsLoading) return;
            IsLoading = true;

            if (ItiApp.MainFrame.View.ObjectCount > 0)
            {
                // When a rect set is selected in the view, its dialog function decides first; if
                // it returns false, the grid selection is dropped and nothing is passed on.
                if (ItiApp.MainFrame.View.SelctedObject is ItiRectSet)
                {
                    int iSelectIndex = -1;

                    if (dataGridView.SelectedRows.Count == 1)
                    {
                        iSelectIndex = dataGridView.SelectedRows[0].Index;
                    }
                    ItiRectSet Obj = (ItiRectSet)ItiApp.MainFrame.View.SelctedObject;

                    if (!ItiApp.MainFrame.View.RectSetDlgFunction(sender, Obj))
                    {
                        dataGridView.ClearSelection();
                        IsLoading = false;
                        return;
                    }

                    if (iSelectIndex != -1)
                    {
                        dataGridView.ClearSelection();
                        // Moves the selection past the set's cells: a row index of 2 in a 3 x 4
                        // set selects row 2 + 12 = 14.
                        dataGridView.Rows[iSelectIndex + Obj.m_nNumRows * Obj.m_nNumColumns].Selected = true;
                    }
                }
            }
            //リストから選択する場合 編集モードの選択を解除
            if (global::BelneTo.ItiApp.MainFrame.ForcedEdit_LabelTable != null &&
                global::BelneTo.ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                // Choosing from the list ends label-table editing and puts the view back into
                // select mode.
                global::BelneTo.ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                global::BelneTo.ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
            }
            //選択済を解除
            global::BelneTo.ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);

            //リストから選択する場合　ワークスペース上で選択
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                // Row to list index via the reversed mapping: with 5 objects, row 0 is
                // _list_objects[4].
                int m = _list_objects.Count - row.Index - 1;
                global::BelneTo.ItiApp.MainFrame.View.SelctedObjectAll.Add(_list_objects[m]);
                _list_objects[m].SetSelection = true;
            }

            // Redraws the workspace and refreshes the property sheet and toolbar for the new
            // selection.
            global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
            global::BelneTo.ItiApp.MainFrame.ShowProperty();
            global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            IsLoading = false;
        }
        /******** 印刷/固定/背景透過のON/OFF　***************/
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Values written by Restore arrive here too; the guard keeps them from being treated
            // as user edits.
            if (IsLoading) return;
            if (_list_objects == null || _list_objects.Count < 1) return;

            // Same reversed mapping as in Restore: row 0 is the last object in the list.
            int inind = _list_objects.Count - e.RowIndex - 1;

            if (e.ColumnIndex == (int)ITIDATAGRIDCELL.BACKGROUND)
            {
                // A null background cell counts as false.
                bool bValue = (dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value != null && (bool)dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.BACKGROUND].Value == true) ? true : false;
                // Transparency is applied only to types that take a background setting.
                if (_list_objects[inind] is ItiRect || _list_objects[inind] is ItiCheck || _list_objects[inind] is ItiQRCode || _list_objects[inind] is ItiImage || _list_objects[inind] is ItiTableLink)
                {
                    _list_objects[inind].IsNoBackColor = bValue;
                }
                // A label table passes the value to every kind of child it holds, not just its
                // text cells.
                if (_list_objects[inind] is ItiLabelTable)
                {
                    _list_objects[inind].IsNoBackColor = bValue;
                    ItiLabelTable itilabel = (_list_objects[inind] as ItiLabelTable);
                    foreach (ItiDrawObject obj in itilabel.m_listRects)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                    foreach (ItiDrawObject obj in itilabel.m_listChecks)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                    foreach (ItiDrawObject obj in itilabel.m_listShapes)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                    foreach (ItiDrawObject obj in itilabel.m_listImages)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                    foreach (ItiDrawObject obj in itilabel.m_listQrcode)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                    foreach (ItiDrawObject obj in itilabel.m_listBarcode)
                    {
                        obj.IsNoBackColor = bValue;
                    }
                }

            }
            else if (e.ColumnIndex == (int)ITIDATAGRIDCELL.LOCK)
            {
                // A group or label table passes the new lock state to its members, or to its text
                // cells, before the object itself is set.
                if (_list_objects[inind] is ItiGroup)
                {
                    ItiGroup group = (ItiGroup)_list_objects[inind];
                    foreach (ItiDrawObject obj in group.m_listGroupObject)
                    {
                        obj.SetLockRegion = (bool)dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.LOCK].Value;
                    }
                }
                else if (_list_objects[inind] is ItiLabelTable)
                {
                    ItiLabelTable itilabel = (_list_objects[inind] as ItiLabelTable);
                    foreach (ItiDrawObject obj in itilabel.m_listRects)
                    {
                        obj.SetLockRegion = (bool)dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.LOCK].Value;
                    }
                }
                _list_objects[inind].SetLockRegion = (bool)dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.LOCK].Value;
            }
            else if (e.ColumnIndex == (int)ITIDATAGRIDCELL.PRINT)
            {
                // Print changes are applied only to text, check, image and QR code objects.
                if (_list_objects[inind] is ItiRect || _list_objects[inind] is ItiCheck || _list_objects[inind] is ItiImage || _list_objects[inind] is ItiQRCode)
                {
                    _list_objects[inind].IsPrinted = (bool)dataGridView.Rows[e.RowIndex].Cells[(int)ITIDATAGRIDCELL.PRINT].Value;
                }
            }
            // Unlike the bulk handlers, this one does not set IsLoading, so edits raised by these
            // refresh calls are not blocked here.
            global::BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
            global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
            global::BelneTo.ItiApp.MainFrame.ShowProperty();
        }
        /// <summary>
        ///  リサイズ
        /// </summary>
        public void dataGridView_Resize(object sender, EventArgs e)
        {
            RefreshGhostVScrollBar();
        }

        /// <summary>
        /// フォーカス状態をドキュメントへ通知
        /// </summary>
        private void dataGridView_Enter(object sender, EventArgs e)
        {
            // Tells the document when the list has keyboard focus; dataGridView_Leave clears the
            // flag.
            if (global::BelneTo.ItiApp.MainFrame.Document != null) global::BelneTo.ItiApp.MainFrame.Document.m_bObjListFocused = true;
        }

        private void dataGridView_Leave(object sender, EventArgs e)
        {
            if (global::BelneTo.ItiApp.MainFrame.Document != null) global::BelneTo.ItiApp.MainFrame.Document.m_bObjListFocused = false;
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Saves position and size on every close attempt, then always cancels, so the form is
            // only hidden and never destroyed here.
            global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition = new Rectangle(Location, Size);

            global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogShowed = 0;
            e.Cancel = true;

            // For a close not started by the user, or while a file is closing, the visible flag is
            // written back as 1 so the list can come back next time.
            if (e.CloseReason != CloseReason.UserClosing || global::BelneTo.ItiApp.MainFrame.isFileClosing)
            {
                if (this.Visible) global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogShowed = 1;
            }
            else global::BelneTo.ItiApp.MainFrame.ShowObjectListDialog();
        }
        /// <summary>
        /// The list window opens without taking focus from the main window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Arrow keys go to the main frame and are marked as handled, so the grid's own
            // selection does not move.
            if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)
            {
                global::BelneTo.ItiApp.MainFrame.force_ProcessCmdKey(ref msg, keyData);
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }
        #region <Drag&Drop>

        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Start of a new press; a later move flags it as a drag.
            bIsMultiSelectByDrag = false;

            // Records where the press started and on which row, for the grid's drag handling and
            // for the drop.
            dataGridView.cellFirstPosY = e.Y;

            DataGridView.HitTestInfo hit = this.dataGridView.HitTest(e.X, e.Y);

            int idx = hit.RowIndex;

            dataGridView.mouseDownRow = idx;

            // A press outside any row leaves mouseDownStatu as it was.
            if (idx < 0)
                return;


            // Remembers whether the press hit a row that was not yet selected;
            // dataGridView_DragDrop reads it at the end of a drop.
            if (dataGridView.Rows[idx].Selected)
            {
                mouseDownStatu = false;
            }
            else
                mouseDownStatu = true;



        }

        /// <summary>
        /// Releasing or leaving the form ends any press or drag that was tracked.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDownStatu = false;
            base.OnMouseUp(e);
            dragObjectIndex = -1;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            dragObjectIndex = -1;
        }

        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if (bIsMultiSelectByDrag == false)
            {
                bIsMultiSelectByDrag = true;
            }
            // Shows a hand cursor on the main frame's object-list panel while the grid reports a
            // drag in progress.
            if (dataGridView.dragStatusFlag)
            {
                global::BelneTo.ItiApp.MainFrame.m_prpObjListCollapsePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            // Clears the re-entry guard on every mouse move over the grid.
            IsLoading = false;
        }

        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            bIsMultiSelectByDrag = false;
            dragObjectIndex = -1;
        }
        /// <summary>
        /// A release on a cell also ends the drag state.
        /// </summary>
        private void dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            bIsMultiSelectByDrag = false;
            dragObjectIndex = -1;
        }
        public void dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Moves the selected rows to the drop row by stepping each object through the stacking
        /// order, one undo record covering the whole move.
        /// </summary>
        private void dataGridView_DragDrop(object sender, DragEventArgs e)
        {
            Point p = dataGridView.PointToClient(new Point(e.X, e.Y));

            // The drop row comes from the grid's own tracking; a drop with no target, or onto the
            // row where the drag began, does nothing.
            int dest_idx = dataGridView.drop_target_index;
            int i;

            if (dest_idx < 0)
                return;

            if (dest_idx == dataGridView.mouseDownRow)
                return;



            bIsMultiSelectByDrag = false;

            DataGridView.HitTestInfo hit = this.dataGridView.HitTest(p.X, p.Y);

            dragObjectIndex = dataGridView.mouseDownRow;
            int rowHeight = dataGridView.Rows[dragObjectIndex].Height;

            if (dest_idx == -1 && p.Y > hit.RowY + (rowHeight / 2))
                dest_idx = dataGridView.RowCount;

            if (dest_idx == dragObjectIndex || dest_idx == -1)
                return;


            // One undo record is taken before any object moves, so the whole drop can be undone in
            // one step.
            BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            string downString = "";

            System.Collections.ArrayList downStringList = new System.Collections.ArrayList();
            int selectedRowCount = 0;

            // The grid's selected-row table: a 0 entry ends the list and -1 is read as row 0, and
            // at most 2000 entries are scanned.
            for (i = 0; i < 2000; i++)
            {
                if (dataGridView.m_selectedRowsIndexs[i] == 0)
                {
                    break;
                }

                selectedRowCount++;

                int index = i;
                // When up_down_Status is 100 the table is read back to front, using
                // m_selectedCount.
                if (dataGridView.up_down_Status == 100)
                    index = dataGridView.m_selectedCount - i - 1;

                int index2 = dataGridView.m_selectedRowsIndexs[index];

                if (index2 == -1)
                    index2 = 0;
                int m = _list_objects.Count - index2 - 1;
                ItiDrawObject item = _list_objects[m];
                // For a selected group member, the Index of every member of its group is recorded
                // once per group.
                if (item.m_bIsGroupMember && item.m_itiGroupParent != null)
                {
                    bool saved = false;
                    if (downStringList != null && downStringList.Count > 0)
                    {
                        foreach (int[] values in downStringList)
                        {
                            for (int j = 0; j < values.Length; j++)
                            {
                                if (values[j] == item.Index)
                                {
                                    saved = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (saved)
                        continue;

                    ItiGroup itigroup = item.m_itiGroupParent as ItiGroup;
                    if (itigroup != null)
                    {
                        int k = 0;
                        int[] values = new int[itigroup.m_listGroupObject.Count];

                        foreach (ItiDrawObject obj in itigroup.m_listGroupObject)
                        {
                            values[k] = obj.Index;
                            k++;
                        }
                        downStringList.Add(values);
                    }
                }
            }
            // Builds a marker string from the groups whose members are all selected: members at
            // rows 3 and 4 give "[,3,4,", where "[," marks the row that stands for the group. A
            // group with any member unselected adds nothing.
            if (downStringList != null && downStringList.Count > 0)
            {
                foreach (int[] values in downStringList)
                {
                    string downString2 = "";
                    for (int j = 0; j < values.Length; j++)
                    {
                        bool flag = false;
                        for (int k = 0; k < selectedRowCount; k++)
                        {
                            if (dataGridView.m_selectedRowsIndexs[k] == 0)
                            {
                                break;
                            }

                            int index = k;

                            int index2 = dataGridView.m_selectedRowsIndexs[index];
                            if (index2 == -1)
                                index2 = 0;
                            int m = _list_objects.Count - index2 - 1;
                            ItiDrawObject item = _list_objects[m];
                            if (item.Index == values[j])
                            {
                                if (j == 0)
                                {
                                    downString2 += "[," + index2 + ",";
                                }
                                else
                                {
                                    downString2 += index2 + ",";
                                }
                                flag = true;
                                break;
                            }
                            else
                                flag = false;
                        }
                        if (!flag)
                        {
                            downString2 = "";
                            break;
                        }
                    }
                    downString += downString2;
                }
            }
            int saveTopSelect = 0;
            int topValue = 0;
            int saveBottomSelect = 0;
            int bottomValue = 0;
            // Splits the selection at the first entry whose row is at or below the drop row:
            // entries before it are moved down, entries from it on are moved up.
            for (int j = 0; j < selectedRowCount; j++)
            {
                if (dataGridView.m_selectedRowsIndexs[j] == 0)
                {
                    break;
                }

                int index2 = dataGridView.m_selectedRowsIndexs[j];


                if (index2 == -1)
                    index2 = 0;

                if (index2 >= dest_idx)
                {
                    saveTopSelect = j;
                    saveBottomSelect = j;
                    bottomValue = selectedRowCount;

                    break;
                }
            }
            // When no entry reaches the drop row, every selected row is moved down.
            if (saveTopSelect == 0 && bottomValue == 0)
            {
                saveTopSelect = selectedRowCount;
            }
            bool task_second = false;
            // Works from the entry nearest the drop row upward, so rows already moved do not shift
            // the ones still waiting.
            for (int j = saveTopSelect - 1; j >= topValue; j--)
            {
                if (dataGridView.m_selectedRowsIndexs[j] == 0)
                {
                    break;
                }

                int index2 = dataGridView.m_selectedRowsIndexs[j];
                if (index2 == -1)
                    index2 = 0;
                bool isScoreBackOK = false;
                if (downString != "")
                {
                    // A group's first row moves with isScoreBackOK set, and the group's other rows
                    // are skipped.
                    if (downString.IndexOf("[," + index2 + ",") > -1)
                    {
                        isScoreBackOK = true;
                    }
                    else if (downString.IndexOf("," + index2 + ",") > -1)
                    {
                        continue;
                    }
                }



                // Only the row being moved is selected, because the order calls act on the view's
                // selection.
                global::BelneTo.ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);

                int m = _list_objects.Count - index2 - 1;
                global::BelneTo.ItiApp.MainFrame.View.SelctedObjectAll.Add(_list_objects[m]);
                _list_objects[m].SetSelection = true;

                // Steps needed to reach the drop point, less one slot for each row already moved:
                // one row dragged from 1 to a drop row of 4 with no rows below the drop takes 4 -
                // 0 - 1 - 0 = 3 steps.
                for (i = 0; i < dest_idx - (saveTopSelect == selectedRowCount ? 0 : 1) - index2 - (saveTopSelect - j - 1); )
                {
                    // A returned count of 0 still counts as one step so the loop ends; any other
                    // count advances by that many and records that something moved.
                    int DoCount = global::BelneTo.ItiApp.MainFrame.Object_Order_Back(isScoreBackOK, 1, false);

                    if (DoCount == 0)
                        DoCount = DoCount + 1;
                    else
                        task_second = true;

                    i += DoCount;
                }
            }

            // Rows below the drop point move toward the front, which is up in the reversed grid.
            for (int j = saveBottomSelect; j < bottomValue; j++)
            {
                if (dataGridView.m_selectedRowsIndexs[j] == 0)
                {
                    break;
                }

                int index = j;

                int index2 = dataGridView.m_selectedRowsIndexs[index];
                if (index2 == -1)
                    index2 = 0;

                bool isScoreOK = false;
                if (downString != "")
                {
                    if (downString.IndexOf("[," + index2 + ",") > -1)
                    {
                        isScoreOK = true;
                    }
                    else if (downString.IndexOf("," + index2 + ",") > -1)
                    {
                        continue;
                    }
                }

                global::BelneTo.ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);


                int m = _list_objects.Count - index2 - 1;
                global::BelneTo.ItiApp.MainFrame.View.SelctedObjectAll.Add(_list_objects[m]);
                _list_objects[m].SetSelection = true;


                // Steps needed to move up to the drop point: one row dragged from 6 to 2 takes 6 -
                // 2 - 0 = 4 steps; each further row needs one fewer.
                for (i = 0; i < index2 - dest_idx - (j - saveBottomSelect); )
                {
                    int DoCount = global::BelneTo.ItiApp.MainFrame.Object_Order_Front(isScoreOK, 1, false);

                    if (DoCount == 0)
                        DoCount = DoCount + 1;
                    else
                        task_second = true;

                    i += DoCount;
                }


            }


            // When anything moved, the objects at the dragged rows' recorded indices in
            // _list_objects are selected again and the document is marked modified and redrawn.
            if (task_second)
            {
                global::BelneTo.ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);

                for (i = 0; i < selectedRowCount; i++)
                {
                    int index = i;
                    int index2 = dataGridView.m_selectedRowsIndexs[index];
                    if (index2 == -1)
                        index2 = 0;
                    int m = _list_objects.Count - index2 - 1;
                    global::BelneTo.ItiApp.MainFrame.View.SelctedObjectAll.Add(_list_objects[m]);
                    _list_objects[m].SetSelection = true;
                }


                global::BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
                global::BelneTo.ItiApp.MainFrame.UpdateToolStrip();
                global::BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
                global::BelneTo.ItiApp.MainFrame.ShowProperty();

            }

            // A press on a row that was not already selected, once the grid's drag flag is off,
            // refreshes the selected items.
            if (mouseDownStatu && dataGridView.dragStatusFlag == false)
            {
                refreshSelectItems();
            }
            dragObjectIndex = -1;
        }
        /// <summary>
        /// Row where a drag began; -1 when no drag is active.
        /// </summary>
        int dragObjectIndex = -1;

        #endregion

        /// <summary>
        /// Opens the ordering dialog and applies the chosen order only when it closes with OK.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            BelneTo.PropSheet.Commons.ItiObjectListOrder order = new BelneTo.PropSheet.Commons.ItiObjectListOrder();
            DialogResult result = order.ShowDialog(ItiApp.MainFrame);
            if (result != DialogResult.OK)
                return;
            int orderRes = order.select_order;
            ItiApp.MainFrame.Object_Order_Index(orderRes);
        }

        private void dataGridView_DragOver(object sender, DragEventArgs e)
        {
            // Runs only when the grid has raised dragOverFlag, and clears it, so rows are rebuilt
            // at most once per raise.
            if (dataGridView.dragOverFlag)
            {
                dataGridView.dragOverFlag = false;

                int rowHeight = dataGridView.Rows[dataGridView.RowCount - 1].Height;


                Point p = dataGridView.PointToClient(new Point(e.X, e.Y));

                DataGridView.HitTestInfo hit = this.dataGridView.HitTest(p.X, p.Y);
                // When the pointer is between rows, tries one row height lower and then one
                // higher.
                if (hit.RowIndex == -1)
                    hit = this.dataGridView.HitTest(p.X, p.Y + rowHeight);
                if (hit.RowIndex == -1)
                    hit = this.dataGridView.HitTest(p.X, p.Y - rowHeight);



                // Rebuilds the rows to match the document during the drag.
                Restore();
            }
        }
        private void ItiObjectList_Move(object sender, EventArgs e)
        {
            // Skips saving the position until DialogValidated is true.
            if (!DialogValidated) return;
            global::BelneTo.ItiRegistry.AutoValue.ObjectListDialogPosition = new Rectangle(Location, Size);
        }

        private void pnObjList_Resize(object sender, EventArgs e)
        {

        }
    }
}
