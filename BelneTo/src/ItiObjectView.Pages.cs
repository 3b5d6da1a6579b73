namespace BelneTo
{
    /// <summary>
    /// The continuous page view: page n shows the n-th table row whose print box (column 0) is
    /// checked, as m_nContinue_PageCount counts them.
    /// </summary>
    internal partial class ItiObjectView
    {
        static bool IsRowChecked(FarPoint.Win.Spread.SheetView sheet, int nRow)
        {
            object value = sheet.GetValue(nRow, 0);
            return value is bool && (bool)value;
        }

        /// <summary>The table row shown on a page, or -1 when no row is.</summary>
        public int Convert_PageToRowIndex(int nPage)
        {
            FarPoint.Win.Spread.SheetView sheet = Document.m_itiTable == null ? null : Document.m_itiTable.m_sheet;
            if (sheet == null || nPage < 0)
                return -1;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (IsRowChecked(sheet, i) && nPage-- == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>The page that shows a table row, or -1 when the row is on no page.</summary>
        public int Convert_RowToPageIndex(int nRow)
        {
            FarPoint.Win.Spread.SheetView sheet = Document.m_itiTable == null ? null : Document.m_itiTable.m_sheet;
            if (sheet == null || nRow < 0 || nRow >= sheet.RowCount || !IsRowChecked(sheet, nRow))
                return -1;
            int nPage = 0;
            for (int i = 0; i < nRow; i++)
            {
                if (IsRowChecked(sheet, i))
                    nPage++;
            }
            return nPage;
        }
    }
}
