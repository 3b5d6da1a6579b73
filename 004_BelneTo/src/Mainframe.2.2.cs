using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Resources;
using System.Media;
using System.Xml.Linq;
using Microsoft.Win32;

using FarPoint.Win.Spread.UndoRedo;

using File = System.IO.File;
using Itipro.extension;
using QRCoder;
using Jalrelin.resources;
using Itipro.dialogs;
using BelneTo.Objects;
using Resources = BelneTo.Properties.Resources;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region General Events
        public bool NotRefreshProperty { get; set; }
        #endregion //General Environment Events

        #region Tableboard Events
        /// <summary>
        /// Private methods
        /// </summary>
        #region Event Objects of Middle Panel
        private bool IsLinkedImgObjectExists()
        {
            foreach (ItiDrawObject Obj in Document.m_listObjects)
            {
                if (Obj is ItiImage && ((ItiImage)Obj).IsLink == true)
                {
                    return true;
                }
                else if (Obj is ItiGroup)
                {
                    foreach (ItiDrawObject obj in ((ItiGroup)Obj).m_listGroupObject)
                        if (obj is ItiImage && ((ItiImage)obj).IsLink == true)
                        {
                            return true;
                        }
                }
            }
            return false;
        }
        #endregion
        #region Event Objects of Table Toolbox
        private void toolStripTableNew_Click(Object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            if (Document != null && Document.m_itiTable != null)
            {
                BelneTo.PropSheet.TableView.ItiNewTableDlg NewTable = new BelneTo.PropSheet.TableView.ItiNewTableDlg();
                if (NewTable.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                {
                    return;
                }
                Int32 nColumns = Convert.ToInt32(NewTable.numericUpDownNColumns.Value);
                Int32 nRows = Convert.ToInt32(NewTable.numericUpDownNRows.Value);
                bool ExistLblTableObj = isTableOrLabelObjectExist(false) != null;
                if (ExistLblTableObj && ItiApp.MainFrame.Document.m_itiTable.m_sheet != null
                    && nColumns < ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1)
                {
                    MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName,
                        MessageBoxButtons.OK);
                    nColumns = ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1;
                }
                isTableOrLabelObjectExist(false);
                SpreadForPrint.Sheets.Clear();
                if (SpreadMain.Sheets.Count > 0)
                {
                    SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
                }
                if (!Document.m_itiTable.NewTable(nColumns, nRows))
                {
                    try
                    {
                        if (SpreadMain.Sheets.Count > 0)
                        {
                            SpreadMain.Sheets[0].RemoveRows(0, SpreadMain.Sheets[0].Rows.Count);
                        }
                    }
                    catch (System.Exception er1)
                    {
                        ItiApp.WriteBJYLogFile(er1.ToString());
                    }
                    SpreadMain.ResetControl();
                    if (SpreadForPrint.Sheets.Count > 0)
                    {
                        SpreadMain.Sheets.Add(SpreadForPrint.ActiveSheet.Clone());
                        SpreadMain.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
                        SpreadMain.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                        SpreadMain.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                        SpreadMain.Visible = true;
                    }
                    try
                    {
                        if (SpreadForPrint.Sheets.Count > 0)
                        {
                            SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
                        }
                    }
                    catch (System.Exception er1)
                    {
                        ItiApp.WriteBJYLogFile(er1.ToString());
                    }
                    SpreadForPrint.Sheets.Clear();
                    GC.Collect();
                    return;
                }
                try
                {
                    if (SpreadForPrint.Sheets.Count > 0)
                    {
                        SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
                    }
                }
                catch (System.Exception er1)
                {
                    ItiApp.WriteBJYLogFile(er1.ToString());
                }
                ToolTableZoom.cmbBox.SelectedIndex = 3;
                SpreadForPrint.Sheets.Clear();
                GC.Collect();
                RefreshObjects(false); 
            }
            Document.m_itiTable.m_bTableDataLinked = false;
            Document.m_itiTable.m_szTableDataLinkPath = "";
            Document.m_itiTable.m_nTableDataLinkSheet = -1;
            ShowStartUpDlg(false);
            if (Document.BackgroundImage != null)
            {
                // modify flag
                ItiApp.MainFrame._iti6document.IsModified = true;
            }
            UpdateToolStrip();
            ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            ToolTableZoom.cmbBox.Select(0, 0);
           }

        private void toolStripTableOpen_Click(Object sender, EventArgs e)
        {
            bool bIsTableChanged = false; 
            int nColumChanged = 0;
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            ItiApp.IsTableRefresh = false;
            if (Document!= null && Document.m_itiTable != null)
            {
                OpenFileDialog saveFileDialog1 = new OpenFileDialog();
                string selectedFile = ItiRegistry.AutoValue.PreviousTablePath;
                saveFileDialog1.InitialDirectory = selectedFile.Substring(0, selectedFile.LastIndexOf("\\") + 1);

                saveFileDialog1.Title = "表データの読み込み";
                saveFileDialog1.Filter = Resources.FilterTableFile;
                saveFileDialog1.FilterIndex = 5;

                if (saveFileDialog1.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                {
                    return;
                }

                // Backup Table-Link
                bool bkbTableDataLinked = Document.m_itiTable.m_bTableDataLinked;
                string bkszTableDataLinkPath = Document.m_itiTable.m_szTableDataLinkPath;
                int bknTableDataLinkSheet = Document.m_itiTable.m_nTableDataLinkSheet;
                // Reset Table Link
                Document.m_itiTable.m_bTableDataLinked = false;
                Document.m_itiTable.m_szTableDataLinkPath = "";
                Document.m_itiTable.m_nTableDataLinkSheet = -1;

                while (true)
                {
                    if (isTableOrLabelObjectExist(false) == null)
                        break;
                    int ncolmount = Document.m_itiTable.m_sheet.ColumnCount;
                    int TempcolmountT = -1;

                    ItiApp.IsTempSpread = true;
                    TempcolmountT = Document.m_itiTable.GetTempColumnCount(saveFileDialog1.FileName);
                    ItiApp.IsTempSpread = false;
                    if (TempcolmountT == -1 || TempcolmountT == -2)
                    {
                        if (TempcolmountT == -2)
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                        }
                        ItiApp.IsTempSheetIndex = -1;

                        // restore
                        Document.m_itiTable.m_bTableDataLinked = bkbTableDataLinked;
                        Document.m_itiTable.m_szTableDataLinkPath = bkszTableDataLinkPath;
                        Document.m_itiTable.m_nTableDataLinkSheet = bknTableDataLinkSheet; 
                        return;
                    }

                    if (TempcolmountT == -1 || TempcolmountT >= ncolmount)
                    {
                        break;
                    }
                    else
                    {
                        bIsTableChanged = true;
                        nColumChanged = ncolmount - TempcolmountT;
                        break;
                    }
                }
                if (bIsTableChanged)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.ConfirmAddColumn, 
                        Application.ProductName, MessageBoxButtons.OK);
                }

                SpreadForPrint.Sheets.Clear();
                if (SpreadMain.Sheets.Count > 0)
                {
                    SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
                }
                string path = saveFileDialog1.FileName;
                if (!Document.m_itiTable.OpenTable(path, false))
                {
                    if (SpreadMain.Sheets.Count > 0)
                    {
                        Document.m_itiTable.m_sheet = SpreadMain.Sheets[0];
                    }

                    SpreadForPrint.Sheets.Clear();

                    // restore
                    Document.m_itiTable.m_bTableDataLinked = bkbTableDataLinked;
                    Document.m_itiTable.m_szTableDataLinkPath = bkszTableDataLinkPath;
                    Document.m_itiTable.m_nTableDataLinkSheet = bknTableDataLinkSheet; 
                }
                else
                {
                    if (bIsTableChanged)
                    {
                        if (Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                        {
                            Document.m_itiTable.SetHeader(false);
                            int pColum = Document.m_itiTable.SheetView.Columns.Count;
                            Document.m_itiTable.SheetView.AddColumns(pColum, nColumChanged);
                            CustomCellType cell = new CustomCellType();
                            cell.FormatString = "N";  //show 99,999.00
                            for (int i = pColum; i < pColum + nColumChanged; i++)
                            {
                                for (int r = 0; r < Document.m_itiTable.SheetView.Rows.Count; r++)
                                {
                                    Document.m_itiTable.SheetView.Cells[r, i].CellType = cell;
                                }
                            }
                            Document.m_itiTable.SetHeader(true);
                        }
                        else
                        {
                            int pColum = Document.m_itiTable.SheetView.Columns.Count;
                            Document.m_itiTable.SheetView.AddColumns(pColum, nColumChanged);

                            CustomCellType cell = new CustomCellType();
                            cell.FormatString = "N";  //show 99,999.00
                            for (int i = pColum; i < pColum + nColumChanged; i++)
                            {
                                for (int r = 0; r < Document.m_itiTable.SheetView.Rows.Count; r++)
                                {
                                    Document.m_itiTable.SheetView.Cells[r, i].CellType = cell;
                                }
                            }
                        }

                    }
                    RefreshObjects(false);
                }
                if (SpreadMain.ActiveSheet == null)
                {
                    return;
                }
                ToolTableZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
                ToolTableTrackerBar.BarControl.Value = Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100);

                SpreadForPrint.TabStop = false;
                SpreadMain.TabStop = false;
                ItiRegistry.AutoValue.PreviousTablePath = path;
            }
            if (Document.BackgroundImage != null)
            {
                // modify flag
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
            ShowStartUpDlg(false);
            ShowTablePane();

            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
        }

        private void toolStripTableSave_Click(Object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            if (Document != null && Document.m_itiTable != null)
            {
                if (!Document.m_itiTable.SaveTable())
                {
                    MessageBox.Show(Resources.FailureSaveTable, Application.ProductName);
                    return;
                }
            }
            UpdateToolStrip();
        }
        private void toolStripTableLink_Click(Object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            ItiApp.IsTableRefresh = false;
            BelneTo.PropSheet.Commons.InputTablePath inputTable
                = new BelneTo.PropSheet.Commons.InputTablePath();
            inputTable.SetFilePath(_iti6document.m_strFileName);
            inputTable.SetTableLinkPath(Document.m_itiTable.m_szTableDataLinkPath);
            
            inputTable.ShowDialog();
            if (inputTable.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // Backup Table-Link
            bool bkbTableDataLinked = Document.m_itiTable.m_bTableDataLinked;
            string bkszTableDataLinkPath = Document.m_itiTable.m_szTableDataLinkPath;
            int bknTableDataLinkSheet = Document.m_itiTable.m_nTableDataLinkSheet;
            // Reset Table Link
            Document.m_itiTable.m_bTableDataLinked = true;
            Document.m_itiTable.m_nTableDataLinkSheet = -1;
            Document.m_itiTable.m_szTableDataLinkPath = inputTable.GetTableLinkPath();
            
            if (!doTableRefresh(false))
            {
                // restore Table-Link
                Document.m_itiTable.m_bTableDataLinked = bkbTableDataLinked;
                Document.m_itiTable.m_nTableDataLinkSheet = bknTableDataLinkSheet;
                Document.m_itiTable.m_szTableDataLinkPath = bkszTableDataLinkPath;
            }
        }
        private void toolStripTableRefresh_Click(Object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            doTableRefresh(true);
        }
        private void toolStripTableSize_Click(Object sender, EventArgs e)
        {
            if (Document != null && Document.m_itiTable != null &&
                Document.m_itiTable.m_sheet != null)
            {
                Document.m_itiTable.ReSizeColumns();
            }
        }
        private void toolStripTableAutoSize_Click(Object sender, EventArgs e)
        {
            if (SpreadMain.Sheets.Count < 1 )
            {
                return;
            }
            if (Document != null && Document.m_itiTable != null &&
                Document.m_itiTable.m_sheet != null)
            {
                ItiUnRedoInstance uri = new ItiUnRedoInstance();
                uri.ActionName = Resources.ContextMenuChangeCellSizes;
                uri.Action = ItiUnRedoAction.ChangeCellSizes;
                uri.Range = new FarPoint.Win.Spread.Model.CellRange(0, 0, SpreadMain.ActiveSheet.RowCount, SpreadMain.ActiveSheet.ColumnCount);
                uri.Changes = new List<int>();
                //all item. because in action undo restore all rowheight or colwidth
                for (int i = 0; i < SpreadMain.ActiveSheet.RowCount; i++)
                {
                    uri.Changes.Add(SpreadMain.ActiveSheet.GetRowHeight(i));
                }

                for (int i = 0; i < SpreadMain.ActiveSheet.ColumnCount; i++)
                {
                    uri.Changes.Add(SpreadMain.ActiveSheet.GetColumnWidth(i));
                }
                Document.m_itiTable.AddAction(uri);
                Document.m_itiTable.AutoSize(false);
            }
        }

        #endregion
        #region Table ZoomPanel events
        private void toolStripComboBoxTableZoom_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (Document != null && Document.m_itiTable != null && 
                ToolTableZoom.cmbBox.Text.Replace("%", "")!="" && SpreadMain.Sheets.Count == 1)
            {
                ItiTableView.m_nIdxZoomTable = ToolTableZoom.cmbBox.SelectedIndex;
                ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nlistZoomTable.Length - 1, ItiTableView.m_nIdxZoomTable));
                float value = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
                SpreadMain.ActiveSheet.ZoomFactor = value / 100;
                Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;
                ToolTableZoom.cmbBox.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable].ToString() + "%";
                ToolTableTrackerBar.BarControl.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];
                if (Document.BackgroundImage != null)
                {
                    // modify flag
                    ItiApp.MainFrame._iti6document.IsModified = true;
                }

                UpdateToolStrip();
            }
        }
        private void toolStripComboBoxTableZoom_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                ToolTableZoom.cmbBox.Text = ToolTableZoom.cmbBox.Text.Replace("%", "");
                float fvalue;
                bool bTryParse = float.TryParse(ToolTableZoom.cmbBox.Text, out fvalue);
                if (!bTryParse)
                {
                    ToolTableZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
                    ToolTableTrackerBar.BarControl.Value = Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100);
                    return; 
                }
                float fMin = ItiTableView.m_nlistZoomTable[0];
                float fMax = ItiTableView.m_nlistZoomTable[ItiTableView.m_nlistZoomTable.Length - 1];
                fvalue = Math.Min(fMax, Math.Max(fMin, fvalue));
                ToolTableZoom.cmbBox.Text = Convert.ToString((int)fvalue) + "%";
                ToolTableTrackerBar.BarControl.Value = (int)fvalue;
                SpreadMain.ActiveSheet.ZoomFactor = fvalue / 100;
                Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;
                if (Document.BackgroundImage != null)
                {
                    // modify flag
                    ItiApp.MainFrame._iti6document.IsModified = true;
                }

                UpdateToolStrip();
            }
        }

        private void toolStripComboBoxTableZoom_GotFocus (object sender, System.EventArgs e)
        {
            bIsPropertyPanelFocused = true;
            bIsTablePanelFocused = true;
        }
        private void toolStripComboBoxTableZoom_LostFocus(object sender, System.EventArgs e)
        {
            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
        }
        private void ToolTableTrackerBar_ValueChanged()
        {
            if (IsLoading)
            {
                Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Enter));
                IsLoading = false;
            }

            if (SpreadMain.ActiveSheet == null)
            {
                return;
            }

            float fMin = ItiTableView.m_nlistZoomTable[0];
            float fMax = ItiTableView.m_nlistZoomTable[ItiTableView.m_nlistZoomTable.Length - 1];
            float fvalue = Math.Min(fMax, Math.Max(fMin, Convert.ToSingle(ToolTableTrackerBar.BarControl.Value)));
            ToolTableZoom.cmbBox.Text = Convert.ToString((int)fvalue) + "%";
            SpreadMain.ActiveSheet.ZoomFactor = fvalue / 100;
            Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;

            if (Document.BackgroundImage != null)
            {
                // modify flag
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
        }
        private void ToolTableZoomOut_Click(object sender, System.EventArgs e)
        {
            ToolTableZoomInOut(-10);
        }
        private void ToolTableZoomIn_Click(object sender, System.EventArgs e)
        {
            ToolTableZoomInOut(10);
        }
        private void ToolTableZoomInOut(int zoomPercent)
        {
            ToolTableTrackerBar.BarControl.InValue = ToolTableTrackerBar.BarControl.Value + zoomPercent;
        }

        #endregion
        #endregion
        #region sub events
        private void timerDrop_Tick(System.Object sender, EventArgs ef)
        {
            timerDrop.Enabled = false;
            bDragDropProcessed = false;
            bDragDrop1clickEffect = false;
            MainFrame_DragDrop(sender, ee);
            if (bDragDropProcessed)
            {
                ee = null;
                return;
            }
            Point pointParent = Workspace.PointToClient(new Point(ee.X, ee.Y));
            if (ee != null)
            {
                string rowColText = "";
                try
                {
                    rowColText = ee.Data.GetData(DataFormats.Text).ToString();
                }
                catch(System.Exception err)
                {
                    if (err is System.NullReferenceException)
                        return;
                }
                int index = rowColText.IndexOf("_");
                string r = rowColText.Substring(0, index);
                string c = rowColText.Substring(index + 1);
                if (Document.BackgroundImage == null)
                {
                    return;
                }
                int nActRowIdx = nActiveRowIdx;
                int nEndRowIdx = 0;
                try
                {
                    nEndRowIdx = int.Parse(c);
                }
                catch(Exception )
                {
                }
                fileDrag = false;
                bClicked = true;
                deltaX = 0;
                deltaY = 0;
                toolStripBackgroundItemClickedMethod(sender, 0);
                View.On_LButtonDown(Workspace, new MouseEventArgs(MouseButtons.Left, 1,
                                            pointParent.X, pointParent.Y, 0));
                View.On_LinkDragDrop(nEndRowIdx, nActRowIdx);
                bClicked = false;
                bDragDropFromTable = false;
                ee = null;
            }
        }
        #region event of Workspace
        private void WorkspaceMain_DragDrop(System.Object sender, DragEventArgs e)
        {
            if(bPopupOpen)
            {
                return;
            }
            bool binsertPicture = false;
            try{
                string[] formats = e.Data.GetFormats(); 

                foreach (string format in formats){
                    if(format == "Text" || format == "System.Drawing.Bitmap"){
                        binsertPicture = true;
                     }
                }
            }
            catch (Exception)
            {
            }

            if(binsertPicture){
                ee = e;
                timerDrop_Tick(this, null);
                return;
            }
            ee = e;
            timerDrop.Enabled = true;
        }
        #region Drag and Drop objects
        private void WorkspaceMain_DragEnter(System.Object sender, DragEventArgs e)
        {
            if(bPopupOpen)
            {
                return;
            }
            e.Effect = DragDropEffects.Copy;
            if (Document == null || Document.BackgroundImage == null)
            {
                return;
            }
            if (Document.m_bPrintPortrait)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    szPaperSize = new System.Drawing.SizeF(
                                Document.m_PaperSize.Width * 72f / 100f,
                                Document.m_PaperSize.Height * 72f / 100f);
                }
                else
                {
                    szPaperSize = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f,
                                             Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
                }
            }
            else
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    szPaperSize = new System.Drawing.SizeF(
                                Document.m_PaperSize.Height * 72f / 100f,
                                Document.m_PaperSize.Width * 72f / 100f);
                }
                else
                {
                    szPaperSize = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f,
                                             Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
                }
            }

            if (bDragDropFromTable)
            {
                bDragDrop1clickEffect = true;
                return;
            }
            string[] formats = e.Data.GetFormats();
            foreach (string format in formats) {
                if (format == "FileDrop") {
                    string[] files = (string[])e.Data.GetData(format);
                    string ltype = "";
                    foreach (string file in files) 
                    {
                        ltype = file.Substring(file.LastIndexOf(".") + 1);
                        ltype = ltype.ToLower();
                        if (ltype == "pdf" || ( Document.FileExtentionImage.IndexOf(ltype) != -1 && ltype.ToLower() != "gif"))
                        {
                            bDragDrop1clickEffect = true;
                            return;
                        }    
                    }
                    bDragDrop1clickEffect = false;
                }
                else if (format == "System.Drawing.Bitmap" || format == "Text") {
                    bDragDrop1clickEffect = true;
                    return;
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate();
        }
        private void WorkspaceMain_DragOver(System.Object sender, DragEventArgs e)
        {
            if (!bDragDrop1clickEffect)
            {
                fileDrag = false;
                return;
            }
            fileDrag = true;
            PointF pt;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                pt = ItiObjectView.ConvertToUnitPoint(Workspace.PointToClient(new Point(e.X, e.Y)));
            }
            else
            {   //loi of picture when system is highDPI_Setting #8257
                pt = ItiObjectView.ConvertToLogicPixel(Workspace.PointToClient(new Point(e.X, e.Y)));
            }
            if (pt.X < Document.BackgroundImage.Width / 2 || pt.X > Document.BackgroundImage.Width / 2 * 3
                || pt.Y < Document.BackgroundImage.Height / 2 || pt.Y > Document.BackgroundImage.Height / 2 * 3)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
            pt.X = pt.X - Document.BackgroundImage.Width / 2;
            pt.Y = pt.Y - Document.BackgroundImage.Height / 2;
            if (View.GetObjectOnPoint(pt, Workspace, true, false, false) != null)
            {
                fileDrag = false;
                return;
            }
            RectangleF rc = ItiRect.GetOneClickRect(pt, pt, Document.Background4EdgeDetect, szPaperSize);
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
                rc.Intersect(ItiApp.MainFrame.ForcedEdit_LabelTable.Region);
            View._preview1ClickObject.Region = rc;
            ItiApp.MainFrame.Workspace.Invalidate();
        }
        private void workspaceMain_DragLeave(System.Object sender, EventArgs e)
        {
            fileDrag = false;
            ItiApp.MainFrame.Workspace.Invalidate();
        }
        private void WorkspaceMain_GiveFeedback(System.Object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            SpreadMain.Cursor = new Cursor(Application.StartupPath + "\\Resources\\" + "TabbedValid.cur"); 
        }
        private void WorkspaceMain_QueryContinueDrag (System.Object sender, QueryContinueDragEventArgs e)
        {
        }
        #endregion
        #region events of spread
        private void fpSpread_MouseDown(object sender, MouseEventArgs e)
        {
        
            bIsDownColumnHeader = false;
            if (SpreadMain.Sheets.Count < 1)
            {
                return;
            }

            bIsColumnWidthChanged = false;
            
            if (TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
                SpreadMain.Focus();
            }
            FarPoint.Win.Spread.Model.CellRange cell = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
            FarPoint.Win.Spread.Model.CellRange range = null;
            if (SpreadMain.ActiveSheet != null)
            {
                range = SpreadMain.ActiveSheet.GetSelection(0);
            }
            if (e.Button.Equals(MouseButtons.Right) && cell.Row != -1 && cell.Column != -1)
            {
                if (range == null || (range != null && range.RowCount == 1 && range.ColumnCount == 1))
                {
                    SpreadMain.ActiveSheet.SetActiveCell(cell.Row, cell.Column);
                }
            }
            Rectangle headerRect = SpreadMain.GetColumnHeaderRectangle(0);
            if (e.Button.Equals(MouseButtons.Left) && headerRect.Contains(e.Location) && SpreadMain.Cursor == Cursors.Arrow)
            {
                WorkspacePanelObject.AllowDrop = true;
                bIsDownColumnHeader = true;
                FarPoint.Win.Spread.Model.CellRange range2 = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + headerRect.Height);
                int nc = -1;
                int nr = 0;
                if (range2 != null && range2.Column != 0)
                    nc = range2.Column;
                if (range != null && range.Row > 0)
                    nr = range.Row;
                dragcolText = "";
                if (SpreadMain.ActiveSheet.ActiveCell.Row != null)
                {
                    nr = SpreadMain.ActiveSheet.ActiveCell.Row.Index;
                }
                if (nr != 0)
                    dragcolText = nr.ToString();
                SpreadMain.ActiveSheet.ActiveColumnIndex = nc;
                if (nc > 0)
                {
                    dragcolText = dragcolText + "_" + nc.ToString();
                    bDragDropFromTable = true;
                    WorkspacePanelObject.DoDragDrop(dragcolText, DragDropEffects.Copy); 
                }
            }
            if (e.Button.Equals(MouseButtons.Right) && headerRect.Contains(e.Location))
            {
                FarPoint.Win.Spread.Model.CellRange range2 = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + headerRect.Height);
                if (range2 != null)
                {
                    if (range2.Column == 0)
                    {
                        return;
                    }
                    m_nRDownCol = range2.Column;
                }
                else
                {
                    m_nRDownCol = -1;
                }
                if (m_nRDownCol > 0)
                {
                    SpreadMain.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
