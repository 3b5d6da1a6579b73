using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using BelneTo.Objects;

namespace BelneTo
{
    /// <summary>
    /// Table pages, formula cells, virtual guides, the printer offset mark and the old file formats
    /// of a page.
    /// </summary>
    internal partial class ItiDocument
    {
        /// <summary>
        /// The frame printed to measure the printer offset, in points: the arrow of
        /// ItiObjectView.PrintForAdjustOffset points at its corner 100 pt from both paper edges.
        /// </summary>
        public static readonly Rectangle AdjustOffsetRect = new Rectangle(100, 100, 200, 200);

        /// <summary>Distance (points) within which a virtual guide catches an edge.</summary>
        const float VIRTUAL_SNAP_DISTANCE = 5.0f;

        /// <summary>The document's unit, as the unit conversions use it.</summary>
        public ItiUnit m_enumUnit
        {
            get { return CurrentUnit(false); }
        }

        /// <summary>The page number (from 1) of a table row, 0 when the row is on no page.</summary>
        public int GetPageNum(int nRow)
        {
            return m_itiTable == null || m_itiTable.SheetView == null ? 0 : m_itiTable.GetPageNum(nRow);
        }

        /// <summary>True when the table groups its rows into pages by marked columns.</summary>
        public bool IsMultiPage()
        {
            return m_itiTable != null && m_itiTable.SheetView != null && m_itiTable.IsMultiPage();
        }

        /// <summary>
        /// The table rows one printed page takes: the most rows a table link or label table shows,
        /// 1 when the page has neither (one row per page).
        /// </summary>
        public int GetTotalRowsCountPerPage()
        {
            int n = 1;
            foreach (ItiDrawObject obj in AllObjects(m_listObjects))
            {
                if (obj is ItiTableLink)
                    n = Math.Max(n, ((ItiTableLink)obj).m_nNumRows);
                else if (obj is ItiLabelTable)
                    n = Math.Max(n, ((ItiLabelTable)obj).m_nNumRows * ((ItiLabelTable)obj).m_nNumColumns);
            }
            return n;
        }

        /// <summary>Every text box of the page: group members, table link and label table cells included.</summary>
        IEnumerable<ItiRect> AllRects()
        {
            foreach (ItiDrawObject obj in AllObjects(m_listObjects))
            {
                if (obj is ItiRect)
                    yield return (ItiRect)obj;
                else if (obj is ItiTableLink)
                    foreach (ItiRect rect in ((ItiTableLink)obj).m_listLinkRect)
                        yield return rect;
                else if (obj is ItiLabelTable)
                    foreach (ItiRect rect in ((ItiLabelTable)obj).m_listRects)
                        yield return rect;
            }
        }

        /// <summary>
        /// The text box whose value stands in a cell of the formula sheet (0-based row and column):
        /// a table link cell at its cell label, any other box at row Index - 1 of column 500 (499
        /// inside a label table).
        /// </summary>
        public ItiRect GetCellRect(int nRow, int nCol)
        {
            foreach (ItiRect rect in AllRects())
            {
                int row = rect.Index, col = rect.IsInLabelTable ? 499 : 500;
                if (!string.IsNullOrEmpty(rect.m_TableCellLabel))
                    ItiApp.GetCellFromTag(rect.m_TableCellLabel.Replace("t", ""), ref row, ref col);
                if (row - 1 == nRow && col == nCol)
                    return rect;
            }
            return null;
        }

        /// <summary>The text box a formula names as "n" + index, or null.</summary>
        public ItiRect GetItiRectFromFormulaIndex(int nIndex)
        {
            foreach (ItiRect rect in AllRects())
                if (rect.Index == nIndex && string.IsNullOrEmpty(rect.m_TableCellLabel))
                    return rect;
            return null;
        }

        static RectangleF Normalize(RectangleF rt)
        {
            return RectangleF.FromLTRB(Math.Min(rt.Left, rt.Right), Math.Min(rt.Top, rt.Bottom), Math.Max(rt.Left, rt.Right), Math.Max(rt.Top, rt.Bottom));
        }

        static void MatchLine(float from, float to, int nCode, ItiDrawObject obj, ref float best, ref float delta, ref int nLine, ref ItiDrawObject match)
        {
            if (Math.Abs(to - from) < best)
            {
                best = Math.Abs(to - from);
                delta = to - from;
                nLine = nCode;
                match = obj;
            }
        }

        /// <summary>
        /// Virtual guides: finds the nearest edge or centre line of an unselected object that the
        /// moved rectangle's edges (only the dragged ones when a handle is held) come within
        /// VIRTUAL_SNAP_DISTANCE of, and returns the shift onto it. itiyRect gets the object of the
        /// vertical line and itixRect that of the horizontal one; the low byte of nLineInfo tells
        /// the vertical line and the next byte the horizontal one (EDIT_VIRTUAL_SNAPLINE). Centres
        /// are matched only when a single object is moved.
        /// </summary>
        public PointF ThroughSnapVirtual(RectangleF rtMoved, ItiEnumResize state, ref ItiDrawObject itixRect, ref ItiDrawObject itiyRect, ref int nLineInfo, bool bSingle)
        {
            RectangleF r = Normalize(rtMoved);
            bool bLeft = state == ItiEnumResize.None || state == ItiEnumResize.Left || state == ItiEnumResize.LeftTop || state == ItiEnumResize.LeftBottom;
            bool bRight = state == ItiEnumResize.None || state == ItiEnumResize.Right || state == ItiEnumResize.RightTop || state == ItiEnumResize.RightBottom;
            bool bTop = state == ItiEnumResize.None || state == ItiEnumResize.Top || state == ItiEnumResize.LeftTop || state == ItiEnumResize.RightTop;
            bool bBottom = state == ItiEnumResize.None || state == ItiEnumResize.Bottom || state == ItiEnumResize.LeftBottom || state == ItiEnumResize.RightBottom;
            bool bCentre = state == ItiEnumResize.None && bSingle;
            float bestX = VIRTUAL_SNAP_DISTANCE, bestY = VIRTUAL_SNAP_DISTANCE, dx = 0, dy = 0;
            int nV = 0, nH = 0;
            itixRect = itiyRect = null;
            foreach (ItiDrawObject obj in m_listObjects)
            {
                if (obj.SetSelection || obj.SetPreview)
                    continue;
                RectangleF o = Normalize(obj.Region);
                if (bLeft)
                {
                    MatchLine(r.Left, o.Left, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LV1, obj, ref bestX, ref dx, ref nV, ref itiyRect);
                    MatchLine(r.Left, o.Right, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LV2, obj, ref bestX, ref dx, ref nV, ref itiyRect);
                }
                if (bRight)
                {
                    MatchLine(r.Right, o.Left, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RV1, obj, ref bestX, ref dx, ref nV, ref itiyRect);
                    MatchLine(r.Right, o.Right, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RV2, obj, ref bestX, ref dx, ref nV, ref itiyRect);
                }
                if (bTop)
                {
                    MatchLine(r.Top, o.Top, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LH1, obj, ref bestY, ref dy, ref nH, ref itixRect);
                    MatchLine(r.Top, o.Bottom, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LH2, obj, ref bestY, ref dy, ref nH, ref itixRect);
                }
                if (bBottom)
                {
                    MatchLine(r.Bottom, o.Top, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RH1, obj, ref bestY, ref dy, ref nH, ref itixRect);
                    MatchLine(r.Bottom, o.Bottom, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RH2, obj, ref bestY, ref dy, ref nH, ref itixRect);
                }
                if (bCentre)
                {
                    MatchLine(r.Left + r.Width / 2, o.Left + o.Width / 2, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_C, obj, ref bestX, ref dx, ref nV, ref itiyRect);
                    MatchLine(r.Top + r.Height / 2, o.Top + o.Height / 2, (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_CH, obj, ref bestY, ref dy, ref nH, ref itixRect);
                }
            }
            nLineInfo = nV | (nH << 8);
            return new PointF(dx, dy);
        }

        /// <summary>Deletes the page-setup exchange files (the named input, its output and the raw printer blobs) from the work folder.</summary>
        public static void ClearPgSetFiles(string strInFile)
        {
            foreach (string name in new string[] { strInFile, "pgset_out.XML", "devmode.raw", "devnames.raw" })
                File.Delete(ItiApp.WorkPath + name);
        }

        /// <summary>Rewrites a text file (read as UTF-8 unless its BOM says otherwise) in another encoding.</summary>
        public static void EncoderConvert(string strInFile, string strOutFile, Encoding encoding)
        {
            File.WriteAllText(strOutFile, File.ReadAllText(strInFile, Encoding.UTF8), encoding);
        }

        /// <summary>
        /// Saving in the old table format is refused (returns 0, not 1): the prepared tagged text
        /// is only the input of a converter whose output layout nothing here shows.
        /// </summary>
        public static int SaveAsOldTableFile(string strFileName, string strPreparedFile)
        {
            File.Delete(strPreparedFile);
            return 0;
        }

        /// <summary>
        /// Files of the third version (documents and tables) are refused: nothing here shows their
        /// layout. The table import then reports an invalid file; a document opens as an empty page.
        /// </summary>
        public bool OpenItipro3File(string strFileName)
        {
            return false;
        }

        /// <summary>Old documents of the sister program are refused too: their layout is not known here.</summary>
        public bool OpenJalrelin3File(string strFileName)
        {
            return false;
        }
    }
}
