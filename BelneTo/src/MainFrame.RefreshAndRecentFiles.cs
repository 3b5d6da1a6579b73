/*
 * Reloads every open document tab after a file is opened. For each tab it applies any pending
 * background image, fixes object indexes and table columns, attaches the document's sheet to the
 * main spread, re-links every drawing object to its document, and restores the table zoom. It also
 * writes and checks the versioned header that starts a saved file. It keeps the recent-file list
 * in the registry-backed settings and rebuilds the File menu from that list. CloseDocument
 * disposes the current document, its objects and its view, and closes the tool windows tied to it.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Media;
using System.Collections.Specialized;

using Microsoft.Win32;
using RibbonStyle;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using BelneTo.MainClasses;
using BelneTo.PropSheet;
using BelneTo.Objects;
using BelneTo.Properties;
using BelneTo.Win32;
using BelneTo.PropSheet.Commons;
using Crownwood.Magic.Controls;
using QRCoder;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Visits each document by selecting its tab, because the loop body only reads
        /// this.Document and View, never the index. The background is applied once and then
        /// cleared. Objects are then given indexes and linked to the table sheet. Finally each
        /// object gets this document again in three passes: before table setup, during the label
        /// and table binding, and after HookEditor, AutoSize and the zoom restore.
        /// </summary>
        public void RefreshFile(String strFileName)
        {
            for (int index = 0; index < this._iti6document.DocumentCount; index++)
            {
                // The flag covers only the SelectedIndex change and is lowered right after it, so
                // the rest of the iteration runs with AddObject handling active again.
                ItiApp.IsTabAddNewing = true; //AddObjectイベントを実行させない
                tabControl.SelectedIndex = index;
                ItiApp.IsTabAddNewing = false; //AddObjectイベントを実行させない

                //background image
                if (ItiApp.Background != "")
                {
                    // ItiApp.Background is a one-shot request; it is reset to "" at the end of
                    // this block whatever the outcome, so only the first tab visited while it is
                    // set receives the image.
                    if (File.Exists(ItiApp.Background))
                    {
                        // The current background's horizontal DPI is rounded before comparing, so
                        // 299.9995 and 300.2 both count as 300. It is 0 when there is no
                        // background, and in that case the DPI check below is skipped.
                        decimal BKRes = this.Document.BackgroundImage != null ? Math.Round((decimal)this.Document.BackgroundImage.HorizontalResolution) : 0;
                        // A null result means the file could not be decoded as an image, which
                        // leads to one of the two messages below instead of a replacement.
                        Bitmap BKImage = BelneTo.Extension.ImageCodec.Decode(ItiApp.Background);
                        if (BKImage == null)
                        {
                            // A PDF gets its own message; any other undecodable file gets the
                            // generic background-name message.
                            if (ItiApp.Background.Substring(ItiApp.Background.LastIndexOf(".")) == ".pdf")
                            {
                                MessageBox.Show("PDFファイルは指定できません。", Application.ProductName);
                            }
                            else
                            {
                                MessageBox.Show(BelneTo.Properties.Resources.ExpectedBackgroundName, Application.ProductName);
                            }
                        }
                        else if (this.Document.BackgroundImage != null && BKRes != Math.Round((decimal)BKImage.HorizontalResolution))
                        {
                            MessageBox.Show(
                                BelneTo.Properties.Resources.DPIChange,
                                Application.ProductName);
                        }
                        else
                        {
                            // The old bitmap is disposed before the reference is replaced, so its
                            // GDI resources are released right away rather than at finalization.
                            if (this.Document.BackgroundImage != null)
                            {
                                this.Document.BackgroundImage.Dispose();
                            }
                            this.Document.BackgroundImage = null;
                            this.Document.BackgroundImage = BKImage;
                        }
                    }
                    else
                    {
                        MessageBox.Show(BelneTo.Properties.Resources.ExpectedBackgroundName, Application.ProductName);
                    }
                    ItiApp.Background = "";
                }
                // Every top-level ItiRectSet is added to the view's selection list. Nested ones
                // inside groups are not visited here.
                foreach (ItiDrawObject itiObject in this.Document.m_listObjects)
                {
                    if (itiObject is ItiRectSet)
                    {
                        View.SelctedObjectAll.Add(itiObject);
                    }
                }
                // シェイップのZインデックスを取得するために追加
                if (Path.GetExtension(strFileName) != ".tpx" && //2014.05.19 6.2対応 .tpx
                    Path.GetExtension(strFileName) != ".tp9" &&
                    Path.GetExtension(strFileName) != ".tp8" &&
                    Path.GetExtension(strFileName) != ".tp7" &&
                    Path.GetExtension(strFileName) != ".tp6" &&
                    Path.GetExtension(strFileName) != ".tp5")
                {
                    // For any extension other than the six listed, shapes and images get a fresh
                    // index from GetAvailableObjectIndex by type, including those one level down
                    // in groups. Files with a listed extension keep their stored indexes.
                    foreach (ItiDrawObject itiObject in this.Document.m_listObjects)
                    {
                        if (itiObject is ItiShape || itiObject is ItiImage)
                        {
                            itiObject.Index = this.Document.GetAvailableObjectIndex(itiObject.GetType());
                        }
                        else if (itiObject is ItiTableLink)
                        {
                            // Assigning the property its own value runs its setter again, so
                            // whatever the setter derives from IsNoBackColor is rebuilt for the
                            // loaded object.
                            itiObject.IsNoBackColor = itiObject.IsNoBackColor;
                        }
                        else if (itiObject is ItiGroup)
                        {
                            foreach (ItiDrawObject child in ((ItiGroup)itiObject).m_listGroupObject)
                            {
                                if (child is ItiShape || child is ItiImage)
                                {
                                    child.Index = this.Document.GetAvailableObjectIndex(child.GetType());
                                }
                            }
                        }
                    }
                }
                // Only sets the print-background button when the document asks for it; nothing
                // here releases it when the flag is false.
                if (this.Document.m_bPrintBackImage)
                {
                    toolRibbonFilePrintBackground.IsPressed = true;
                    toolRibbonFilePrintBackground.KeepPress = true;
                }
                DockPropertyAndObjList();
                ItiApp.MainFrame.ShowProperty();
                // Every top-level group is switched to draw its outline after loading.
                foreach (ItiDrawObject itiObject in this.Document.m_listObjects)
                {
                    if (itiObject is ItiGroup)
                    {
                        ((ItiGroup)itiObject).m_bDrawOutLine = true;
                    }
                }

                // All spread and formula-sheet work happens only when the document carries a table
                // sheet.
                if (this.Document.m_itiTable.m_sheet != null)
                {
                    if (!ItiApp.IsProcessCommandLine)
                    {
                        // Only on an interactive launch with a table name is the named table
                        // compared with the document's sheet and opened.
                        if (ItiApp.IsProcessCommandLaunch && ItiApp.TableName != "")
                        {
                            bool IsShow = true;
                            bool IsExistColumnTable = false;
                            int AddColumn = 0;

                            // Every path through this loop ends in break, so it runs at most once
                            // and acts as an if with early exits. It only runs when
                            // isTableOrLabelObjectExist(false) finds an object.
                            while (isTableOrLabelObjectExist(false) != null)
                            {
                                int nCol = this.Document.m_itiTable.m_sheet.ColumnCount;
                                int nBaseCnt = -1;
                                ItiApp.IsTempSpread = true; // m_itiTable.OpenTableが実行されると、CellTypeのForeColorを上書きしてしまう為。。
                                // nBaseCnt is the named table's column count, or -1 / -2 for the
                                // two failure codes handled next.
                                nBaseCnt = this.Document.m_itiTable.GetTempColumnCount(ItiApp.TableName);// Process Get TempColumnCount
                                ItiApp.IsTempSpread = false;

                                // Both failure codes clear IsTempSheetIndex and suppress
                                // OpenTable. Only -2 tells the user the table file is invalid.
                                if (nBaseCnt == -1 || nBaseCnt == -2)
                                {
                                    if (nBaseCnt == -2)
                                    {
                                        // メッセージ表示
                                        MessageBox.Show(
                                            BelneTo.Properties.Resources.InvalidTableFile,
                                            Application.ProductName
                                            );
                                    }
                                    ItiApp.IsTempSheetIndex = -1;
                                    IsShow = false;
                                }
                                // No columns are added when the named table already has at least
                                // as many columns as the document sheet. For example, a sheet with
                                // 12 columns and a table with 10 gives AddColumn = 2.
                                if (nBaseCnt == -1 ||
                                    nBaseCnt >= nCol)
                                {
                                    break;
                                }
                                IsExistColumnTable = true;
                                AddColumn = nCol - nBaseCnt;
                                break;
                            }

                            // OpenTable is not called when IsShow is false, because && stops
                            // evaluating at the first false.
                            if (IsShow && this.Document.m_itiTable.OpenTable(ItiApp.TableName, true))
                            {
                                if (IsExistColumnTable)
                                {
                                    MessageBox.Show(
                                            BelneTo.Properties.Resources.ConfirmAddColumn,
                                            Application.ProductName,
                                            MessageBoxButtons.OK);
                                    // With more than one column-header row, the header is switched
                                    // off while columns are appended and switched back on
                                    // afterwards. The other branch appends directly. Both append
                                    // AddColumn columns at the end, so with 10 columns after
                                    // opening and AddColumn 2, columns 10 and 11 are added.
                                    if (this.Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                                    {
                                        this.Document.m_itiTable.SetHeader(false);
                                        int iColCountAfter = this.Document.m_itiTable.SheetView.Columns.Count;
                                        this.Document.m_itiTable.SheetView.AddColumns(iColCountAfter, AddColumn);

                                        // One numeric-format cell type instance is shared by every
                                        // cell of the added columns.
                                        CustomCellType t = new CustomCellType();
                                        t.FormatString = "N";

                                        for (int i = iColCountAfter; i < iColCountAfter + AddColumn; i++)
                                        {
                                            for (int j = 0; j < this.Document.m_itiTable.SheetView.Rows.Count; j++)
                                            {
                                                this.Document.m_itiTable.SheetView.Cells[j, i].CellType = t;
                                            }
                                        }
                                        this.Document.m_itiTable.SetHeader(true);
                                    }
                                    else
                                    {
                                        int iColCountAfter = this.Document.m_itiTable.SheetView.Columns.Count;
                                        this.Document.m_itiTable.SheetView.AddColumns(iColCountAfter, AddColumn);
                                        CustomCellType t = new CustomCellType();
                                        t.FormatString = "N";

                                        for (int i = iColCountAfter; i < iColCountAfter + AddColumn; i++)
                                        {
                                            for (int j = 0; j < this.Document.m_itiTable.SheetView.Rows.Count; j++)
                                            {
                                                this.Document.m_itiTable.SheetView.Cells[j, i].CellType = t;
                                            }
                                        }
                                    }
                                }
                                // Objects are refreshed only when the table actually opened.
                                RefreshObjects(false);
                            }
                        }
                        // The main spread is reset so that it shows only this document's sheet,
                        // with scroll bars hidden and tab strip and split boxes shown as needed.
                        ItiApp.MainFrame.GetSpread().Sheets.Clear();
                        ItiApp.MainFrame.GetSpread().Sheets.Add(this.Document.m_itiTable.m_sheet);
                        ItiApp.MainFrame.GetSpread().HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                        ItiApp.MainFrame.GetSpread().VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                        ItiApp.MainFrame.GetSpread().ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
                        ItiApp.MainFrame.GetSpread().Font = new Font("Meiryo UI", 11f, FontStyle.Regular);
                        ItiApp.MainFrame.GetSpread().TabStripPolicy = TabStripPolicy.AsNeeded;
                        ItiApp.MainFrame.GetSpread().ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
                        ItiApp.MainFrame.GetSpread().RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
                        // isOpening is raised only around the simulated window-layout click.
                        // TableDialogShowed is saved before the click and written back after it,
                        // so the click handler cannot leave that setting changed.
                        isOpening = true;
                        int dialogValue = ItiRegistry.AutoValue.TableDialogShowed;
                        ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
                        ItiRegistry.AutoValue.TableDialogShowed = dialogValue;
                        isOpening = false;
                    }
                    // For each top-level ItiRect, "0" is written in row Index of the formula
                    // sheet: column 499 for rects in a label table, 500 otherwise. The
                    // command-line path uses ItiApp.fpSheetForFormula instead of the main frame's
                    // sheet.
                    foreach (ItiDrawObject target in this.Document.m_listObjects)
                    {
                        FarPoint.Win.Spread.SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                        if (target is ItiRect)
                        {
                            sheet.SetValue(
                                target.Index,
                                (target as ItiRect).IsInLabelTable ? 499 : 500,
                                "0"
                                );
                        }
                    }
                }
                // IsRefresingFile is held true for the whole re-linking pass and lowered before
                // HookEditor runs.
                ItiApp.IsRefresingFile = true;
                foreach (ItiDrawObject itiObject in this.Document.m_listObjects)
                {
                    // Each top-level object, and in the branches below each nested rect, check,
                    // image, shape and QR code, is pointed back at this document.
                    itiObject.m_pDocument = this.Document;
                    // 文書中有图层的时候，再次打开表格与图形联动失效
                    if (itiObject is ItiRect)
                    {
                        ((ItiRect)itiObject).SetEmptyedDefaultFont();
                        // A stored m_nIndex above 0 overrides the index assigned earlier. 0 or
                        // less keeps the current Index.
                        if (((ItiRect)itiObject).m_nIndex > 0)
                        {
                            itiObject.Index = ((ItiRect)itiObject).m_nIndex;
                        }
                        // Rects are refreshed only after their default font and index are set, so
                        // the refresh uses the restored values.
                        itiObject.Refresh();
                    }
                    else if (itiObject is ItiTableLink)
                    {
                        // Table-link rects get their font and document reset before
                        // AssignCellLabel, which is followed by a self-assignment of BeginRow that
                        // reruns its setter.
                        foreach (ItiRect itiRectobj in ((ItiTableLink)itiObject).m_listLinkRect)
                        {
                            itiRectobj.SetEmptyedDefaultFont();
                            itiRectobj.m_pDocument = this.Document;
                        }
                        ((ItiTableLink)itiObject).AssignCellLabel();
                        ((ItiTableLink)itiObject).BeginRow = ((ItiTableLink)itiObject).BeginRow;
                    }
                    else if (itiObject is ItiLabelTable)
                    {
                        // Label tables follow the same order: children re-linked and top-level
                        // rects refreshed, then AssignCellLabel, then BeginRow reapplied.
                        ItiLabelTable tbLabel = itiObject as ItiLabelTable;
                        foreach (ItiRect labelObj in tbLabel.m_listRects)
                        {
                            labelObj.SetEmptyedDefaultFont();
                            labelObj.m_pDocument = this.Document;
                            labelObj.Refresh();
                        }
                        foreach (ItiCheck check in tbLabel.m_listChecks)
                        {
                            check.m_pDocument = this.Document;
                        }
                        foreach (ItiImage image in tbLabel.m_listImages)
                        {
                            image.m_pDocument = this.Document;
                        }
                        foreach (ItiShape ss in tbLabel.m_listShapes) //2014.07.15 ラベルテーブルに四角、楕円がコピーできなくなる問題の対応
                        {
                            ss.m_pDocument = this.Document;
                        }
                        // ラベルテーブル上のQRコードを再配置
                        foreach (ItiQRCode qr in tbLabel.m_listQrcode)
                        {
                            qr.m_pDocument = this.Document;
                        }
                        tbLabel.AssignCellLabel();
                        tbLabel.BeginRow = tbLabel.BeginRow;
                    }
                    else if (itiObject is ItiGroup)
                    {
                        // Group members are handled one level deep with the same steps as
                        // top-level objects. Here label-table rects inside a group get font and
                        // document but are not refreshed.
                        foreach (ItiDrawObject target in ((ItiGroup)itiObject).m_listGroupObject)
                        {
                            target.m_pDocument = this.Document;
                            if (target is ItiRect)
                            {
                                ((ItiRect)target).SetEmptyedDefaultFont();
                                if (((ItiRect)target).m_nIndex > 0)
                                {
                                    target.Index = ((ItiRect)target).m_nIndex;
                                }
                                target.Refresh();
                            }
                            else if (target is ItiTableLink)
                            {
                                ItiTableLink itiTableLink = target as ItiTableLink;
                                foreach (ItiRect itiRectobj in itiTableLink.m_listLinkRect)
                                {
                                    itiRectobj.SetEmptyedDefaultFont();
                                    itiRectobj.m_pDocument = this.Document;
                                }
                                itiTableLink.AssignCellLabel();
                                itiTableLink.BeginRow = itiTableLink.BeginRow;
                            }
                            else if (target is ItiLabelTable)
                            {
                                ItiLabelTable tbLabel = target as ItiLabelTable;
                                foreach (ItiRect labelObj in tbLabel.m_listRects)
                                {
                                    labelObj.SetEmptyedDefaultFont();
                                    labelObj.m_pDocument = this.Document;
                                }
                                foreach (ItiCheck check in tbLabel.m_listChecks)
                                {
                                    check.m_pDocument = this.Document;
                                }
                                foreach (ItiImage image in tbLabel.m_listImages)
                                {
                                    image.m_pDocument = this.Document;
                                }
                                foreach (ItiShape ss in tbLabel.m_listShapes)
                                {
                                    ss.m_pDocument = this.Document;
                                }
                                // ラベルテーブル上のQRコードを再配置
                                foreach (ItiQRCode qr in tbLabel.m_listQrcode)
                                {
                                    qr.m_pDocument = this.Document;
                                }
                                tbLabel.AssignCellLabel();
                                tbLabel.BeginRow = tbLabel.BeginRow;
                            }
                        }
                    }
                }
                ItiApp.IsRefresingFile = false;
                // The table editor is hooked and auto-size run only after every object points at
                // this document.
                this.Document.m_itiTable.HookEditor();
                this.Document.m_itiTable.AutoSize(false);
                // On the first main sheet, column 0 of each row becomes a check cell type unless
                // it already is one. Every other column gets the numeric-format cell type. Both
                // instances are shared across all cells.
                if (SpreadMain.Sheets.Count > 0)
                {
                    CustomCellType t = new CustomCellType();
                    t.FormatString = "N";
                    CustomCheckCellType c = new CustomCheckCellType();
                    for (int j = 0; j < SpreadMain.Sheets[0].Rows.Count; j++)
                    {
                        if (!(SpreadMain.Sheets[0].GetCellType(j, 0) is BelneTo.CustomCheckCellType))
                        {
                            SpreadMain.Sheets[0].Cells[j, 0].CellType = c;
                        }
                        for (int i = 1; i < SpreadMain.Sheets[0].Columns.Count; i++)
                        {
                            SpreadMain.Sheets[0].Cells[j, i].CellType = t;
                        }
                    }
                    // 元Zoom: 背景PDFファイルサイズダウンの情報がある場合Zoom初期値0でPDF読み込み不可バグの対処
                    if (Document.m_fTableZoom <= 0)
                    {
                        Document.m_fTableZoom = 1f;
                    }
                    SpreadMain.ZoomFactor = Document.m_fTableZoom;
                    ToolTableZoom.Text = Convert.ToString((int)(SpreadMain.ZoomFactor * 100)) + "%";
                    ToolTableTrackerBar.BarControl.Value = (int)(SpreadMain.ZoomFactor * 100);
                }
                // This last pass reapplies BeginRow to top-level label tables and to those one
                // level down in groups, now after HookEditor, AutoSize and the zoom change. Table
                // links only have their rects re-linked and then skip the rest of the body.
                foreach (ItiDrawObject itiObject in this.Document.m_listObjects)
                {
                    itiObject.m_pDocument = this.Document;

                    if (itiObject is ItiTableLink)
                    {
                        foreach (ItiRect itiRectobj in ((ItiTableLink)itiObject).m_listLinkRect)
                        {
                            itiRectobj.m_pDocument = this.Document;
                        }
                        continue;
                    }
                    if (itiObject is ItiLabelTable)
                    {
                        ((ItiLabelTable)itiObject).BeginRow = ((ItiLabelTable)itiObject).BeginRow;
                    }
                    else if (itiObject is ItiGroup)
                    {
                        foreach (ItiDrawObject target in ((ItiGroup)itiObject).m_listGroupObject)
                        {
                            target.m_pDocument = this.Document;
                            if (target is ItiLabelTable)
                            {
                                ((ItiLabelTable)target).BeginRow = ((ItiLabelTable)target).BeginRow;
                            }
                        }
                    }
                }
                // The workspace is resized once per tab, with that tab's document selected.
                ResizeBackScreen(Workspace, new EventArgs());
            }
        }

        #region 画像データ保存
        /// <summary>
        /// Checks the header written by FileSaveHeader and leaves the stream positioned just past
        /// it. Offset 21 holds the two version digits of "SUGOI ICHIAWASE PRO V10", counting from 0
        /// where 'V' is at 20. Offset 23 holds the length of the release text that follows. A
        /// rejected file is signalled by setting the caller's reference to null, which is why
        /// target is passed by ref. A null or unreadable stream returns with the reference
        /// unchanged.
        /// </summary>
        public void FileOpenHeader(ref FileStream target)
        {
            //読み込みできなければ
            if (target == null)
            {
                return;
            }
            if (target.CanRead == false)
            {
                return;
            }

            target.Position = 21;
            Byte[] bufVersion = new Byte[2];
            target.Read(bufVersion, 0, 2);

            Encoding enc = System.Text.Encoding.UTF8;
            string strVersion = enc.GetString(bufVersion);
            int nVersion = Int32.Parse(strVersion);
            // A version above 10 tells the user a newer release is needed. A version below 10 is
            // rejected without a message. Only exactly 10 proceeds.
            if (nVersion > 10)
            {
                string strErrorMessage = "すごい位置合わせPRO" + nVersion + "で作成されたファイルです。\r\nファイルを開くには、すごい位置合わせPRO" + nVersion + "以降のバージョンをご使用ください。";
                MessageBox.Show(strErrorMessage, Application.ProductName, MessageBoxButtons.OK);
                target = null;
                return;
            }
            if (nVersion < 10)
            {
                target = null;
                return;
            }
            // The single length byte is read, and that many bytes of release text are skipped, so
            // the next read starts at the file body.
            int len = target.ReadByte();
            target.Position = target.Position + len;
        }

        /// <summary>
        /// Writes from offset 0: the 23-byte ASCII marker, one length byte, then the release text.
        /// FileOpenHeader depends on this exact layout.
        /// </summary>
        public void FileSaveHeader(FileStream target)
        {
            //書き込みできなければ
            if (target == null)
            {
                return;
            }
            if (target.CanWrite == false)
            {
                return;
            }
            target.Position = 0;
            Encoding enc = System.Text.Encoding.UTF8;
            Byte[] buf = enc.GetBytes("SUGOI ICHIAWASE PRO V10");
            target.Write(buf, 0, buf.Length);
            System.IO.FileInfo fi = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            // The text joins the major and minor version with a dot, followed by the executable's
            // last-write time. Its parts are not zero-padded, so a time of 9:05:07 is written as
            // "9:5:7".
            buf = enc.GetBytes(" RELEASE:" + ItiApp.VersionMajor + "." + ItiApp.VersionMinor + " UPDATED: " + fi.LastWriteTime.Year.ToString() + "-" + fi.LastWriteTime.Month.ToString() + "-" + fi.LastWriteTime.Day.ToString() + " " + fi.LastWriteTime.Hour.ToString() + ":" + fi.LastWriteTime.Minute.ToString() + ":" + fi.LastWriteTime.Second.ToString());
            // The length is stored in one byte, so the release text is limited to 255 bytes.
            Byte len = Byte.Parse(buf.Length.ToString());
            target.WriteByte(len);
            target.Write(buf, 0, buf.Length);
        }
        #endregion
        /// <summary>
        /// A non-empty name updates the stored list and then calls itself with "" to rebuild the
        /// menu. An empty name only rebuilds the menu from the stored list.
        /// </summary>
        public void UpdateRecentFileList(String strFileName)
        {
            StringCollection list = ItiRegistry.AutoValue.RecentFileList;
            if (strFileName != "")
            {
                // A name with no directory separator is ignored entirely; neither the list nor the
                // menu changes.
                if (-1 == strFileName.IndexOf(Path.DirectorySeparatorChar))
                {
                    return;
                }
                // An existing entry is moved to the end. The end of the list is the newest entry
                // and index 0 is the oldest.
                if (-1 != list.IndexOf(strFileName))
                {
                    //削除して詰めて
                    list.RemoveAt(list.IndexOf(strFileName));
                    list.Add(strFileName);
                }
                else
                {
                    list.Add(strFileName);
                    // After appending, the oldest entries are dropped from the front until at most
                    // 8 remain.
                    while (list.Count > 8)
                    {
                        list.RemoveAt(0);
                    }
                }
                ItiRegistry.AutoValue.RecentFileList = list;
                this.UpdateRecentFileList("");
            }
            else
            {
                if (list != null && list.Count >= 0)
                {
                    // The recent items are the entries between the two separators. They are
                    // removed by repeatedly deleting at the same index, count times.
                    int index = menuFile.DropDownItems.IndexOf(toolStripSeparatorBeforeRecent) + 1;
                    int count = menuFile.DropDownItems.IndexOf(toolStripSeparatorAfterRecent) - index;
                    for (int i = 0; i < count; ++i)
                    {
                        menuFile.DropDownItems.RemoveAt(index);
                    }
                    // Each entry is inserted at the same index, so later, newer entries end up
                    // above earlier ones. For a list [a, b, c] the menu shows c, b, a, and the
                    // names run File3 for a down to File1 for c.
                    for (int i = 0; i < list.Count; ++i)
                    {
                        if (list[i] != "")
                        {
                            if (-1 == list[i].IndexOf(Path.DirectorySeparatorChar))
                            {
                                continue;
                            }
                            // Later duplicates of this entry are removed from the in-memory
                            // collection before its menu item is built.
                            for (int j = i + 1; j < list.Count; ++j)
                            {
                                if (list[i] == list[j])
                                {
                                    list.RemoveAt(j);
                                }
                            }
                            ToolStripMenuItem rec = new ToolStripMenuItem();
                            rec.Name = "File" + (list.Count - i).ToString();
                            rec.Size = menuFileNew.Size;
                            rec.Text = list[i];
                            rec.Click += new EventHandler(this.menuFileMRU_Click);
                            menuFile.DropDownItems.Insert(index, rec);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns false with nothing changed when there is no document. Otherwise it disposes
        /// every object, the document and the view, nulls them, closes the tool windows and returns
        /// true.
        /// </summary>
        private bool CloseDocument()
        {
            if (Document == null)
            {
                return false;
            }
            // m_bCancel is reset only when the document is modified and has a background image.
            if (Document != null && this._iti6document.IsModified && this.Document.BackgroundImage != null)
            {
                m_bCancel = false;
            }

            StoreToolbarLocation();
            if (Document != null)
            {
                // When the view being closed is the one cached as the maximum-size view, that
                // cached bitmap, its size and the view reference are cleared so they don't outlive
                // the document.
                if (this.View == m_viewMaxSize)
                {
                    this.m_bkMaxSize = null;
                    this.m_nMaxBitmapSize = 0;
                    this.m_viewMaxSize = null;
                }

                int i = 0;
                // Each drawing object is disposed before the list is cleared and the document
                // itself is disposed.
                for (i = 0; i < Document.m_listObjects.Count; ++i)
                {
                    ItiDrawObject target = Document.m_listObjects[i];
                    target.Dispose();
                    target = null;
                }

                //フォーム編集状態終了
                ItiApp.MainFrame.ForcedEdit_LabelTable = null;

                Document.m_listObjects.Clear();
                Document.Dispose();
            }
            if (View != null)
            {
                View.Dispose();
            }
            Document = null;
            View = null;

            // isFileClosing is raised only while the three tool windows are closed, and lowered
            // straight after.
            this.isFileClosing = true;

            if (form_view_text_object != null && form_view_text_object.Visible == true)
            {
                form_view_text_object.Close();
            }
            if (this.form_view_objects != null && this.form_view_objects.Visible == true)
            {
                this.form_view_objects.Close();
            }
            if (this.form_view_fixsub != null && this.form_view_fixsub.Visible == true)
            {
                this.form_view_fixsub.Close();
            }

            this.isFileClosing = false;

            // The cached size lists are dropped, and a full garbage collection is requested before
            // reporting success.
            this.listHeight = null;
            this.listWidth = null;
            GC.Collect();
            return true;
        }
    }
}
