/*
 * Reloads the documents opened in the tabs and writes them back to disk. RefreshFile makes each
 * tab active in turn. For that document it applies a pending background image, renumbers objects,
 * binds its table sheet to the Spread grid and points every drawing object back at its document.
 * FileOpenHeader reads a fixed-offset header to find the platform, the format version and where
 * the serialized body starts. FileSaveHeader writes that same header into a memory stream that
 * FileSave and TemplateSave fill with the binary-serialized document and then copy to disk.
 * FileSave also encrypts the body when a password is set and keeps a lock stream open on the saved
 * file.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using BelneTo.PropSheet.Commons;

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : Form
    {
        #region Function

        /// <summary>
        /// 読み込んだドキュメントの背景・オブジェクト・表を再設定する
        /// </summary>
        public void RefreshFile(string strFileName, bool bObjectListShow = true)
        {
            //! 数だけループして開くと、その数だけタブが開いている。
            for (int i = 0; i < this._iti6document.DocumentCount; i++)
            {
                // Selecting tab i makes its document the active one, so the rest of this pass
                // works on this.Document and View for that tab. The flag around the assignment
                // marks the selection as part of adding a tab, so its event handling is skipped.
                ItiApp.IsTabAddNewing = true;   //タブのAddNew中なので、イベント処理が不要を設定
                this.tabControl.SelectedIndex = i;   //選択されたタブをアクティブ状態にする 
                ItiApp.IsTabAddNewing = false;   //タブのAddNew中なので、イベント処理が不要を設定 

                // True when the active document already has a background. Its DPI then decides
                // whether the pending image may replace it.
                bool bIsBIColorRead = Document.BackgroundImage != null;

                // ItiApp.Background holds a pending background path. It is emptied after the first
                // document that sees it, so only one tab receives the new image.
                if (ItiApp.Background != "")
                {
                    if (System.IO.File.Exists(ItiApp.Background))
                    {
                        // Rounded horizontal DPI of the current background, or 0 when there is
                        // none. In that case the comparison below is skipped.
                        decimal iPixelX = bIsBIColorRead ? Math.Round((decimal)Document.BackgroundImage.HorizontalResolution) : 0;
                        // Decode returns null when the file cannot be read as an image, and the
                        // branch below then only reports the problem.
                        System.Drawing.Bitmap bgm = Extension.ImageCodec.Decode(ItiApp.Background);
                        if (bgm == null)
                        {
                            // The extension is compared exactly, so only a lowercase ".pdf" gets
                            // the PDF message. Every other undecodable file gets the general
                            // background-name message.
                            if (ItiApp.Background.Substring(ItiApp.Background.LastIndexOf(".")) == ".pdf")
                            {
                                MessageBox.Show("PDFファイルは指定できません。", Application.ProductName);
                            }
                            else
                            {
                                MessageBox.Show(Resources.ExpectedBackgroundName, Application.ProductName);
                            }


                        }
                        else
                        {
                            // Example: the current image is 300 DPI and the new one is 200 DPI, so
                            // the message is shown and the old image is kept. If both round to the
                            // same value, for example 299.6 and 300, the new image replaces the
                            // old one.
                            if (bIsBIColorRead && iPixelX != Math.Round((decimal)bgm.HorizontalResolution))
                            {
                                //dialog show
                                MessageBox.Show(Resources.DPIChange, Application.ProductName);
                            }
                            else
                            {
                                // The previous bitmap is disposed before the new one is assigned,
                                // so its image resources are released rather than left to the
                                // finalizer.
                                if (Document.BackgroundImage != null)
                                    Document.BackgroundImage.Dispose();

                                Document.BackgroundImage = null;
                                Document.BackgroundImage = bgm;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.ExpectedBackgroundName, Application.ProductName);
                    }
                    ItiApp.Background = "";
                }

                // The numbered log markers trace progress through the load, so a stalled step can
                // be located in the log file.
                ItiApp.WriteBJYLogFile("<< MF-5-3-6(S)");

                //表の複数選択情報を作成。
                foreach (ItiDrawObject d in this.Document.m_listObjects)
                {
                    // Every top-level rectangle set is added to the view's multi-selection list.
                    // Other object types are left out.
                    if (d is ItiRectSet)
                    {
                        View.SelctedObjectAll.Add(d);
                    }
                }

                ItiApp.WriteBJYLogFile("<< MF-5-3-7(S)");

                //ver4.47 使用iti版本不是4～7版。編号反而會錯亂。
                if (Path.GetExtension(strFileName) != ".tpx" &&
                    Path.GetExtension(strFileName) != ".tp9" &&
                    Path.GetExtension(strFileName) != ".tp8" &&
                    Path.GetExtension(strFileName) != ".tp7" &&
                    Path.GetExtension(strFileName) != ".tp6" &&
                    Path.GetExtension(strFileName) != ".tp5")
                {

                    //Index 処理追加
                    foreach (ItiDrawObject d in this.Document.m_listObjects)
                    {
                        // This pass runs only when the file extension is none of .tpx and .tp5 to
                        // .tp9, compared exactly. Shapes and images then get a fresh index per
                        // type from GetAvailableObjectIndex, replacing the stored ones. Table
                        // links re-assign IsNoBackColor to itself so its setter runs again.
                        if (d is ItiShape || d is ItiImage)
                            d.Index = this.Document.GetAvailableObjectIndex(d.GetType());
                        //add-s	始　QRコード・バーコード対応
                        else if (d is ItiTableLink)
                            d.IsNoBackColor = d.IsNoBackColor;
                        //add-e	終　QRコード・バーコード対応

                        else if (d is ItiGroup)
                        {
                            // Group members get the same per-type renumbering. Only one level is
                            // visited, so groups nested inside groups are not renumbered.
                            foreach (ItiDrawObject dg in ((ItiGroup)d).m_listGroupObject)
                            {
                                if (dg is ItiShape || dg is ItiImage)
                                    dg.Index = this.Document.GetAvailableObjectIndex(dg.GetType());
                            }
                        }
                    }
                }

                // processHandle is false only while Checked is set from the file and is restored
                // afterwards. A saved value of false leaves the checkbox as it is.
                if (this.Document.m_bPrintBackImage == true)
                {
                    this.lblCheckPrintBack.processHandle = false;
                    this.lblCheckPrintBack.Checked = true;
                    this.lblCheckPrintBack.processHandle = true;
                }
                // The property and object-list panes are docked first, then the property view is
                // shown for the current state.
                DockPropertyAndObjList(bObjectListShow);
                ItiApp.MainFrame.ShowProperty();

                ItiApp.WriteBJYLogFile("<< MF-5-3-8(S)");

                //add-s	始　QRコード・バーコード対応
                foreach (ItiDrawObject d in this.Document.m_listObjects)
                {
                    // The outline flag is switched on for every top-level group. Group members are
                    // not touched.
                    if (d is ItiGroup)
                        ((ItiGroup)d).m_bDrawOutLine = true;
                }
                //add-e	終　QRコード・バーコード対応
                if (this.Document.m_itiTable.m_sheet != null)
                {
                    // Grid binding and template loading run only outside command-line processing.
                    // The formula-sheet values further down are written in both modes.
                    if (!ItiApp.IsProcessCommandLine)
                    {

                        #region ★path 將開始時的模板和數據綁定

                        // Binding a data file to the template happens only when the program was
                        // launched with a table name.
                        if (ItiApp.IsProcessCommandLaunch && ItiApp.TableName != "")
                        {
                            bool bSuccess = true;
                            ItiDrawObject list = null;
                            bool bSetAddColumn = false;
                            int iAddColumn = 0;
                            // The break makes this loop run at most once, so it behaves as an if.
                            // When no table or label object exists, bSuccess stays true and
                            // OpenTable below still runs.
                            while ((list = isTableOrLabelObjectExist(false)) != null)    //ラベル口座台帳 list
                            {
                                int iColumnCount = this.Document.m_itiTable.m_sheet.ColumnCount;

                                //テンプレート sheet 指定する。
                                int iCsvColumnCount = -1;
                                // IsTempSpread is true only for the duration of the column-count
                                // probe.
                                ItiApp.IsTempSpread = true;
                                iCsvColumnCount = this.Document.m_itiTable.GetTempColumnCount(ItiApp.TableName);
                                ItiApp.IsTempSpread = false;

                                //不詳 ファイル・不 csv/excel
                                if (iCsvColumnCount == -1 || iCsvColumnCount == -2)
                                {
                                    if (iCsvColumnCount == -2)
                                        System.Windows.Forms.MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                                    ItiApp.IsTempSheetIndex = -1;
                                    bSuccess = false;
                                }
                                //Add Column
                                if (iCsvColumnCount != -1 && iCsvColumnCount < iColumnCount)
                                {
                                    bSetAddColumn = true;
                                    iAddColumn = iColumnCount - iCsvColumnCount;
                                }

                                break;
                            }

                            if (bSuccess)
                            {
                                //テンプレート・ロード
                                if (this.Document.m_itiTable.OpenTable(ItiApp.TableName, true))
                                {
                                    // The user is only informed; the dialog offers OK alone, and
                                    // the columns are always added.
                                    if (bSetAddColumn)
                                    {
                                        System.Windows.Forms.MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
                                        // With more than one header row, SetHeader(false) is
                                        // called before the columns are added and SetHeader(true)
                                        // after. A single-row header is extended directly.
                                        if (this.Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                                        {
                                            this.Document.m_itiTable.SetHeader(false);
                                            int iColumnsCount = this.Document.m_itiTable.SheetView.Columns.Count;
                                            // Inserting at the current column count appends the
                                            // new columns at the right end.
                                            this.Document.m_itiTable.SheetView.AddColumns(iColumnsCount, iAddColumn);

                                            CustomCellType customCellType = null;
                                            for (int icount = iColumnsCount; icount < iColumnsCount + iAddColumn; icount++)
                                            {
                                                for (int iR = 0; iR < this.Document.m_itiTable.SheetView.Rows.Count; iR++)
                                                {
                                                    // Each cell of the new columns gets its own
                                                    // CustomCellType instance with format "N", so no two
                                                    // cells share one cell-type object.
                                                    customCellType = new CustomCellType();
                                                    customCellType.FormatString = "N";
                                                    this.Document.m_itiTable.SheetView.Cells[iR, icount].CellType = customCellType;
                                                }
                                            }
                                            this.Document.m_itiTable.SetHeader(true);
                                        }
                                        else
                                        {
                                            int iColumnsCount = this.Document.m_itiTable.SheetView.Columns.Count;
                                            this.Document.m_itiTable.SheetView.AddColumns(iColumnsCount, iAddColumn);

                                            CustomCellType customCellType = null;
                                            for (int icount = iColumnsCount; icount < iColumnsCount + iAddColumn; icount++)
                                            {
                                                for (int iR = 0; iR < this.Document.m_itiTable.SheetView.Rows.Count; iR++)
                                                {
                                                    customCellType = new CustomCellType();
                                                    customCellType.FormatString = "N";
                                                    this.Document.m_itiTable.SheetView.Cells[iR, icount].CellType = customCellType;
                                                }
                                            }
                                        }
                                    }
                                    // ラベル口座台帳の内容をオブジェクトに表示
                                    RefreshObjects(false);
                                }
                            }
                        }

                        #endregion
                        //アクティブシートを登録
                        ItiApp.MainFrame.GetSpread().Sheets.Clear();
                        // The grid is cleared and then given only this document's sheet, so it
                        // shows the table of the tab being refreshed.
                        ItiApp.MainFrame.GetSpread().Sheets.Add(this.Document.m_itiTable.m_sheet);
                        ItiApp.MainFrame.GetSpread().HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                        ItiApp.MainFrame.GetSpread().VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                        ItiApp.MainFrame.GetSpread().ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
                        ItiApp.MainFrame.GetSpread().Font = new Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular);
                        ItiApp.MainFrame.GetSpread().TabStripPolicy = TabStripPolicy.Always;

                        ItiApp.MainFrame.GetSpread().ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
                        ItiApp.MainFrame.GetSpread().RowSplitBoxPolicy = SplitBoxPolicy.Always;
                        // isOpening is true only during the menuWindowBoth_Click call.
                        // TableDialogShowed is saved in _W and written back afterwards, so any
                        // change the call makes to that value is undone.
                        this.isOpening = true;
                        int _W = ItiRegistry.AutoValue.TableDialogShowed;
                        ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
                        ItiRegistry.AutoValue.TableDialogShowed = _W;
                        this.isOpening = false;
                    }
                    foreach (ItiDrawObject d in this.Document.m_listObjects)
                    {
                        // In command-line mode the global formula sheet is used, otherwise the
                        // form's own. Each rectangle gets "0" at row = its Index, in column 499 if
                        // it lies in a label table and 500 otherwise. Example: a free rectangle
                        // with Index 12 sets cell (12, 500).
                        FarPoint.Win.Spread.SheetView sheetView = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
                        if (d is ItiRect)
                            sheetView.SetValue(d.Index, (d as ItiRect).IsInLabelTable ? 499 : 500, "0");


                    }
                }

                // IsRefresingFile marks the rebinding pass below and is reset once every object
                // has been visited.
                ItiApp.IsRefresingFile = true;
                foreach (ItiDrawObject d in this.Document.m_listObjects)
                {
                    // Each top-level object is pointed back at this document. Objects inside
                    // containers are re-pointed one by one in the branches below.
                    d.m_pDocument = this.Document;
                    if (d is ItiRect)
                    {
                        ((ItiRect)d).SetEmptyedDefaultFont();
                        // A positive stored m_nIndex restores the index. Zero or a negative value
                        // keeps the index given by the renumbering pass.
                        if (((ItiRect)d).m_nIndex > 0)
                            d.Index = ((ItiRect)d).m_nIndex;
                        d.Refresh();
                    }
                    else if (d is ItiTableLink)
                    {
                        // Linked rectangles get their default font and the document first, because
                        // AssignCellLabel and the BeginRow self-assignment that follow work on
                        // them.
                        foreach (ItiRect dItiRect in ((ItiTableLink)d).m_listLinkRect)
                        {
                            dItiRect.SetEmptyedDefaultFont();
                            dItiRect.m_pDocument = this.Document;
                        }
                        ((ItiTableLink)d).AssignCellLabel();
                        ((ItiTableLink)d).BeginRow = ((ItiTableLink)d).BeginRow;
                    }
                    else if (d is ItiLabelTable)
                    {
                        var dItiLabelTable = d as ItiLabelTable;
                        foreach (ItiRect dItiRect in dItiLabelTable.m_listRects)
                        {
                            // Every child kind of a top-level label table takes the table's
                            // SetLockRegion. The grouped label-table branch further down sets only
                            // fonts and documents.
                            dItiRect.SetLockRegion = dItiLabelTable.SetLockRegion;
                            dItiRect.SetEmptyedDefaultFont();
                            dItiRect.m_pDocument = this.Document;
                            dItiRect.Refresh();
                        }

                        foreach (ItiCheck d_ItiCheck in dItiLabelTable.m_listChecks)
                        {
                            d_ItiCheck.SetLockRegion = dItiLabelTable.SetLockRegion;
                            d_ItiCheck.m_pDocument = this.Document;
                        }

                        foreach (ItiImage d_ItiImage in dItiLabelTable.m_listImages)
                        {
                            d_ItiImage.SetLockRegion = dItiLabelTable.SetLockRegion;
                            d_ItiImage.m_pDocument = this.Document;
                        }

                        foreach (ItiShape d_ItiShape in dItiLabelTable.m_listShapes)
                        {
                            d_ItiShape.SetLockRegion = dItiLabelTable.SetLockRegion;
                            d_ItiShape.m_pDocument = this.Document;
                        }

                        foreach (ItiQRCode d_ItiQRCode in dItiLabelTable.m_listQrcode)
                        {
                            d_ItiQRCode.SetLockRegion = dItiLabelTable.SetLockRegion;
                            d_ItiQRCode.m_pDocument = this.Document;
                        }

                        foreach (ItiBarCode d_ItiBarCode in dItiLabelTable.m_listBarcode)
                        {
                            d_ItiBarCode.SetLockRegion = dItiLabelTable.SetLockRegion;
                            d_ItiBarCode.m_pDocument = this.Document;
                        }


                        // Labels are assigned only after all children are rebound. Assigning
                        // BeginRow to itself reruns its setter.
                        dItiLabelTable.AssignCellLabel();
                        dItiLabelTable.BeginRow = dItiLabelTable.BeginRow;
                    }
                    else if (d is ItiGroup)
                    {
                        // Members of a group get the same per-type handling as top-level objects,
                        // one level deep.
                        foreach (ItiDrawObject dg in ((ItiGroup)d).m_listGroupObject)
                        {
                            dg.m_pDocument = this.Document;
                            if (dg is ItiRect)
                            {
                                ((ItiRect)dg).SetEmptyedDefaultFont();
                                if (((ItiRect)dg).m_nIndex > 0)
                                    dg.Index = ((ItiRect)dg).m_nIndex;
                                dg.Refresh();
                            }
                            else if (dg is ItiTableLink)
                            {
                                ItiTableLink d_ItiTableLink = dg as ItiTableLink;
                                foreach (ItiRect dItiRect in d_ItiTableLink.m_listLinkRect)
                                {
                                    dItiRect.SetEmptyedDefaultFont();
                                    dItiRect.m_pDocument = this.Document;
                                }
                                d_ItiTableLink.AssignCellLabel();
                                d_ItiTableLink.BeginRow = d_ItiTableLink.BeginRow;
                            }
                            else if (dg is ItiLabelTable)
                            {
                                var dItiLabelTable = dg as ItiLabelTable;
                                foreach (ItiRect dItiRect in dItiLabelTable.m_listRects)
                                {
                                    dItiRect.SetEmptyedDefaultFont();
                                    dItiRect.m_pDocument = this.Document;
                                }
                                foreach (ItiCheck d_ItiCheck in dItiLabelTable.m_listChecks)
                                {
                                    d_ItiCheck.m_pDocument = this.Document;
                                }
                                foreach (ItiImage d_ItiImage in dItiLabelTable.m_listImages)
                                {
                                    d_ItiImage.m_pDocument = this.Document;
                                }
                                foreach (ItiShape d_ItiShape in dItiLabelTable.m_listShapes)
                                {
                                    d_ItiShape.m_pDocument = this.Document;
                                }
                                foreach (ItiQRCode d_ItiQRCode in dItiLabelTable.m_listQrcode)
                                {
                                    d_ItiQRCode.m_pDocument = this.Document;
                                }
                                foreach (ItiBarCode d_ItiBarCode in dItiLabelTable.m_listBarcode)
                                {
                                    d_ItiBarCode.m_pDocument = this.Document;
                                }
                                dItiLabelTable.AssignCellLabel();
                                dItiLabelTable.BeginRow = dItiLabelTable.BeginRow;
                            }
                        }
                    }
                }
                // The flag is cleared once every top-level object and its children have been
                // processed.
                ItiApp.IsRefresingFile = false;

                ItiApp.WriteBJYLogFile("<< MF-5-3-9(S)");

                // The table's editor hook is installed before AutoSize(false) runs, and both run
                // before the cell styles are applied.
                this.Document.m_itiTable.HookEditor();
                this.Document.m_itiTable.AutoSize(false);

                // Styles are applied only when SpreadMain has a sheet, and only Sheets[0] is
                // processed.
                if (this.SpreadMain.Sheets.Count > 0)
                {
                    ItiApp.WriteBJYLogFile("<< MF-5-3-9-1(S)");

                    //数値セルスタイル
                    CustomCellType cType = null;

                    // One CustomCheckCellType instance is shared by every column-0 cell that does
                    // not already hold one. Existing check cells are left alone.
                    CustomCheckCellType checkType = new CustomCheckCellType();
                    for (int iR = 0; iR < SpreadMain.Sheets[0].Rows.Count; iR++)
                    {
                        //チェック列
                        if (!((SpreadMain.Sheets[0].GetCellType(iR, 0) as CustomCheckCellType) is CustomCheckCellType))
                            SpreadMain.Sheets[0].Cells[iR, 0].CellType = checkType;

                        //数値列
                        for (int iC = 1; iC < SpreadMain.Sheets[0].Columns.Count; iC++)
                        {
                            // An existing CustomCellType is reused, so only its FormatString
                            // changes. Cells with another type or none get a new instance.
                            cType = SpreadMain.Sheets[0].Cells[iR, iC].CellType as CustomCellType;
                            if (cType == null)
                                cType = new CustomCellType();
                            if (SpreadMain.Sheets[0].Cells[iR, iC].Value != null)
                            {
                                // For doubles, a '.' in ToString selects one decimal place.
                                // Example: 1234.5 shows as 1,234.5 with separators on ("#,##0.0")
                                // or 1234.5 without ("0.0"), and 1200 shows as 1,200 or 1200.
                                // Non-double values and empty cells get "N".
                                if (SpreadMain.Sheets[0].Cells[iR, iC].Value is double)
                                {
                                    if (SpreadMain.Sheets[0].Cells[iR, iC].Value.ToString().IndexOf('.') >= 0)
                                    {
                                        if (this.Document.m_itiTable.m_bSetSeperator)
                                            cType.FormatString = "#,##0.0";
                                        else
                                            cType.FormatString = "0.0";
                                    }
                                    else
                                    {
                                        if (this.Document.m_itiTable.m_bSetSeperator)
                                            cType.FormatString = "#,##0";
                                        else
                                            cType.FormatString = "0";
                                    }
                                }
                                else
                                    cType.FormatString = "N";
                            }
                            else
                                cType.FormatString = "N";

                            SpreadMain.Sheets[0].Cells[iR, iC].CellType = cType;




                        }
                    }

                    ItiApp.WriteBJYLogFile("<< MF-5-3-9-2(S)");

                    //Zoom処理
                    if (this.Document.m_fTableZoom <= 0)
                        this.Document.m_fTableZoom = 1;
                    // A non-positive stored zoom has already been reset to 1. Example: a zoom of
                    // 1.25 shows "125%" and sets the trackbar to 125, and the int cast truncates,
                    // so 0.996 gives 99.
                    SpreadMain.ZoomFactor = this.Document.m_fTableZoom;
                    this.ToolTableZoom.Text = Convert.ToString((int)(this.SpreadMain.ZoomFactor * 100)) + "%";
                    this.ToolTableTrackerBar.Value = (int)(this.SpreadMain.ZoomFactor * 100);

                    ItiApp.WriteBJYLogFile("<< MF-5-3-9-3(S)");
                }

                ItiApp.WriteBJYLogFile("<< MF-5-3-10(S)");

                //表を持っている地域も表への参照を持たせる。
                foreach (ItiDrawObject d in this.Document.m_listObjects)
                {
                    // A second pass re-points every object and group member at the document and
                    // reassigns BeginRow for label tables. It runs after the editor hook and cell
                    // styles are in place.
                    d.m_pDocument = this.Document;
                    if (d is ItiTableLink)
                    {
                        foreach (ItiRect d_ in ((ItiTableLink)d).m_listLinkRect)
                            d_.m_pDocument = this.Document;
                    }
                    else if (d is ItiLabelTable)
                    {
                        ((ItiLabelTable)d).BeginRow = ((ItiLabelTable)d).BeginRow;
                    }
                    else if (d is ItiGroup)
                    {
                        foreach (ItiDrawObject dg in ((ItiGroup)d).m_listGroupObject)
                        {
                            dg.m_pDocument = this.Document;
                            if (dg is ItiLabelTable)
                                ((ItiLabelTable)dg).BeginRow = ((ItiLabelTable)dg).BeginRow;
                        }
                    }
                }
                // The back screen is resized once per refreshed document, with Workspace passed as
                // the sender.
                ResizeBackScreen(Workspace, new EventArgs());

                ItiApp.WriteBJYLogFile("<< MF-5-3-11(S)");

            }
        }

        /// <summary>
        /// ファイルオープン前の情報収集
        /// </summary>
        public static ItiPlatform FileOpenHeader(ref FileStream target, ref string pass, ref long offset, ref int tpversion)
        {
            // A null or unreadable stream returns NONE and leaves every ref argument unchanged.
            if (target == null) return ItiPlatform.NONE;
            if (!target.CanRead) return ItiPlatform.NONE;

            byte[] b = new byte[2];
            byte[] cc = new byte[3];

            // These are fixed offsets in the 23-byte marker FileSaveHeader writes. Bytes 16 to 18
            // hold the platform code PRO, PRS or WEB, and bytes 21 to 22 hold the two version
            // digits.
            target.Position = 16;
            target.Read(cc, 0, 3);
            target.Position = 21;
            target.Read(b, 0, 2);

            Encoding encoding = Encoding.UTF8;
            var ver = encoding.GetString(b);
            var cBin = encoding.GetString(cc);

            // The two version characters are parsed as a number; for example, "17" gives 17.
            tpversion = int.Parse(ver);
            // Only versions 10 to 17 continue. Above 17 a message is shown and the caller's stream
            // reference is set to null; below 10 the reference is nulled without a message. The
            // stream is not closed here.
            if (tpversion > 17)
            {
                string mes = "すごい位置合わせPRO" + tpversion + "で作成されたファイルです。\r\n" +
                             "ファイルを開くには、すごい位置合わせPRO" + tpversion + "以降のバージョンをご使用ください。"
                             ;
                MessageBox.Show(mes, Application.ProductName, MessageBoxButtons.OK);
                target = null;

                return ItiPlatform.NONE;
            }
            else if (tpversion < 10)
            {
                target = null;
                return ItiPlatform.NONE;
            }

            //サイズ情報びヘッダ部は飛ばす
            BinaryReader br = new BinaryReader(target);

            // WEB files return right after the marker. The offset is not set, and the stream stays
            // at byte 23.
            if (cBin == "WEB")
            {
                #region V16/V17 WebPRO

                return ItiPlatform.WEB;

                #endregion
            }
            else
            {

                #region V10/V11 以降

                // Version 10 stores the tail length as one byte; version 11 and later store it as
                // an Int32.
                int iCode;
                if (tpversion < 11)
                    iCode = br.ReadByte();
                else
                    iCode = br.ReadInt32();

                // From version 11 a second Int32, the embedded binary length, follows. Example:
                // tail 40 and binary 1000 move the position 23, then 27, then 31, then 31+1000+40
                // = 1071, the offset returned.
                if (tpversion > 10)
                {
                    int addLen = br.ReadInt32();
                    target.Position += addLen;
                }

                target.Position += iCode;

                offset = target.Position;   //return offset

                // A PRS file asks for the password in a PasswordCheck dialog. Cancelling returns
                // NONE; OK stores the entered password in pass and returns APPSEC. Any other code
                // returns APP.
                if (cBin == "PRS")
                {
                    var prospect = new PasswordCheck(target, pass);
                    prospect.ShowDialog(ItiApp.MainFrame);
                    if (prospect.DialogResult != DialogResult.OK)
                        return ItiPlatform.NONE;
                    pass = prospect.getPass();      //疑問があるが、引数に帰ってくる中身はprospectと共に破棄されるので、メソッドでreadする
                    return ItiPlatform.APPSEC;
                    #endregion
                }
                else
                    return ItiPlatform.APP;
            }
        }

        /// <summary>
        /// Writes the header layout that FileOpenHeader parses: a 23-byte marker, two Int32
        /// lengths, the release tail, then the embedded binary. The document body is serialized
        /// after it by the caller.
        /// </summary>
        public void FileSaveHeader(Stream target, Iti6Document document)
        {
            if (target == null)
                return;
            if (!target.CanWrite)
                return;

            target.Position = 0;
            Encoding encoding = Encoding.UTF8;
            // A non-empty password selects PRS, otherwise PRO. Readers take this code from bytes
            // 16 to 18.
            var b = (document.m_szPassword != null && document.m_szPassword != "")
                        ? encoding.GetBytes("SUGOI ICHIAWASE PRS V17")
                        : encoding.GetBytes("SUGOI ICHIAWASE PRO V17");
            target.Write(b, 0, b.Length);
            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
            // The tail records the release version and the executable's last-write time. It must
            // be at most 255 bytes, because byte.Parse below fails on larger lengths.
            var tail = encoding.GetBytes(
                " RELEASE:" + ItiApp.VersionMajor + "." + ItiApp.VersionMinor +
                " UPDATED: " + fileInfo.LastWriteTime.Year.ToString() + "-" + fileInfo.LastWriteTime.Month.ToString() + "-" + fileInfo.LastWriteTime.Day.ToString() +
                " " + fileInfo.LastWriteTime.Hour.ToString() + ":" + fileInfo.LastWriteTime.Minute.ToString() + ":" + fileInfo.LastWriteTime.Second.ToString()
            );

            byte idLen = byte.Parse(tail.Length.ToString());
            // The embedded binary always comes from the form's _iti6document. The document
            // parameter only decides between PRS and PRO.
            MemoryStream docBin = _iti6document.GetWebBinary();
            BinaryWriter ms = new BinaryWriter(target);

            // Both lengths are written as Int32, tail length first, which matches the version 11
            // and later reader.
            ms.Write((int)idLen);
            ms.Write((int)docBin.Length);
            // Flushing hands the length bytes to target before the tail and binary are written to
            // it directly, which keeps the byte order.
            ms.Flush();

            // GetBuffer can return an array longer than the data, so only docBin.Length bytes are
            // copied.
            byte[] wb = docBin.GetBuffer();
            target.Write(tail, 0, tail.Length);
            target.Write(wb, 0, (int)docBin.Length);
        }

        /// <summary>
        /// ファイルをシリアライズして保存する
        /// </summary>
        public void FileSave(string strFileName, bool bAutoSave = false)
        {
            // Only interactive saves check the no-replace setting and record the new file name.
            // Autosave skips both.
            if (!bAutoSave)
            {
                if (ItiRegistry.Default.SaveNoReplace && File.Exists(strFileName))
                {
                    MessageBox.Show(Resources.CanNotSaveReplace, Application.ProductName);
                    return;
                }
                this._iti6document.m_strFileName = strFileName;
            }
            //ドキュメントを書き出して閉じる
            BinaryFormatter bf = new BinaryFormatter();
            // bWriting is true only after the target file has been created, so the handlers delete
            // a partial file only when one may exist.
            FileStream ws = null;
            MemoryStream memoryStream = null;
            bool bWriting = false;
            try
            {
                // The lock stream held on the previously opened or saved file is closed, so the
                // file can be recreated. Failures here are ignored.
                if (this.lockStream != null)
                {
                    this.lockStream.Close();
                    this.lockStream = null;
                }
            }
            catch (Exception)
            {

            }
            try
            {
                FileInfo file = new FileInfo(strFileName);
                FileAttributes att = 0;
                bool chkExists = false;
                // For an existing file, Hidden and ReadOnly are cleared so FileMode.Create can
                // overwrite it. The original attributes are kept in att and put back after
                // writing.
                if (file.Exists == true)
                {
                    //属性値を取得
                    att = file.Attributes;

                    file.Attributes &= ~FileAttributes.Hidden;       //「隠し属性」を解除
                    //書き込み禁止を解除
                    file.Attributes &= ~FileAttributes.ReadOnly;

                    chkExists = true;

                }
                file = null;


                // The whole file is built in memory first, header and then serialized document.
                // The disk file is opened only after serialization succeeds, so a failure before
                // that leaves the old file untouched.
                memoryStream = new MemoryStream();
                if (_iti6document != null)
                {
                    FileSaveHeader(memoryStream, this._iti6document);
                    this._iti6document.SetEditState(this);
                    // Serialization takes the lock on ItiApp.IsImageSerialize, so it does not
                    // overlap other code that locks the same object.
                    lock (ItiApp.IsImageSerialize)
                    {
                        bf.Serialize(memoryStream, this._iti6document);
                    }
                }
                ws = new FileStream(strFileName, FileMode.Create);
                bWriting = true;
                // With a password, the first 32 bytes are written in plain form, covering the
                // 23-byte marker and both length fields so they stay readable. The rest passes
                // through ProcessCipher, keyed with the MD5 hash of the password.
                if (this._iti6document != null && this._iti6document.m_szPassword != null && this._iti6document.m_szPassword != "")
                {
                    ws.Write(memoryStream.GetBuffer(), 0, 32);
                    memoryStream.Position = 32;
                    ItiApp.ProcessCipher(ItiApp.OperationType.EncryptFile, memoryStream, ws, ItiApp.getMd5Hash(this._iti6document.m_szPassword));
                }
                else
                {
                    ws.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
                }

                //属性値を戻す
                file = new FileInfo(strFileName);
                if (chkExists == true)
                    file.Attributes = att;
                file = null;
            }
            catch (FileNotFoundException Ex)
            {
                // Each handler closes the stream and forces a collection. The missing-file,
                // out-of-memory and general handlers delete a partially written file, while the
                // access-denied handler does not. Messages are suppressed during autosave.
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                if (bWriting)
                    File.Delete(strFileName);
                GC.Collect();
                ItiApp.WriteBJYLogFile(Ex.ToString());
                return;
            }
            catch (UnauthorizedAccessException)
            {
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                if (!bAutoSave)
                    MessageBox.Show("権限がありません。\n" +
                                    "パス'" + strFileName + "'へのアクセスが拒否されました。",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (OutOfMemoryException Ex)
            {
                // Out of memory gets the exception text plus guidance to lower the background
                // image resolution.
                if (!bAutoSave)
                    MessageBox.Show(Ex.Message);
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                if (bWriting)
                    File.Delete(strFileName);
                if (!bAutoSave)
                    MessageBox.Show("背景画像のサイズが大きいため保存できません。\r\n解像度の値を小さく設定した上で再度お試しください。\r\n※メニューバーの「背景画像」→「解像度(DPI)設定」にて変更できます。",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (SystemException)
            {
                // SystemException catches the remaining system exceptions, such as IOException,
                // after the more specific handlers.
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                if (bWriting)
                    File.Delete(strFileName);
                if (!bAutoSave)
                    MessageBox.Show("ファイル保存の時エラーが発生しました。",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ws != null)
            {
                bf = null;
                ws.Close();
                ws = null;
            }

            //lock
            try
            {
                // After a successful write the file is reopened with FileMode.Open and kept as
                // lockStream. If that fails, lockStream stays null.
                if (this.lockStream != null)
                {
                    this.lockStream.Close();
                    this.lockStream = null;
                }
                //新たロックをかける。
                this.lockStream = new FileStream(strFileName, FileMode.Open);
            }
            catch
            {
                this.lockStream = null;
            }

            // Only interactive saves clear the modified flag, update the recent-file list and
            // refresh the title bar.
            if (!bAutoSave)
            {
                //保存したのでこれは不要
                this._iti6document.IsModified = false;
                this.UpdateRecentFileList(strFileName);
                this.UpdateTitleBar();
            }
        }

        /// <summary>
        /// ファイルをシリアライズして保存する
        /// </summary>
        public void TemplateSave(string strFileName)
        {
            //ドキュメントを書き出して閉じる
            BinaryFormatter bf = new BinaryFormatter();
            // Builds the file in memory and writes it like FileSave, but without the no-replace
            // check, attribute handling, encryption, serialization lock, lock stream or deletion
            // of a partial file. Errors are always shown.
            FileStream ws = null;
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                if (_iti6document != null)
                {
                    // The header still carries PRS when the document has a password, even though
                    // the body here is written unencrypted.
                    FileSaveHeader(memoryStream, this._iti6document);
                    this._iti6document.SetEditState(this);
                    bf.Serialize(memoryStream, this._iti6document);
                }
                ws = new FileStream(strFileName, FileMode.Create);
                ws.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
            }
            catch (FileNotFoundException Ex)
            {
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                ItiApp.WriteBJYLogFile(Ex.ToString());
                return;
            }
            catch (UnauthorizedAccessException UnauthorizedAccessException)
            {
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                MessageBox.Show("権限がありません。\n" +
                                UnauthorizedAccessException.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show(e.Message);
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                MessageBox.Show("背景画像のサイズが大きいため保存できません。\r\n解像度の値を小さく設定した上で再度お試しください。\r\n※メニューバーの「背景画像」→「解像度(DPI)設定」にて変更できます。",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (SystemException)
            {
                if (ws != null)
                {
                    bf = null;
                    ws.Close();
                    ws = null;
                }
                GC.Collect();
                MessageBox.Show("テンプレート保存の時エラーが発生しました。",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ws != null)
            {
                bf = null;
                ws.Close();
                ws = null;
            }
        }

        

        /// <summary>
        /// 新しいドキュメントと表示を作成する
        /// </summary>
        public void CreateDocument()
        {
            // A fresh document gets a new view bound to it, with formula-edit selection mode
            // switched off. _iti6document is not changed here.
            this.Document = new ItiDocument();
            this.View = new ItiObjectView(this.Document);
            Document.IsSelectObjectModeForFormulaEdit = false;
        }

        #endregion

    }
}
