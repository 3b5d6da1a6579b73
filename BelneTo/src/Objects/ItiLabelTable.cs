/*
 * Lays out a grid of identical label cells, m_nNumRows by m_nNumColumns, inside _Position with
 * margins between cells. Each child-object list stores every cell's copies back to back in
 * row-major cell order. Setting State to EDITING exposes one focus cell's objects through the
 * NewCell lists and the document's object list. Leaving EDITING turns them into cell-relative
 * templates, clones them into every cell with renumbered formula references, and reassigns
 * BeginRow. That BeginRow assignment binds consecutive flagged spreadsheet rows to the cells and
 * renumbers Index. Region rescales every child, Clone deep-copies all lists, and Draw paints the
 * grid guides, the children and the focus highlight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using FarPoint.Win.Spread;

namespace BelneTo.Objects
{
    // オブジェクトの追加: ブラシで範囲選択が可能なので、選択頂点数は4
    [Serializable]
    class ItiLabelTable : ItiDrawObject
    {
        /// <summary>
        /// Grid dimensions. Every per-cell count in this class divides a list's Count by m_nNumRows
        /// * m_nNumColumns, so both must stay at least 1. When a list holds fewer items than there
        /// are cells, that integer division yields 0 per cell.
        /// </summary>
        public int m_nNumColumns = 1;               // 列数
        public int m_nNumRows = 1;                  // 行数
        /// <summary>
        /// The margins are the gaps between neighboring cells, not a border around the table. A
        /// cell's width is (Width - m_hMargin * (columns - 1)) / columns. Streams that lack this
        /// field leave it at 0.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        public float m_vMargin = 0;                 // 垂直マージン
        [OptionalField(VersionAdded = 6)]
        public float m_hMargin = 0;                 // 水平マージン
        /// <summary>
        /// Holds the rects of all cells in row-major cell order. With n rects per cell, cell k =
        /// row * m_nNumColumns + col owns indices k * n through k * n + n - 1. The other child
        /// lists use the same layout with their own n. The first cell's slice (indices 0 to n - 1)
        /// serves as the template that BeginRow reads linking settings from.
        /// </summary>
        public List<ItiRect> m_listRects = new List<ItiRect>();     // 矩形オブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiShape> m_listShapes = new List<ItiShape>();// 図形オブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiCheck> m_listChecks = new List<ItiCheck>();  // チェックオブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiImage> m_listImages = new List<ItiImage>();  // イメージオブジェクト
        [OptionalField(VersionAdded = 9)]
        public List<ItiQRCode> m_listQrcode = new List<ItiQRCode>();  // QRコードオブジェクト
        [OptionalField(VersionAdded = 9)]
        public List<ItiBarCode> m_listBarcode = new List<ItiBarCode>();  // バーコードオブジェクト

        /// <summary>
        /// A value of -1 in either index means no focus cell. Entering EDITING with -1 falls back
        /// to NORMAL, Draw drops an EDITING table with -1 to NORMAL, and OnDeserialized resets both
        /// indices to -1.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        public int ForcedColIdx = -1;               // 強制編集対象列
        [OptionalField(VersionAdded = 6)]
        public int ForcedRowIdx = -1;               // 強制編集対象行

        /// <summary>
        /// Not serialized, so it is 0 after every load.
        /// </summary>
        [NonSerialized]
        public int m_nSaveLimit = 0;                // 印刷用保存個数上限

        /// <summary>
        /// Becomes EDITING when editing begins and NONE when editing ends; Clone copies it.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        public ItiLabelSel SelState = ItiLabelSel.NONE;
        /// <summary>
        /// While State is EDITING, these lists hold the very same instances as the focus cell's
        /// slice of the main lists, not copies. At commit their Regions are rewritten as offsets
        /// from the cell corner, and they become the templates cloned into every cell.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        public List<ItiRect> NewCellRects = new List<ItiRect>();    // 編集対象矩形オブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiShape> NewCellShapes = new List<ItiShape>();// 編集対象図形オブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiCheck> NewCellChecks = new List<ItiCheck>(); // 編集対象チェックオブジェクト
        [OptionalField(VersionAdded = 6)]
        public List<ItiImage> NewCellImages = new List<ItiImage>(); // 編集対象イメージオブジェクト
        [OptionalField(VersionAdded = 9)]
        public List<ItiQRCode> NewCellQrcode = new List<ItiQRCode>();  // 編集対象QRコードオブジェクト
        [OptionalField(VersionAdded = 9)]
        public List<ItiBarCode> NewCellBarcode = new List<ItiBarCode>();  // 編集対象バーコードオブジェクト

        // 選択状態
        public enum ItiLabelSel
        {
            NONE,       // なし
            SELECTED,   // 選択中
            EDITING,    // 編集中
        }

        // 状態
        public enum ItiLabelTableState
        {
            CREATING,	// ラベル表生成中
            NORMAL,     // 通常
            EDITING,	// 編集中
        }
        /// <summary>
        /// CREATING is the enum's first member, which makes it the default value. A stream without
        /// this field therefore deserializes as CREATING, and OnDeserialized overrides that to
        /// NORMAL when ItiApp.TPVersion is below 6.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        public ItiLabelTableState _state = ItiLabelTableState.CREATING;

        /// <summary>
        /// Only forwards the document to the base; the grid defaults and empty lists come from the
        /// field initializers.
        /// </summary>
        public ItiLabelTable(ItiDocument itiDoc)
            : base(itiDoc)
        {
        }

        /// <summary>
        /// Assigning EDITING from any other state opens the focus cell for editing. Assigning
        /// EDITING while already EDITING matches neither branch and does nothing. Any other value
        /// takes the commit branch, and that branch stores NORMAL even when CREATING is assigned.
        /// </summary>
        public ItiLabelTableState State
        {
            get
            {
                return _state;
            }
            set
            {
                // 通常 -> 編集中
                if (_state != ItiLabelTableState.EDITING
                    && value == ItiLabelTableState.EDITING)
                {
                    // Without a focus cell there is no slice to expose, so the request is logged
                    // and stored as NORMAL. SelState and the NewCell lists stay untouched in that
                    // case.
                    if (ForcedColIdx == -1 || ForcedRowIdx == -1)
                    {
                        // Only a log entry is written; the caller is not told that State did not
                        // become EDITING.
                        ItiApp.WriteBJYLogFile("There is no the focus cell.");
                        _state = ItiLabelTableState.NORMAL;
                        return;
                    }

                    // 変数初期化
                    NewCellRects.Clear();
                    // Emptying all six lists first keeps objects left over from an earlier edit
                    // from being mixed into the new slice.
                    NewCellChecks.Clear();
                    NewCellImages.Clear();
                    NewCellShapes.Clear();
                    NewCellQrcode.Clear();
                    NewCellBarcode.Clear();

                    // 編集対象矩形生成
                    int nCellRectCount = m_listRects.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象矩形コピー
                    if (nCellRectCount > 0)
                    {
                        // Copies the slice of cell k = ForcedRowIdx * m_nNumColumns +
                        // ForcedColIdx. Example: 2 rows, 3 columns and 12 rects give 2 rects per
                        // cell; focus (1, 2) gives k = 5, so indices 10 and 11 are copied.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellRectCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellRectCount; i++)
                        {
                            // The same instance goes into both NewCellRects and the document list.
                            // Because they are references, any change made to the object through
                            // the document list is a change to this table's own entry.
                            NewCellRects.Add(m_listRects[i]);
                            // ドキュメントオブジェクトリストにも矩形を追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listRects[i]);
                        }
                    }

                    // 編集対象チェック生成
                    int nCellCheckCount = m_listChecks.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象チェックコピー
                    if (nCellCheckCount > 0)
                    {
                        // Checks use the same slicing with their own per-cell count. A count of 0
                        // (fewer checks than cells) skips the loop entirely.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellCheckCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellCheckCount; i++)
                        {
                            // As with rects, the reference itself is shared between NewCellChecks
                            // and the document list.
                            NewCellChecks.Add(m_listChecks[i]);
                            // ドキュメントオブジェクトリストにもチェックを追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listChecks[i]);
                        }
                    }

                    // 編集対象図形生成
                    int nCellShapeCount = m_listShapes.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象図形コピー
                    if (nCellShapeCount > 0)
                    {
                        // Shapes are sliced with the identical index range, computed from
                        // m_listShapes.Count.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellShapeCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellShapeCount; i++)
                        {
                            NewCellShapes.Add(m_listShapes[i]);
                            // ドキュメントオブジェクトリストにも図形を追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listShapes[i]);
                        }

                    }

                    // 編集対象イメージ生成
                    int nCellImageCount = m_listImages.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象イメージコピー
                    if (nCellImageCount > 0)
                    {
                        // Images follow the same index arithmetic with the per-cell image count.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellImageCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellImageCount; i++)
                        {
                            NewCellImages.Add(m_listImages[i]);
                            // ドキュメントオブジェクトリストにもイメージを追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listImages[i]);
                        }
                    }

                    // 編集対象QRコード生成
                    int nCellQrcodeCount = m_listQrcode.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象QRコードコピー
                    if (nCellQrcodeCount > 0)
                    {
                        // QR codes follow the same index arithmetic with the per-cell QR code
                        // count.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellQrcodeCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellQrcodeCount; i++)
                        {
                            NewCellQrcode.Add(m_listQrcode[i]);
                            // ドキュメントオブジェクトリストにもQRコードを追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listQrcode[i]);
                        }
                    }

                    // 編集対象バーコード生成
                    int nCellBarcodeCount = m_listBarcode.Count / (m_nNumRows * m_nNumColumns);

                    // 編集対象バーコードコピー
                    if (nCellBarcodeCount > 0)
                    {
                        // Barcodes follow the same index arithmetic with the per-cell barcode
                        // count.
                        for (int i = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellBarcodeCount; i < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellBarcodeCount; i++)
                        {
                            NewCellBarcode.Add(m_listBarcode[i]);
                            // ドキュメントオブジェクトリストにもバーコードを追加(表示・非表示用)
                            m_pDocument.m_listObjects.Add(m_listBarcode[i]);
                        }
                    }

                    // ブラシからコピーした場合に移動しないので、即編集モードにする
                    m_bIsSelecting = true;

                    // この表を編集ラベルに設定
                    ItiApp.MainFrame.ForcedEdit_LabelTable = this;

                    // 状態を変更
                    _state = value;

                    // Remembers how many rects the focus cell had when editing started. The commit
                    // compares this with NewCellRects.Count to tell whether rects were added to
                    // the cell during editing, and it picks its formula-shifting rule from that
                    // comparison.
                    CellRectCount = NewCellRects.Count;

                    // SelState mirrors State: EDITING here, NONE when the commit branch runs.
                    SelState = ItiLabelSel.EDITING;
                }
                // 編集中 -> 通常
                else if (value != ItiLabelTableState.EDITING)
                {
                    // Any non-EDITING value, including CREATING, lands here and is stored as
                    // NORMAL. The rebuild that follows runs only when ItiApp.MainFrame has a
                    // forced-edit table registered and both focus indices are set.
                    _state = ItiLabelTableState.NORMAL;

                    // SelState is cleared even on the early returns below, so a return leaves
                    // State NORMAL and SelState NONE.
                    SelState = ItiLabelSel.NONE;

                    // ブロック印刷中は編集済みの状態を作る
                    if (ItiApp.IsProcessCommandLine)
                        return;

                    // Returns without touching any list when ItiApp.MainFrame has no forced-edit
                    // table registered, leaving the main lists as they are.
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable == null)
                        return;

                    // A negative focus index means there is no template slice to spread, so the
                    // main lists are kept intact.
                    if (ForcedColIdx < 0)
                        return;

                    // Both focus indices are checked separately; either one being negative stops
                    // the rebuild.
                    if (ForcedRowIdx < 0)
                        return;

                    // 矩形リストクリア
                    m_listRects.Clear();
                    // チェックリストクリア
                    m_listChecks.Clear();
                    // 図形リストクリア
                    m_listShapes.Clear();
                    // イメージリストクリア
                    m_listImages.Clear();
                    // QRコードリストクリア
                    m_listQrcode.Clear();
                    // バーコードリストクリア
                    m_listBarcode.Clear();

                    // Cell size without margins. Example: Width 100, m_hMargin 5 and 3 columns
                    // give (100 - 5 * 2) / 3 = 30.
                    SizeF szfsize = new SizeF((_Position.Width - m_hMargin * (m_nNumColumns - 1)) / m_nNumColumns, (_Position.Height - m_vMargin * (m_nNumRows - 1)) / m_nNumRows);
                    // Top-left corner of the focus cell. With the numbers above and ForcedColIdx
                    // 2, X = Left + 2 * (30 + 5) = Left + 70.
                    PointF ptfwin = new PointF(_Position.Left + ForcedColIdx * (szfsize.Width + m_hMargin), _Position.Top + ForcedRowIdx * (szfsize.Height + m_vMargin));

                    // 編集対象矩形を原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiRect r1 in NewCellRects)
                    {
                        // Converts the absolute position into an offset from the focus cell's
                        // corner, so the same offset can be added to every cell's corner during
                        // the rebuild. The main lists were just cleared, but these instances
                        // remain referenced by NewCellRects and serve as templates.
                        r1.Region = new RectangleF(new PointF(r1.Region.Left - ptfwin.X, r1.Region.Top - ptfwin.Y), r1.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            // Matches on ID and Name, not by reference. The break right after
                            // Remove stops the foreach from advancing over a list it has just
                            // modified, which would throw.
                            if (obj.ID == r1.ID && obj.Name == r1.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // 編集対象チェックを原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiCheck r2 in NewCellChecks)
                    {
                        // Checks get the same corner-relative offset and the same removal from the
                        // document's object list.
                        r2.Region = new RectangleF(new PointF(r2.Region.Left - ptfwin.X, r2.Region.Top - ptfwin.Y), r2.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            // Only the first document object matching both ID and Name is removed.
                            if (obj.ID == r2.ID && obj.Name == r2.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // 編集対象図形オブジェクトを原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiShape r3 in NewCellShapes)
                    {
                        // Shapes get the same corner-relative offset and the same removal from the
                        // document's object list.
                        r3.Region = new RectangleF(new PointF(r3.Region.Left - ptfwin.X, r3.Region.Top - ptfwin.Y), r3.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            if (obj.ID == r3.ID && obj.Name == r3.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // 編集対象イメージオブジェクトを原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiImage r4 in NewCellImages)
                    {
                        // Images get the same corner-relative offset and the same removal from the
                        // document's object list.
                        r4.Region = new RectangleF(new PointF(r4.Region.Left - ptfwin.X, r4.Region.Top - ptfwin.Y), r4.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            if (obj.ID == r4.ID && obj.Name == r4.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // 編集対象QRコードを原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiQRCode qr in NewCellQrcode)
                    {
                        // QR codes get the same corner-relative offset and the same removal from
                        // the document's object list.
                        qr.Region = new RectangleF(new PointF(qr.Region.Left - ptfwin.X, qr.Region.Top - ptfwin.Y), qr.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            if (obj.ID == qr.ID && obj.Name == qr.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // 編集対象バーコードを原点からの相対位置を考慮して元の領域へ矩形生成
                    foreach (ItiBarCode bc in NewCellBarcode)
                    {
                        // Barcodes get the same corner-relative offset and the same removal from
                        // the document's object list.
                        bc.Region = new RectangleF(new PointF(bc.Region.Left - ptfwin.X, bc.Region.Top - ptfwin.Y), bc.Region.Size);

                        // ドキュメントオブジェクトリストから削除
                        foreach (ItiDrawObject obj in m_pDocument.m_listObjects)
                        {
                            if (obj.ID == bc.ID && obj.Name == bc.Name)
                            {
                                m_pDocument.m_listObjects.Remove(obj);
                                break;
                            }
                        }
                    }

                    // Rebuilds the rects. For every cell (i, j), each template rect is cloned, its
                    // formula numbers are shifted to the matching rects of that cell, and the
                    // clone is placed at the cell corner plus the template's offset. Appending in
                    // row-major order restores the layout that m_listRects requires.
                    ItiRect cloneR = null;
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した矩形をバッファに転送
                            foreach (ItiRect r in NewCellRects)
                            {
                                cloneR = (ItiRect)r.Clone();
                                // Only rects with a non-empty Formula need their references
                                // rewritten; the others go straight to positioning.
                                if (cloneR.Formula != "")
                                {
                                    // sf and rt accumulate every replacement for this cell, and
                                    // the results are assigned to the clone only after all tokens
                                    // are processed.
                                    string sf = cloneR.Formula;
                                    string rt = cloneR.FormulaText;
                                    // Both formula strings are split on arithmetic operators,
                                    // parentheses and &. Each token is used only to find a number
                                    // lRow, which is then replaced throughout the whole string.
                                    char[] splitTE = { '-', '+', '*', '/', '(', ')', '&' };
                                    string[] e = cloneR.Formula.Split(splitTE);
                                    string[] g = cloneR.FormulaText.Split(splitTE);
                                    foreach (string s in e)
                                    {
                                        string s1 = s.Replace("n", "SF");
                                        int lRow = 0, lCol = 0;
                                        // Tokens containing a quote are skipped. An empty token,
                                        // such as those that Split yields around "(n1)", is
                                        // skipped too: IndexOf returns -1, and Length - 1 is also
                                        // -1.
                                        if (s1.IndexOf("'") >= 0 || s1.IndexOf("'") == s1.Length - 1)
                                            continue;
                                        // lRow is filled by GetCellFromTag from the token after
                                        // its n has been replaced with SF. lCol is not used
                                        // afterwards.
                                        ItiApp.GetCellFromTag(s1, ref lRow, ref lCol);
                                        // When the rect count is unchanged, n<lRow> becomes n<lRow
                                        // + offset * count>, where offset = (i - ForcedRowIdx) *
                                        // m_nNumColumns + (j - ForcedColIdx). Example: 3 columns,
                                        // 2 rects per cell, focus (0, 0) and target (1, 2) give
                                        // offset 5, so n3 becomes n13. The ([^\d]|$) group keeps
                                        // n1 from matching the start of n13. If rects were removed
                                        // during editing, neither branch applies and the reference
                                        // is left unchanged.
                                        if (NewCellRects.Count == CellRectCount)
                                            sf = System.Text.RegularExpressions.Regex.Replace(sf, "n" + lRow.ToString() + "([^\\d]|$)", "n" + (lRow + ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                        else if (NewCellRects.Count > CellRectCount)
                                        {
                                            // Rects were added during editing. Numbers up to the
                                            // old total (CellRectCount times the cell count) shift
                                            // by the new per-cell count. Larger numbers are
                                            // treated as the added rects, numbered after the old
                                            // total, and mapped into each cell's new tail.
                                            // Example: 2 rects per cell, 6 cells (old total 12),
                                            // now 3 per cell: n13 maps to 2 + 1 + offset * 3,
                                            // which is n3 in the focus cell.
                                            if (lRow <= CellRectCount * m_nNumColumns * m_nNumRows)
                                                sf = System.Text.RegularExpressions.Regex.Replace(sf, "n" + lRow.ToString() + "([^\\d]|$)", "n" + (lRow + ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                            else
                                                sf = System.Text.RegularExpressions.Regex.Replace(sf, "n" + lRow.ToString() + "([^\\d]|$)", "n" + (CellRectCount + (lRow - CellRectCount * m_nNumColumns * m_nNumRows) + ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                        }
                                    }

                                    //テキスト数式
                                    foreach (string splitTEBuff in g)
                                    {
                                        // The text form of the formula uses ラベル where Formula uses
                                        // n. Double quotes are stripped before lRow is read, and
                                        // the same two shift rules are then applied to rt.
                                        string t = splitTEBuff.Replace("ラベル", "SF");
                                        t = t.Replace("\"", "");
                                        int lRow = 0, lCol = 0;
                                        if (t.IndexOf("'") >= 0 || t.IndexOf("'") == t.Length - 1)
                                            continue;
                                        // The quote and empty-token skip above also applies here,
                                        // so a quoted literal in the text formula is never
                                        // renumbered.
                                        ItiApp.GetCellFromTag(t, ref lRow, ref lCol);
                                        if (NewCellRects.Count == CellRectCount)
                                            rt = System.Text.RegularExpressions.Regex.Replace(rt, "ラベル" + lRow.ToString() + "([^\\d]|$)", "ラベル" + (lRow + ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1");
                                        else if (NewCellRects.Count > CellRectCount)
                                        {
                                            if (lRow <= CellRectCount * m_nNumColumns * m_nNumRows)
                                                rt = System.Text.RegularExpressions.Regex.Replace(rt, "ラベル" + lRow.ToString() + "([^\\d]|$)", "ラベル" + (lRow + ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1");
                                            else
                                                rt = System.Text.RegularExpressions.Regex.Replace(rt, "ラベル" + lRow.ToString() + "([^\\d]|$)", "ラベル" + (CellRectCount + (lRow - CellRectCount * m_nNumColumns * m_nNumRows) + 
                                                    ((i - ForcedRowIdx) * m_nNumColumns + (j - ForcedColIdx)) * NewCellRects.Count).ToString() + "$1");
                                        }
                                        
                                    }

                                    // If assigning the rewritten formula throws, the clone ends up
                                    // with no formula and an empty formatted text, and the rebuild
                                    // of the remaining cells continues.
                                    try
                                    {
                                        cloneR.Formula = sf;
                                        cloneR.FormulaText = rt;
                                    }
                                    catch (Exception)
                                    {
                                        cloneR.Formula = "";
                                        cloneR.TextFormat = cloneR.UnifiedTextFormat("");
                                    }
                                }
                                // Position = the cell corner (_Position plus j and i steps of cell
                                // size plus margin) + the template's stored offset. Example: cell
                                // width 30, margin 5, j = 2 and offset X 4 give X = _Position.X +
                                // 74. The size is copied unchanged.
                                cloneR.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                cloneR.SetLockRegion = SetLockRegion;// 矩形の固定
                                m_listRects.Add(cloneR);
                            }
                        }
                    }
                    // 変更した図形をバッファに転送
                    ItiCheck cloneC = null;
                    // Checks, shapes, images, QR codes and barcodes are rebuilt with the same cell
                    // loop and corner-plus-offset placement, but without formula rewriting.
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した図形をバッファに転送
                            foreach (ItiCheck r in NewCellChecks)
                            {
                                cloneC = (ItiCheck)r.Clone();

                                // The check's offset r.Region.Left is relative to the cell corner
                                // at this point, so adding the cell corner yields the absolute
                                // position.
                                cloneC.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                cloneC.SetLockRegion = SetLockRegion;// 矩形の固定
                                m_listChecks.Add(cloneC);
                            }
                        }
                    }
                    // 変更した矩形をバッファに転送
                    ItiShape cloneS = null;
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した図形をバッファに転送
                            foreach (ItiShape r in NewCellShapes)
                            {
                                cloneS = (ItiShape)r.Clone();

                                // Shapes are placed the same way; the clone's size equals the
                                // template's, so no rescaling happens during a commit.
                                cloneS.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                cloneS.SetLockRegion = SetLockRegion;// 矩形の固定
                                m_listShapes.Add(cloneS);
                            }
                        }
                    }
                    // 変更した図形をバッファに転送
                    ItiImage cloneI = null;
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した図形をバッファに転送
                            foreach (ItiImage r in NewCellImages)
                            {
                                cloneI = (ItiImage)r.Clone();

                                // Images are placed by the same corner-plus-offset formula.
                                cloneI.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                cloneI.SetLockRegion = SetLockRegion;// 矩形の固定
                                m_listImages.Add(cloneI);
                            }
                        }
                    }
                    // 変更したQRコードをバッファに転送
                    ItiQRCode cloneQ = null;
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した図形をバッファに転送
                            foreach (ItiQRCode r in NewCellQrcode)
                            {
                                cloneQ = (ItiQRCode)r.Clone();

                                // QR codes are placed by the same corner-plus-offset formula.
                                cloneQ.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                cloneQ.SetLockRegion = SetLockRegion;// 矩形の固定
                                m_listQrcode.Add(cloneQ);
                            }
                        }
                    }
                    // 変更したバーコードをバッファに転送
                    ItiBarCode cloneB = null;
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            // 変更した図形をバッファに転送
                            foreach (ItiBarCode r in NewCellBarcode)
                            {
                                cloneB = (ItiBarCode)r.Clone();

                                // Barcodes are placed by the same corner-plus-offset formula and
                                // then appended in row-major order.
                                cloneB.Region = new RectangleF(_Position.X + j * (szfsize.Width + m_hMargin) + r.Region.Left, _Position.Y + i * (szfsize.Height + m_vMargin) + r.Region.Top, r.Region.Width, r.Region.Height);
                                m_listBarcode.Add(cloneB);
                            }
                        }
                    }

                    // 即編集モードフラグを下げる
                    m_bIsSelecting = false;

                    // 再描画
                    BeginRow = BeginRow;

                    // 領域クリア
                    NewCellRects.Clear();
                    // The NewCell lists are emptied only after the rebinding, so the templates are
                    // still referenced while the data pass runs. Since _state is already NORMAL,
                    // that pass writes only to the newly cloned main-list objects.
                    NewCellChecks.Clear();
                    NewCellImages.Clear();
                    NewCellShapes.Clear();
                    NewCellQrcode.Clear();
                    NewCellBarcode.Clear();
                    // Clearing the focus and unregistering the table closes the edit; a later
                    // EDITING assignment needs new indices.
                    ForcedColIdx = -1;
                    ForcedRowIdx = -1;
                    ItiApp.MainFrame.ForcedEdit_LabelTable = null;
                }
            }
        }

        /// <summary>
        /// Returns the focus cell's rectangle in document coordinates, using the same cell-size
        /// formula as the commit. With both indices at -1, the result sits one cell step above and
        /// to the left of the table.
        /// </summary>
        public RectangleF GetCurrentCellRegion()
        {
            // Example: Height 50, m_vMargin 2 and 2 rows give a cell height of (50 - 2) / 2 = 24.
            SizeF szfsize = new SizeF((_Position.Width - m_hMargin * (m_nNumColumns - 1)) / m_nNumColumns, (_Position.Height - m_vMargin * (m_nNumRows - 1)) / m_nNumRows);
            PointF ptfwin = new PointF(_Position.Left + ForcedColIdx * (szfsize.Width + m_hMargin), _Position.Top + ForcedRowIdx * (szfsize.Height + m_vMargin));

            return new RectangleF(ptfwin, szfsize);
        }

        /// <summary>
        /// First spreadsheet row considered when binding. Clone copies it, so a copy binds from the
        /// same row.
        /// </summary>
        private int _nBeginRow = 0; // 表示開始行
        /// <summary>
        /// The setter is the data-binding pass. Each assignment, even of the current value, refills
        /// every cell's linked objects from consecutive spreadsheet rows and, when a table is
        /// present, ends with AssignCellLabel.
        /// </summary>
        public int BeginRow
        {
            get
            {
                return _nBeginRow;
            }
            set
            {
                // The value is capped only from above, at the active sheet's last row. The
                // command-line path reads that sheet from ItiApp.fpSpread instead of the main
                // window.
                if (!ItiApp.IsProcessCommandLine)
                    _nBeginRow = Math.Min(ItiApp.MainFrame.GetSpread().ActiveSheet.Rows.Count - 1, value);
                else
                    _nBeginRow = Math.Min(ItiApp.fpSpread.ActiveSheet.Rows.Count - 1, value);

                ItiRect r = null;
                ItiCheck c = null;
                ItiImage img = null;
                ItiQRCode qr = null;
                ItiBarCode bc = null;
                string sLinkedData;

                // Per-cell counts. Slot s of cell k lives at k * count + s, and the entry at index
                // s (cell 0) is the template whose TableFieldIndex, Formula and affix settings
                // drive slot s in every cell.
                int nRectCount = m_listRects.Count / (m_nNumColumns * m_nNumRows);
                int nCheckCount = m_listChecks.Count / (m_nNumColumns * m_nNumRows);
                int nImageCount = m_listImages.Count / (m_nNumColumns * m_nNumRows);
                int nQrcodeCount = m_listQrcode.Count / (m_nNumColumns * m_nNumRows);
                int nBarcodeCount = m_listBarcode.Count / (m_nNumColumns * m_nNumRows);
                int nPosition;

                // Without a document or a table there is nothing to bind, so only the shared
                // ItiApp.m_nBeginRow is updated and AssignCellLabel is not called.
                if (m_pDocument == null || m_pDocument.m_itiTable == null)
                {
                    ItiApp.m_nBeginRow = _nBeginRow;
                }
                else
                {
                    // itisheet supplies the data rows and the column-0 flags; fSheet is written
                    // only when cells run past the last data row.
                    SheetView itisheet;
                    SheetView fSheet;

                    if (!ItiApp.IsProcessCommandLine)
                    {
                        itisheet = ItiApp.MainFrame.GetSpread().Sheets[0];
                        fSheet = ItiApp.MainFrame.SheetForFormula;
                    }
                    else
                    {
                        itisheet = ItiApp.fpSpread.Sheets[0];
                        fSheet = ItiApp.fpSheetForFormula;
                    }

                    // Both counts are read once, before any pass, and serve as the bounds for all
                    // five passes.
                    int colCount = itisheet.ColumnCount, rowCount = itisheet.RowCount;

                    try
                    {
                        // The focus cell's row-major index. It is compared with the sheet row
                        // being bound to decide when a NewCell object receives the data instead of
                        // the main-list entry.
                        int nEdittingIndex = ForcedRowIdx * m_nNumColumns + ForcedColIdx;
                        int nCurrentsheetRow = _nBeginRow;

                        // If the starting row is hidden or its column-0 value is false, the rect
                        // pass starts from row 0 instead. A null column-0 value does not trigger
                        // this reset.
                        if (!itisheet.GetRowVisible(nCurrentsheetRow) || (itisheet.GetValue(nCurrentsheetRow, 0) != null && !(bool)itisheet.GetValue(nCurrentsheetRow, 0)))
                        {
                            nCurrentsheetRow = 0;
                        }
                        // printRow counts filled cells and advances only on a usable row or past
                        // the sheet end, while nCurrentsheetRow advances on every iteration. The
                        // loop therefore ends once rows run out. A usable row is visible and has a
                        // column-0 value of true.
                        for (int printRow = 0; printRow < m_nNumColumns * m_nNumRows; )
                        {
                            if (nCurrentsheetRow < rowCount && itisheet.GetRowVisible(nCurrentsheetRow) && itisheet.GetValue(nCurrentsheetRow, 0) != null && (bool)itisheet.GetValue(nCurrentsheetRow, 0))
                            {
                                for (int cellRect = 0; cellRect < nRectCount; cellRect++)
                                {
                                    // With nRectCount 0, this inner loop never runs and usable
                                    // rows are consumed without filling anything.
                                    nPosition = printRow * nRectCount + cellRect;
                                    r = m_listRects[nPosition];

                                    // Only slots whose template links a sheet column
                                    // (TableFieldIndex above 0) are filled. Unlinked slots keep
                                    // their current text.
                                    if (m_listRects[cellRect].TableFieldIndex > 0)
                                    {
                                        r.NoLinkData = false;

                                        // A field index past the sheet's last column yields empty
                                        // text instead of a read outside the sheet.
                                        if (m_listRects[cellRect].TableFieldIndex >= colCount)
                                            sLinkedData = "";
                                        else
                                            sLinkedData = Convert.ToString(itisheet.GetValue(nCurrentsheetRow, m_listRects[cellRect].TableFieldIndex));

                                        // Dates are reformatted only when the value is not blank:
                                        // the value is parsed with SPDateFormatBefore, reduced to
                                        // its date part, and rewritten with SPDateFormatAfter if
                                        // that format is set.
                                        if (r.SPDateFormat && sLinkedData.Trim().CompareTo("") != 0)
                                        {
                                            DateTime dtt = r.parseDateFormatString(sLinkedData, r.SPDateFormatBefore);
                                            DateTime b = new DateTime(dtt.Year, dtt.Month, dtt.Day);

                                            if (r.SPDateFormatAfter.Trim().CompareTo("") != 0)
                                            {
                                                // 和暦の元号の時は、１９７０年１月１日より古い日付かをチェック
                                                if (!(b.Year == 1970 && b.Month == 1 && b.Day == 1))
                                                {
                                                    sLinkedData = r.getDateFormatString(b, r.SPDateFormatAfter);
                                                }
                                            }
                                        }

                                        // Trimming happens before the substring step, so the
                                        // insertion positions count from the first non-space
                                        // character.
                                        if (r.Trim)
                                            sLinkedData = sLinkedData.Trim();

                                        // Keeps the characters from position SpinInsertionPre
                                        // through SpinInsertionSuf, counted from 1. Example:
                                        // "ABCDEF" with 2 and 4 gives Substring(1, min(5, 3)) =
                                        // "BCD". A value shorter than 2 characters, or shorter
                                        // than SpinInsertionPre, becomes empty.
                                        if (r.UseInsertion)
                                        {
                                            if (sLinkedData.Length < r.SpinInsertionPre || sLinkedData.Length < 2)
                                            {
                                                sLinkedData = "";
                                            }
                                            else
                                                sLinkedData = sLinkedData.Substring(Math.Max(0, r.SpinInsertionPre - 1), Math.Min(sLinkedData.Length - r.SpinInsertionPre + 1, r.SpinInsertionSuf - r.SpinInsertionPre + 1));
                                        }

                                        // The prefix and suffix come from the template. They are
                                        // added only when the template is linked and
                                        // IsTableCellNum returns false for this sheet row.
                                        if (m_listRects[cellRect].UsePreSuffix)
                                        {
                                            if (!m_listRects[cellRect].IsTableCellNum(nCurrentsheetRow) && m_listRects[cellRect].TableFieldIndex != -1)
                                            {
                                                sLinkedData = m_listRects[cellRect].PrefixText + sLinkedData + m_listRects[cellRect].SuffixText;
                                            }
                                        }

                                        // The number conversion runs last, so any digits in the
                                        // prefix and suffix are converted as well.
                                        if (r.NumericConvertState != 0)
                                        {
                                            sLinkedData = ItiRect.ConvertNumberToHalfOrFull(sLinkedData, (int)r.NumericConvertState);
                                        }

                                        // Every branch stores the sheet row and the formatted text
                                        // on r. The exception is the editing case, where State is
                                        // EDITING and nEdittingIndex equals the sheet row; there
                                        // the matching NewCell rect receives the data.
                                        if (printRow == 0)
                                        {
                                            r.TableRowIndex = nCurrentsheetRow;
                                            r.TextFormat = r.UnifiedTextFormat(sLinkedData);
                                        }
                                        else
                                        {
                                            ItiRect rect = m_listRects[cellRect];
                                            if (rect == null)
                                            {
                                                r.TableRowIndex = nCurrentsheetRow;
                                                r.TextFormat = r.UnifiedTextFormat(sLinkedData);
                                            }
                                            else
                                            {
                                                if (_state == ItiLabelTableState.EDITING && nEdittingIndex == nCurrentsheetRow)
                                                {
                                                    // nPosition - printRow * nRectCount equals cellRect,
                                                    // the slot within the cell, which indexes the focus
                                                    // cell's template list.
                                                    r = NewCellRects[nPosition - printRow * nRectCount];
                                                    r.TableRowIndex = nCurrentsheetRow;
                                                    r.TextFormat = r.UnifiedTextFormat(sLinkedData);

                                                    // The NewCell rect takes m_TableCellLabel from the
                                                    // main-list entry at nPosition, so both objects
                                                    // carry the same label value.
                                                    r.m_TableCellLabel = m_listRects[nPosition].m_TableCellLabel;       // フォント異なるのでTableCellIndexをアサイン
                                                }
                                                else
                                                {
                                                    r.TableRowIndex = nCurrentsheetRow;
                                                    r.TextFormat = r.UnifiedTextFormat(sLinkedData);
                                                }
                                            }
                                        }
                                    }
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else if (nCurrentsheetRow >= rowCount)
                            {
                                // Past the sheet end, linked slots whose template has no formula
                                // are blanked and flagged NoLinkData. The formula sheet row
                                // r.Index - 1 then gets an empty formula and the value "0" in
                                // column 499 or 500, depending on IsInLabelTable.
                                for (int i = 0; i < nRectCount; i++)
                                {
                                    nPosition = printRow * nRectCount + i;
                                    r = m_listRects[nPosition];
                                    if (m_listRects[i].Formula == "")
                                    {
                                        if (r.TableFieldIndex >= 1)
                                        {
                                            r.TableRowIndex = nCurrentsheetRow;
                                            // NoLinkData is set back to false whenever a later
                                            // pass binds this rect to a real row.
                                            r.NoLinkData = true;
                                            r.TextFormat = r.UnifiedTextFormat("");
                                            fSheet.SetFormula(r.Index - 1, r.IsInLabelTable ? 499 : 500, "");
                                            fSheet.SetValue(r.Index - 1, r.IsInLabelTable ? 499 : 500, "0");
                                        }
                                    }
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else
                                nCurrentsheetRow++;
                        }

                        // The check, image, QR code and barcode passes each restart from
                        // _nBeginRow and test only the column-0 flag of each row, not its
                        // visibility.
                        nCurrentsheetRow = _nBeginRow;

                        for (int printRow = 0; printRow < m_nNumColumns * m_nNumRows; )
                        {
                            if (nCurrentsheetRow < rowCount && itisheet.GetValue(nCurrentsheetRow, 0) != null && (bool)itisheet.GetValue(nCurrentsheetRow, 0))
                            {
                                for (int cellCheck = 0; cellCheck < nCheckCount; cellCheck++)
                                {
                                    nPosition = printRow * nCheckCount + cellCheck;
                                    c = m_listChecks[nPosition];
                                    // Unlinked checks are skipped and keep their state; linked
                                    // ones receive the sheet row and are refreshed.
                                    if (c.TableFieldIndex < 1)
                                        continue;

                                    if (_state == ItiLabelTableState.EDITING && nEdittingIndex == nCurrentsheetRow)
                                    {
                                        // In the editing case the focus cell's NewCell check
                                        // receives the row instead; the main-list entry at
                                        // nPosition is left as it was.
                                        c = NewCellChecks[nPosition - printRow * nCheckCount];
                                        c.NoLinkData = false;
                                        c.TableRowIndex = nCurrentsheetRow;
                                    }
                                    else
                                    {
                                        c.NoLinkData = false;
                                        c.TableRowIndex = nCurrentsheetRow;
                                    }
                                    c.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else if (nCurrentsheetRow >= rowCount)
                            {
                                // Beyond the sheet end, linked checks are forced to unchecked by
                                // the table and flagged NoLinkData.
                                for (int cellCheck = 0; cellCheck < nCheckCount; cellCheck++)
                                {
                                    nPosition = printRow * nCheckCount + cellCheck;
                                    c = m_listChecks[nPosition];
                                    if (c.TableFieldIndex < 1)
                                        continue;
                                    c.IsCheckedByTable = true;
                                    c.IsChecked = false;
                                    c.NoLinkData = true;
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else
                                nCurrentsheetRow++;
                        }

                        nCurrentsheetRow = _nBeginRow;
                        for (int printRow = 0; printRow < m_nNumColumns * m_nNumRows; )
                        {
                            if (nCurrentsheetRow < rowCount && itisheet.GetValue(nCurrentsheetRow, 0) != null && (bool)itisheet.GetValue(nCurrentsheetRow, 0))
                            {
                                for (int cellImage = 0; cellImage < nImageCount; cellImage++)
                                {
                                    nPosition = printRow * nImageCount + cellImage;
                                    // Image slots index m_listImages with the same printRow *
                                    // count + slot arithmetic.
                                    img = m_listImages[nPosition];
                                    if (img.TableFieldIndex < 1)
                                        continue;

                                    // In the editing case the matching NewCell image gets the row;
                                    // otherwise the main-list image does. Refresh runs on
                                    // whichever object was chosen.
                                    if (_state == ItiLabelTableState.EDITING && nEdittingIndex == nCurrentsheetRow)
                                    {
                                        img = NewCellImages[nPosition - printRow * nImageCount];
                                        img.TableRowIndex = nCurrentsheetRow;
                                    }
                                    else
                                    {
                                        img.TableRowIndex = nCurrentsheetRow;
                                    }
                                    img.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else if (nCurrentsheetRow >= rowCount)
                            {
                                for (int cellImage = 0; cellImage < nImageCount; cellImage++)
                                {
                                    nPosition = printRow * nImageCount + cellImage;
                                    img = m_listImages[nPosition];
                                    if (img.TableFieldIndex < 1)
                                        continue;
                                    // Beyond the sheet end, linked images are refreshed first and
                                    // only then marked NoImage.
                                    img.Refresh();
                                    img.NoImage = true;
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else
                                nCurrentsheetRow++;
                        }

                        nCurrentsheetRow = _nBeginRow;
                        for (int printRow = 0; printRow < m_nNumColumns * m_nNumRows; )
                        {
                            if (nCurrentsheetRow < rowCount && itisheet.GetValue(nCurrentsheetRow, 0) != null && (bool)itisheet.GetValue(nCurrentsheetRow, 0))
                            {
                                // QR code slots index m_listQrcode with the same printRow * count
                                // + slot arithmetic.
                                for (int cellQrcode = 0; cellQrcode < nQrcodeCount; cellQrcode++)
                                {
                                    nPosition = printRow * nQrcodeCount + cellQrcode;
                                    qr = m_listQrcode[nPosition];
                                    if (qr.TableFieldIndex < 1)
                                        continue;

                                    // In the editing case the matching NewCell QR code gets the
                                    // row; otherwise the main-list QR code does.
                                    if (_state == ItiLabelTableState.EDITING && nEdittingIndex == nCurrentsheetRow)
                                    {
                                        qr = NewCellQrcode[nPosition - printRow * nQrcodeCount];
                                        qr.TableRowIndex = nCurrentsheetRow;
                                    }
                                    else
                                    {
                                        qr.TableRowIndex = nCurrentsheetRow;
                                    }
                                    qr.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else if (nCurrentsheetRow >= rowCount)
                            {
                                for (int cellQrcode = 0; cellQrcode < nQrcodeCount; cellQrcode++)
                                {
                                    nPosition = printRow * nQrcodeCount + cellQrcode;
                                    qr = m_listQrcode[nPosition];
                                    if (qr.TableFieldIndex < 1)
                                        continue;
                                    // Beyond the sheet end, linked QR codes get empty text before
                                    // the refresh, so they render with no content.
                                    qr.m_QRCodeText = "";
                                    qr.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else
                                nCurrentsheetRow++;
                        }

                        nCurrentsheetRow = _nBeginRow;
                        for (int printRow = 0; printRow < m_nNumColumns * m_nNumRows; )
                        {
                            if (nCurrentsheetRow < rowCount && itisheet.GetValue(nCurrentsheetRow, 0) != null && (bool)itisheet.GetValue(nCurrentsheetRow, 0))
                            {
                                // Barcode slots index m_listBarcode with the same printRow * count
                                // + slot arithmetic.
                                for (int cellBarcode = 0; cellBarcode < nBarcodeCount; cellBarcode++)
                                {
                                    nPosition = printRow * nBarcodeCount + cellBarcode;
                                    bc = m_listBarcode[nPosition];
                                    if (bc.TableFieldIndex < 1)
                                        continue;

                                    // In the editing case the matching NewCell barcode gets the
                                    // row; otherwise the main-list barcode does.
                                    if (_state == ItiLabelTableState.EDITING && nEdittingIndex == nCurrentsheetRow)
                                    {
                                        bc = NewCellBarcode[nPosition - printRow * nBarcodeCount];
                                        bc.TableRowIndex = nCurrentsheetRow;
                                    }
                                    else
                                    {
                                        bc.TableRowIndex = nCurrentsheetRow;
                                    }
                                    bc.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else if (nCurrentsheetRow >= rowCount)
                            {
                                for (int cellBarcode = 0; cellBarcode < nBarcodeCount; cellBarcode++)
                                {
                                    nPosition = printRow * nBarcodeCount + cellBarcode;
                                    bc = m_listBarcode[nPosition];
                                    if (bc.TableFieldIndex < 1)
                                        continue;
                                    // Beyond the sheet end, linked barcodes get empty text before
                                    // the refresh.
                                    bc.m_BarCodeText = "";
                                    bc.Refresh();
                                }
                                printRow++;
                                nCurrentsheetRow++;
                            }
                            else
                                nCurrentsheetRow++;
                        }

                        // The shared begin row is stored only after all five passes finish. An
                        // exception skips this step and is only logged.
                        ItiApp.m_nBeginRow = _nBeginRow;
                    }
                    catch (Exception ex)
                    {
                        ItiApp.WriteBJYLogFile(ex.ToString());
                    }
                    finally
                    {
                        // Runs whether or not a pass threw, so after binding, the Index numbering
                        // matches the list positions.
                        AssignCellLabel();
                    }
                }
            }
        }

        /// <summary>
        /// Not serialized, and meaningful only between entering EDITING and the commit that
        /// follows.
        /// </summary>
        [NonSerialized]
        public int CellRectCount;

        /// <summary>
        /// Numbers each list independently from 1 by position, so slot s of cell k in a list with n
        /// per cell gets Index k * n + s + 1. This is the same arithmetic the commit uses when it
        /// shifts formula numbers from cell to cell.
        /// </summary>
        internal void AssignCellLabel()
        {
            for (int i = 0; i < m_listRects.Count; i++)
            {
                m_listRects[i].Index = i + 1;
            }

            for (int i = 0; i < m_listChecks.Count; i++)
            {
                m_listChecks[i].Index = i + 1;
            }

            for (int i = 0; i < m_listImages.Count; i++)
            {
                m_listImages[i].Index = i + 1;
            }

            for (int i = 0; i < m_listShapes.Count; i++)
            {
                m_listShapes[i].Index = i + 1;
            }

            for (int i = 0; i < m_listQrcode.Count; i++)
            {
                m_listQrcode[i].Index = i + 1;
            }

            for (int i = 0; i < m_listBarcode.Count; i++)
            {
                m_listBarcode[i].Index = i + 1;
            }
        }

        /// <summary>
        /// Returns the cell count (rows times columns) as soon as any template slot in the first
        /// cell links a sheet column. Rects, checks, images, QR codes and barcodes are checked in
        /// that order; shapes are not examined. A table with no linked slot returns 0.
        /// </summary>
        public int GetPrintableRectsPerPage()
        {
            int nRectCount = m_listRects.Count / (m_nNumRows * m_nNumColumns);

            for (int cellRect = 0; cellRect < nRectCount; cellRect++)
            {
                if (m_listRects[cellRect].TableFieldIndex < 1)
                    continue;
                return m_nNumRows * m_nNumColumns;
            }

            nRectCount = m_listChecks.Count / (m_nNumRows * m_nNumColumns);

            for (int cellCheck = 0; cellCheck < nRectCount; cellCheck++)
            {
                if (m_listChecks[cellCheck].TableFieldIndex < 1)
                    continue;
                return m_nNumRows * m_nNumColumns;
            }

            nRectCount = m_listImages.Count / (m_nNumRows * m_nNumColumns);

            for (int cellImage = 0; cellImage < nRectCount; cellImage++)
            {
                if (m_listImages[cellImage].TableFieldIndex < 1)
                    continue;
                return m_nNumRows * m_nNumColumns;
            }

            nRectCount = m_listQrcode.Count / (m_nNumRows * m_nNumColumns);

            for (int cellQrcode = 0; cellQrcode < nRectCount; cellQrcode++)
            {
                if (m_listQrcode[cellQrcode].TableFieldIndex < 1)
                    continue;
                return m_nNumRows * m_nNumColumns;
            }

            nRectCount = m_listBarcode.Count / (m_nNumRows * m_nNumColumns);

            for (int cellBarcode = 0; cellBarcode < nRectCount; cellBarcode++)
            {
                if (m_listBarcode[cellBarcode].TableFieldIndex < 1)
                    continue;
                return m_nNumRows * m_nNumColumns;
            }

            return 0;
        }

        // 最小オブジェクトサイズ判定
        public override SizeF MinimumSize()
        {
            // Uses the largest child-list count as both the width and the height. Example: 12
            // rects and 3 shapes give 12 by 12.
            int nMaxCount = 0;
            if (m_listRects.Count > nMaxCount)
                nMaxCount = m_listRects.Count;
            if (m_listShapes.Count > nMaxCount)
                nMaxCount = m_listShapes.Count;
            if (m_listChecks.Count > nMaxCount)
                nMaxCount = m_listChecks.Count;
            if (m_listImages.Count > nMaxCount)
                nMaxCount = m_listImages.Count;
            if (m_listQrcode.Count > nMaxCount)
                nMaxCount = m_listQrcode.Count;
            if (m_listBarcode.Count > nMaxCount)
                nMaxCount = m_listBarcode.Count;

            return new SizeF(nMaxCount, nMaxCount);
        }

        // 領域
        public override RectangleF Region
        {
            get
            {
                return _Position;
            }
            set
            {
                // An unchanged region returns at once, so no child is moved, rescaled or
                // refreshed.
                if (_Position == value)
                    return;

                // 最小値
                PointF ptfMin = new PointF();

                // The minimum is the sum of every child's minimum size across all cells, not a
                // per-cell figure, so larger grids demand larger tables.
                foreach (ItiDrawObject r in m_listRects)
                {
                    ptfMin.X += r.MinimumSize().Width;
                    ptfMin.Y += r.MinimumSize().Height;
                }
                foreach (ItiDrawObject s in m_listShapes)
                {
                    ptfMin.X += s.MinimumSize().Width;
                    ptfMin.Y += s.MinimumSize().Height;
                }
                foreach (ItiDrawObject c in m_listChecks)
                {
                    ptfMin.X += c.MinimumSize().Width;
                    ptfMin.Y += c.MinimumSize().Height;
                }
                foreach (ItiDrawObject i in m_listImages)
                {
                    ptfMin.X += i.MinimumSize().Width;
                    ptfMin.Y += i.MinimumSize().Height;
                }
                foreach(ItiDrawObject q in m_listQrcode)
                {
                    ptfMin.X += q.MinimumSize().Width;
                    ptfMin.Y += q.MinimumSize().Height;
                }
                foreach(ItiDrawObject bc in m_listBarcode)
                {
                    ptfMin.X += bc.MinimumSize().Width;
                    ptfMin.Y += bc.MinimumSize().Height;
                }

                // 最小値と比較して新しい方（大きい方）を採用
                if (Math.Abs(value.Width) < ptfMin.X)
                    value.Width = ptfMin.X;
                // Both sizes are compared by absolute value, so a region dragged to a negative
                // width is clamped the same way. The clamp writes a positive size.
                if (Math.Abs(value.Height) < ptfMin.Y)
                    value.Height = ptfMin.Y;

                // 倍率を測定
                float fXRate = Convert.ToSingle(value.Width - m_hMargin * (m_nNumColumns - 1)) / Convert.ToSingle(_Position.Width - m_hMargin * (m_nNumColumns - 1));
                // The scale factors leave out the margins, which keep their size. Example: old
                // width 100, new 130, m_hMargin 5 and 3 columns give fXRate = 120 / 90 ≈ 1.33, so
                // the cell width goes from 30 to 40.
                float fYRate = Convert.ToSingle(value.Height - m_vMargin * (m_nNumRows - 1)) / Convert.ToSingle(_Position.Height - m_vMargin * (m_nNumRows - 1)); ;

                // ラベルのサイズを変更
                float fwidth = Convert.ToSingle((_Position.Width - m_hMargin * (m_nNumColumns - 1)) / m_nNumColumns);
                // The old cell size is needed to measure each child's offset inside its cell
                // before _Position is replaced.
                float fheight = Convert.ToSingle((_Position.Height - m_vMargin * (m_nNumRows - 1)) / m_nNumRows);
                float fwidthnew = Convert.ToSingle((value.Width - m_hMargin * (m_nNumColumns - 1)) / m_nNumColumns);
                float fheightnew = Convert.ToSingle((value.Height - m_vMargin * (m_nNumRows - 1)) / m_nNumRows);

                // 編集対象のオブジェクトのサイズを各ラベルに適用

                int nCellRectCount = m_listRects.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiRect r in m_listRects)
                {
                    // Recovers the cell from the list position: index / per-cell count is the cell
                    // number, which m_nNumColumns splits into row and column. Example: 2 per cell,
                    // 3 columns, index 9: cell 4, row 1, column 1.
                    int nRowIndex = (m_listRects.IndexOf(r) / nCellRectCount) / m_nNumColumns;
                    int nColIndex = (m_listRects.IndexOf(r) / nCellRectCount) % m_nNumColumns;

                    // The child's offset inside its old cell, measured from the old _Position,
                    // which must still be in place here. Example: column 1, old cell width 30,
                    // margin 5 and X = Left + 41 give an offset of 6; after scaling by 4/3 the new
                    // X is the new Left + 45 + 8.
                    float fLeftDif = r.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = r.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    r.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(r.Region.Width * fXRate, r.Region.Height * fYRate));

                    // autoフォントサイズで変更あり時に再表示
                    if (r.FontAutoSize && (fXRate != 1 || fYRate != 1))
                    {
                        // Both branches refresh the rect unless it is linked and its TableRowIndex
                        // lies past the table's last row.
                        if (r.TableFieldIndex >= 1 && r.TableRowIndex > (m_pDocument.m_itiTable.SheetView.RowCount - 1))
                        {
                            continue;
                        }
                        r.Refresh();
                    }
                    else
                    {
                        if (r.TableFieldIndex >= 1 && r.TableRowIndex > (m_pDocument.m_itiTable.SheetView.RowCount - 1))
                        {
                            continue;
                        }
                        r.Refresh();
                    }
                }

                // Checks use the same cell recovery and offset scaling as rects, with their own
                // per-cell count.
                int nCheckCount = m_listChecks.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiCheck c in m_listChecks)
                {
                    int nRowIndex = (m_listChecks.IndexOf(c) / nCheckCount) / m_nNumColumns;
                    int nColIndex = (m_listChecks.IndexOf(c) / nCheckCount) % m_nNumColumns;

                    float fLeftDif = c.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = c.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    c.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(c.Region.Width * fXRate, c.Region.Height * fYRate));
                    // Checks are re-laid out only when the scale actually changed and, if linked,
                    // only while their row is inside the table.
                    if (fXRate != 1 || fYRate != 1)
                    {
                        if (c.TableFieldIndex >= 1 && c.TableRowIndex > (m_pDocument.m_itiTable.SheetView.RowCount - 1))
                        {
                            continue;
                        }
                        c.ResetRegion();
                    }
                }

                int nShapeCount = m_listShapes.Count / (m_nNumRows * m_nNumColumns);
                // Shapes are moved and scaled like the other children.
                foreach (ItiShape r in m_listShapes)
                {
                    int nRowIndex = (m_listShapes.IndexOf(r) / nShapeCount) / m_nNumColumns;
                    int nColIndex = (m_listShapes.IndexOf(r) / nShapeCount) % m_nNumColumns;

                    float fLeftDif = r.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = r.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    r.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(r.Region.Width * fXRate, r.Region.Height * fYRate));

                    // Lines never get ResetRegion; other shapes get it only when the scale
                    // changed.
                    if (r.m_shape != ItiKindShape.line
                        && (fXRate != 1 || fYRate != 1))
                        r.ResetRegion();
                }

                int nImageCount = m_listImages.Count / (m_nNumRows * m_nNumColumns);
                // Images are moved and scaled like rects, and reset only when the scale changed.
                foreach (ItiImage r in m_listImages)
                {
                    int nRowIndex = (m_listImages.IndexOf(r) / nImageCount) / m_nNumColumns;
                    int nColIndex = (m_listImages.IndexOf(r) / nImageCount) % m_nNumColumns;

                    float fLeftDif = r.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = r.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    r.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(r.Region.Width * fXRate, r.Region.Height * fYRate));
                    if (fXRate != 1 || fYRate != 1)
                    {
                        r.ResetRegion();
                    }
                }

                int nQrCount = m_listQrcode.Count / (m_nNumRows * m_nNumColumns);
                // QR codes are moved and scaled the same way, and reset only when the scale
                // changed.
                foreach (ItiQRCode r in m_listQrcode)
                {
                    int nRowIndex = (m_listQrcode.IndexOf(r) / nQrCount) / m_nNumColumns;
                    int nColIndex = (m_listQrcode.IndexOf(r) / nQrCount) % m_nNumColumns;

                    float fLeftDif = r.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = r.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    r.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(r.Region.Width * fXRate, r.Region.Height * fYRate));
                    if (fXRate != 1 || fYRate != 1)
                    {
                        r.ResetRegion();
                    }
                }

                int nBarCount = m_listBarcode.Count / (m_nNumRows * m_nNumColumns);
                // Barcodes are moved and scaled the same way, and reset only when the scale
                // changed.
                foreach (ItiBarCode r in m_listBarcode)
                {
                    int nRowIndex = (m_listBarcode.IndexOf(r) / nBarCount) / m_nNumColumns;
                    int nColIndex = (m_listBarcode.IndexOf(r) / nBarCount) % m_nNumColumns;

                    float fLeftDif = r.Region.X - _Position.Left - (fwidth + m_hMargin) * nColIndex;
                    float fTopDif = r.Region.Y - _Position.Top - (fheight + m_vMargin) * nRowIndex;

                    r.Region = new RectangleF(
                        new PointF(value.Left + (fwidthnew + m_hMargin) * nColIndex + fLeftDif * fXRate,
                                    value.Top + (fheightnew + m_vMargin) * nRowIndex + fTopDif * fYRate),
                        new SizeF(r.Region.Width * fXRate, r.Region.Height * fYRate));
                    if (fXRate != 1 || fYRate != 1)
                    {
                        r.ResetRegion();
                    }
                }

                // Normalizes the stored position so Left and Top are the smaller edges and the
                // size is positive, then brings the center and size caches in line with it.
                _Position = new RectangleF(Math.Min(value.Left, value.Right), Math.Min(value.Top, value.Bottom), Math.Abs(value.Width), Math.Abs(value.Height));
                _ptfcenter = new PointF((float)(_Position.Left + Math.Abs(_Position.Width) / 2.0), (float)(_Position.Top + Math.Abs(_Position.Height) / 2.0));
                _szfsize = new SizeF(_Position.Width, _Position.Height);
            }
        }

        public override object Clone()
        {
            // The copy is created in m_pCloneDocument when one is set, otherwise in the same
            // document. After all children are copied, both that field and m_bPreserveID on this
            // table are reset, so they affect one Clone call only.
            ItiLabelTable clone = null;
            if (m_pCloneDocument == null)
                clone = new ItiLabelTable(m_pDocument);
            else
                clone = new ItiLabelTable(m_pCloneDocument); ;// 230384: コピペ印刷のために対応

            // The ID is kept only when m_bPreserveID is set, and Index only under
            // ItiApp.bNoIncreaseIndex.
            if (m_bPreserveID)
                clone.ID = ID;            // IDのコピー
            if (ItiApp.bNoIncreaseIndex)
                clone.Index = Index;      // 位置の保存

            // State, selection, begin row, grid and margins are copied directly. Copying
            // _nBeginRow does not rebind the copy's data.
            clone._state = _state;
            clone.SelState = SelState;
            clone._nBeginRow = _nBeginRow;
            clone.m_nNumColumns = m_nNumColumns;
            clone.m_nNumRows = m_nNumRows;
            clone.m_vMargin = m_vMargin;
            clone.m_hMargin = m_hMargin;
            clone._is_printed = _is_printed;

            clone._fcurl = _fcurl;
            clone.Name = Name;
            clone._Position = _Position;
            clone.SetSelection = SetSelection;

            // Each child receives this table's m_bPreserveID and m_pCloneDocument before its own
            // Clone, so child copies follow the same document and ID rules as the table.
            foreach (ItiRect r in m_listRects)
            {
                ((ItiRect)r).m_bPreserveID = m_bPreserveID;
                ((ItiRect)r).m_pCloneDocument = m_pCloneDocument;
                ItiRect c1 = ((ItiRect)r).Clone() as ItiRect;
                // The Name is set explicitly on each child copy after the child's own Clone.
                c1.Name = r.Name;
                clone.m_listRects.Add(c1);
            }

            foreach (ItiCheck r in m_listChecks)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiCheck check = (ItiCheck)r.Clone();
                check.Name = r.Name;
                clone.m_listChecks.Add(check);
            }

            foreach (ItiShape r in m_listShapes)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiShape s = (ItiShape)r.Clone();
                s.Name = r.Name;
                clone.m_listShapes.Add(s);
            }

            foreach (ItiImage r in m_listImages)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiImage i = (ItiImage)r.Clone();
                i.Name = r.Name;
                clone.m_listImages.Add(i);
            }

            foreach (ItiQRCode r in m_listQrcode)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiQRCode i = (ItiQRCode)r.Clone();
                i.Name = r.Name;
                clone.m_listQrcode.Add(i);
            }

            foreach (ItiBarCode r in m_listBarcode)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiBarCode i = (ItiBarCode)r.Clone();
                i.Name = r.Name;
                clone.m_listBarcode.Add(i);
            }

            // The NewCell lists are cloned separately, so a copy made during an edit gets template
            // objects of its own instead of sharing the original's, and those templates are
            // distinct instances from the copy's main-list entries.
            int nRectIndex = 0;
            foreach (ItiRect r in NewCellRects)
            {
                ((ItiRect)r).m_pCloneDocument = m_pCloneDocument;
                ((ItiRect)r).m_bPreserveID = m_bPreserveID;
                ItiRect c1 = (ItiRect)((ItiRect)r).Clone();
                c1.Name = r.Name;
                clone.NewCellRects.Add(c1);
                nRectIndex++;
            }

            foreach (ItiCheck r in NewCellChecks)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiCheck check = (ItiCheck)r.Clone();
                check.Name = r.Name;
                clone.NewCellChecks.Add(check);
                nRectIndex++;
            }

            foreach (ItiShape r in NewCellShapes)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiShape c1 = (ItiShape)r.Clone();
                c1.Name = r.Name;
                clone.NewCellShapes.Add(c1);
                nRectIndex++;
            }

            foreach (ItiImage r in NewCellImages)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiImage c1 = (ItiImage)r.Clone();
                c1.Name = r.Name;
                clone.NewCellImages.Add(c1);
                nRectIndex++;
            }

            foreach (ItiQRCode r in NewCellQrcode)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiQRCode c1 = (ItiQRCode)r.Clone();
                c1.Name = r.Name;
                clone.NewCellQrcode.Add(c1);
                nRectIndex++;
            }

            foreach (ItiBarCode r in NewCellBarcode)
            {
                r.m_pCloneDocument = m_pCloneDocument;
                r.m_bPreserveID = m_bPreserveID;
                ItiBarCode c1 = (ItiBarCode)r.Clone();
                c1.Name = r.Name;
                clone.NewCellBarcode.Add(c1);
                nRectIndex++;
            }

            // The layout caches, transparency and focus indices are copied after the children,
            // with _Position assigned a second time before EndResize is called.
            clone.SetPreview = SetPreview;
            clone.m_bCopying = m_bCopying;
            clone.SetLockRate = SetLockRate;
            clone.SetLockRegion = SetLockRegion;
            clone._fcurl = _fcurl;
            clone.fObjectHW = fObjectHW;
            clone._ptfcenter = _ptfcenter;
            clone._szfsize = _szfsize;
            clone._Position = _Position;
            clone.m_nTransparent = m_nTransparent;
            // The focus indices carry over, so a copy of an EDITING table keeps the same focus
            // cell.
            clone.ForcedColIdx = ForcedColIdx;
            clone.ForcedRowIdx = ForcedRowIdx;

            clone.EndResize();

            m_pCloneDocument = null;
            m_bPreserveID = false;
            return clone;
        }

        // 描画
        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // The outer container scales by 1 / zoom, so the grid is drawn in screen units and
            // coordinates are multiplied by zoom by hand. The EndContainer at the end restores the
            // caller's transform.
            GraphicsContainer ContainerTo = graphics.BeginContainer();

            // 縮尺を解除
            if (!ItiApp.IsProcessCommandLine)
                graphics.ScaleTransform((float)(1 / ItiApp.MainFrame.Document.m_fZoom), (float)(1 / ItiApp.MainFrame.Document.m_fZoom));

            SizeF szfDoc = new SizeF();
            if (ItiApp.IsProcessCommandLine)
            {
                // The command-line path takes the background size from ItiApp.itiDoc.TabDocument
                // and draws without any zoom factor.
                szfDoc.Width = (float)ItiApp.itiDoc.TabDocument.BackgroundImage.Width;
                szfDoc.Height = (float)ItiApp.itiDoc.TabDocument.BackgroundImage.Height;
            }
            else
            {
                szfDoc.Width = (float)ItiApp.MainFrame.Document.BackgroundImage.Width;
                szfDoc.Height = (float)ItiApp.MainFrame.Document.BackgroundImage.Height;
            }

            // Object coordinates are relative to the background image's center, so half the image
            // size is added before zooming. Example: Left -50 on an image 400 wide at zoom 2 gives
            // X = (-50 + 200) * 2 = 300.
            RectangleF rectf = new RectangleF((Region.Left + szfDoc.Width / 2) * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom),
              (Region.Top + szfDoc.Height / 2) * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom),
              Region.Width * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom),
              Region.Height * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom));
            // The overlay alpha is (100 - m_nTransparent) / 100 * 90. Transparency 0 gives alpha
            // 90, 50 gives 45, and 100 gives 0.
            int m_trans = (int)((100 - m_nTransparent) / 100.0 * 90d);

            SolidBrush myBrush = new SolidBrush(Color.FromArgb(m_trans, Color.Yellow.R, Color.Yellow.G, Color.Yellow.B));
            Pen myPen = new Pen(Color.Red, 2);

            // A table still being created shows only a yellow box with a red border, on screen but
            // never in print, and none of its children are drawn.
            if (_state == ItiLabelTableState.CREATING)  // 作成中
            {
                // バックグラウンド印刷で　強制編集ラベル表の画像が出力されるのをやめた
                if (!bprint)
                {
                    graphics.FillRectangle(myBrush, rectf);
                    graphics.DrawRectangle(myPen, rectf.X, rectf.Y, rectf.Width, rectf.Height);
                }
            }
            else   // 作成済み
            {
                // The gray cell fill uses the same alpha as the yellow overlay.
                SolidBrush myBrush2 = new SolidBrush(Color.FromArgb(m_trans, Color.Gray.R, Color.Gray.G, Color.Gray.B));
                Pen myPen2 = new Pen(Color.FromArgb(255, 147, 147, 147), 2);
                // Cell size in screen units. The margins are multiplied by zoom to match rectf,
                // which is already zoomed.
                SizeF szfsize = new SizeF((rectf.Width - m_hMargin * (m_nNumColumns - 1) * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom)) / m_nNumColumns,
                    (rectf.Height - m_vMargin * (m_nNumRows - 1) * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom)) / m_nNumRows);
                float fTop;
                float fLeft;
                RectangleF rt;

                // The gray cell fills and borders are screen-only guides; print output gets only
                // the children.
                if (!bprint)
                {
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        // The row offset steps by the zoomed cell height plus the zoomed margin,
                        // matching the cell layout used in document units.
                        fTop = rectf.Y + (szfsize.Height + m_vMargin * (ItiApp.IsProcessCommandLine ? 1 :
                            (float)ItiApp.MainFrame.Document.m_fZoom)) * i;
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            fLeft = rectf.X + (szfsize.Width + m_hMargin * (ItiApp.IsProcessCommandLine ? 1 :
                                (float)ItiApp.MainFrame.Document.m_fZoom)) * j;
                            rt = new RectangleF(fLeft, fTop, szfsize.Width, szfsize.Height);
                            graphics.FillRectangle(myBrush2, rt);
                        }
                    }
                }

                if (!bprint)
                {
                    for (int i = 0; i < m_nNumRows; i++)
                    {
                        fTop = rectf.Y + (szfsize.Height + m_vMargin * (ItiApp.IsProcessCommandLine ? 1 :
                            (float)ItiApp.MainFrame.Document.m_fZoom)) * i;
                        for (int j = 0; j < m_nNumColumns; j++)
                        {
                            fLeft = rectf.X + (szfsize.Width + m_hMargin * (ItiApp.IsProcessCommandLine ? 1 :
                                (float)ItiApp.MainFrame.Document.m_fZoom)) * j;
                            graphics.DrawRectangle(myPen2, fLeft, fTop, szfsize.Width, szfsize.Height);
                        }
                    }
                }

                // The inner container reapplies the zoom, so children draw in document coordinates
                // as they would at the top level.
                GraphicsContainer ContainerTo2 = graphics.BeginContainer();
                if (!ItiApp.IsProcessCommandLine)
                    graphics.ScaleTransform((float)ItiApp.MainFrame.Document.m_fZoom, (float)ItiApp.MainFrame.Document.m_fZoom);

                // 矩形
                foreach (ItiRect r in m_listRects)
                {
                    // Objects in a NewCell list are skipped because they were also added to the
                    // document's object list when editing began. All children are skipped when the
                    // table is narrower or shorter than a single margin.
                    int index = NewCellRects.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }
                foreach (ItiCheck r in m_listChecks)
                {
                    int index = NewCellChecks.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }
                foreach (ItiShape r in m_listShapes)
                {
                    int index = NewCellShapes.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }
                foreach (ItiImage r in m_listImages)
                {
                    int index = NewCellImages.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }
                foreach (ItiQRCode r in m_listQrcode)
                {
                    int index = NewCellQrcode.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }
                foreach (ItiBarCode r in m_listBarcode)
                {
                    int index = NewCellBarcode.IndexOf(r);
                    if (index > -1 || Region.Width < m_hMargin || Region.Height < m_vMargin)
                        continue;
                    r.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
                }

                graphics.EndContainer(ContainerTo2);

                // While editing, the focus cell is highlighted in yellow and red. With missing
                // indices, _state drops straight to NORMAL without running the State setter's
                // commit.
                if (_state == ItiLabelTableState.EDITING)
                {
                    // 強制編集ラベル表状態時　強制編集する場所の表示
                    if (ForcedRowIdx == -1 || ForcedColIdx == -1)
                    {
                        _state = ItiLabelTableState.NORMAL;
                    }
                    else
                    {
                        // The highlight reuses the zoomed cell size and steps, so it covers
                        // exactly the focus cell's gray guide.
                        RectangleF rectL = new RectangleF(rectf.Left + (szfsize.Width + m_hMargin * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom)) * ForcedColIdx,
                            rectf.Top + (szfsize.Height + m_vMargin * (ItiApp.IsProcessCommandLine ? 1 : (float)ItiApp.MainFrame.Document.m_fZoom)) * ForcedRowIdx,
                            szfsize.Width, szfsize.Height);

                        // バックグラウンド印刷で　強制編集ラベル表の画像が出力されるのをやめた
                        if (!bprint)
                        {
                            graphics.FillRectangle(myBrush, rectL);
                            graphics.DrawRectangle(myPen, rectL.X, rectL.Y, rectL.Width, rectL.Height);
                        }
                    }
                }
            }

            myPen.Dispose();
            myPen = null;
            myBrush.Dispose();
            myBrush = null;

            graphics.EndContainer(ContainerTo);
        }

        // 回転の可否
        public override bool CanRotate
        {
            get { return false; }
        }

        // 画像リサイズの必要性
        public override bool MustGenerateRegionChange
        {
            get { return true; }
        }

        // 透明フラグ
        public override bool IsNoBackColor
        {
            get
            {
                // With no rects, the flag follows m_nTransparent. Otherwise it is true only when
                // every rect has no back color, and any disagreement among the rects reports
                // false.
                if (m_listRects.Count == 0)
                    return m_nTransparent == 100;
                else
                {
                    bool bEquals = true;
                    bool bfirst = m_listRects[0].IsNoBackColor;
                    foreach (ItiRect r in m_listRects)
                    {
                        if (bfirst != r.IsNoBackColor)
                        {
                            bEquals = false;
                            break;
                        }
                    }

                    if (bEquals)
                        return bfirst;
                    else
                        return false;
                }
            }
            set
            {
                // Setting the flag stores 100 or 0 in m_nTransparent, which also drives the
                // overlay alpha in Draw, and pushes the flag to every rect. Other child kinds are
                // left untouched.
                m_nTransparent = value ? 100 : 0;

                foreach (ItiRect r in m_listRects)
                {
                    r.IsNoBackColor = value;
                }
            }
        }

        // プロクラティ用テーブルオブジェクト型を返します
        public override Type GetPropertyType()
        {
            return typeof(PropSheet.Commons.ItiPrpLabelTable);
        }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // A loaded table never starts with a focus cell, so it cannot enter EDITING until new
            // indices are set.
            ForcedColIdx = ForcedRowIdx = -1;

            // Each optional list that came back null is replaced with an empty one, so the
            // counting and loops in this class work on older streams. m_listRects is not optional
            // and gets no such check.
            if (m_listShapes == null)
                m_listShapes = new List<ItiShape>();
            if (m_listImages == null)
                m_listImages = new List<ItiImage>();
            if (m_listChecks == null)
                m_listChecks = new List<ItiCheck>();
            if (m_listQrcode == null)
                m_listQrcode = new List<ItiQRCode>();
            if (m_listBarcode == null)
                m_listBarcode = new List<ItiBarCode>();

            // The NewCell lists get the same null replacement, since Clear, IndexOf and Count are
            // called on them without null checks.
            if (NewCellRects == null)
                NewCellRects = new List<ItiRect>();
            if (NewCellShapes == null)
                NewCellShapes = new List<ItiShape>();
            if (NewCellImages == null)
                NewCellImages = new List<ItiImage>();
            if (NewCellChecks == null)
                NewCellChecks = new List<ItiCheck>();
            if (NewCellQrcode == null)
                NewCellQrcode = new List<ItiQRCode>();
            if (NewCellBarcode == null)
                NewCellBarcode = new List<ItiBarCode>();

            // When ItiApp.TPVersion is below 6, _state is forced to NORMAL. A missing _state would
            // otherwise hold CREATING, the enum's zero value.
            if ((int)ItiApp.TPVersion < 6)
                _state = ItiLabelTableState.NORMAL;

            // Reattaches the owning document, taken from the command-line document or from the
            // main window depending on ItiApp.IsProcessCommandLine.
            if (m_pDocument == null)
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
        }
    }
}
