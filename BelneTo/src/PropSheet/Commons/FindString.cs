/*
 * Runs a find and replace dialog over the main window's document. A search walks text rects at the
 * top level, inside groups and inside label tables, then walks the cells of a spreadsheet with
 * exactly one sheet, and selects each hit in the main window. Replace does the same walk and
 * rewrites each hit in place. Each caller passes the index fields back in, so the next call
 * resumes after the last hit; editing the text or changing the main window's selection resets them
 * to -1. makeFindList and makeFindAndReplaceList build each tab's scope on load and on activation,
 * and the tab-switching properties pick which copy is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelneTo.Objects;

using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Properties;

namespace BelneTo.PropSheet.Commons
{
    public partial class FindString : Form 
    {
        /// <summary>
        /// Search tab scope: the objects to walk, a row-by-column mask of the selected cells of the
        /// first sheet, and whether that mask limits table hits. makeFindList fills these.
        /// </summary>
        private List<ItiDrawObject> m_listSelectedObject1;  //通常
        private bool[][] m_listSelectedCell1;               //通常
        private bool m_bEnable1;                            //通常

        /// <summary>
        /// Replace tab copy of the same scope, filled only by makeFindAndReplaceList, so building
        /// one tab's scope leaves the other tab's intact.
        /// </summary>
        private List<ItiDrawObject> m_listSelectedObject2;  // 置換
        private bool[][] m_listSelectedCell2;               // 置換
        private bool m_bEnable2;                            // 置換

        /// <summary>
        /// Each tab keeps its own search scope. Tab 0 (search) reads and writes the fields ending
        /// in 1, and any other tab uses those ending in 2. So which copy a read or a write touches
        /// depends on the tab selected at that moment; makeFindList always fills the search tab's
        /// copy and makeFindAndReplaceList the replace tab's.
        /// </summary>
        List<ItiDrawObject> m_listSelectedObject
        {
            get
            {
                if (tabControl1.SelectedIndex == 0)
                    return m_listSelectedObject1;
                else
                    return m_listSelectedObject2;
            }
            set
            {
                if (tabControl1.SelectedIndex == 0)
                    m_listSelectedObject1 = value;
                else
                    m_listSelectedObject2 = value;
            }
        }

        /// <summary>
        /// Mask indexed [row][column], sized RowCount + 1 rows by ColumnCount columns. Column 0 and
        /// the extra row are never written, because the scan covers columns 1 to ColumnCount - 1
        /// only.
        /// </summary>
        bool[][] m_listSelectedCell
        {
            get
            {
                if (tabControl1.SelectedIndex == 0)
                    return m_listSelectedCell1;
                else
                    return m_listSelectedCell2;
            }
            set
            {
                if (tabControl1.SelectedIndex == 0)
                    m_listSelectedCell1 = value;
                else
                    m_listSelectedCell2 = value;
            }
        }

        /// <summary>
        /// With a single sheet this is false when fewer than two cells were selected at build time.
        /// In that case FindInTable ignores the mask and searches every scanned cell.
        /// </summary>
        bool m_bEnable
        {
            get
            {
                if (tabControl1.SelectedIndex == 0)
                    return m_bEnable1;
                else
                    return m_bEnable2;
            }
            set
            {
                if (tabControl1.SelectedIndex == 0)
                    m_bEnable1 = value;
                else
                    m_bEnable2 = value;
            }
        }

        /// <summary>
        /// Read only by the constructor, to choose the tab the dialog opens on.
        /// </summary>
        int mode = 1;  // 1 : 文字列検索、 2 ： 文字列置換（TableisLink）
        /// <summary>
        /// Set after an object pass ends with no hit, so the next click goes straight to the table.
        /// Cleared when the table pass also ends, when any text box changes, or on re-activation
        /// with a new selection.
        /// </summary>
        bool bIsNoInObject = false;                  // 検索文字が存在するか（置換する前の検索）
        /// <summary>
        /// Index, in the active tab's object list, of the object holding the last hit, or -1 to
        /// start from the first object. It is passed back into FindInObject as the resume point.
        /// </summary>
        int m_nIdxItiRect = -1;
        /// <summary>
        /// Position of the last hit inside the group's m_listGroupObject, or -1 when the hit was
        /// not in a group.
        /// </summary>
        int m_nIdxGroupRect = -1;
        /// <summary>
        /// Linear index of the last table hit, counted down each column: row = index % RowCount,
        /// column = index / RowCount + 1. Example: with RowCount 10, index 23 gives row 3, column
        /// 3. -1 means start from the first cell.
        /// </summary>
        int m_nIdxTableCell = -1;
        /// <summary>
        /// Position of the last hit inside a label table's m_listRects, or -1.
        /// </summary>
        int m_nIdxLabelTable = -1;
        /// <summary>
        /// Compared with the main window's selection on activation to decide whether the search
        /// position can be kept.
        /// </summary>
        List<object> m_listLeftSelection = null;   // what the main window had selected when the dialog was last left

        /// <summary>
        /// modp 1 opens the dialog on the search tab; any other value opens it on the replace tab.
        /// </summary>
        public FindString(int modp = 1)
        {

            mode = modp;
            InitializeComponent();
            this.ResetControlFont();
            textFind.Focus();

            tabControl1.SelectedIndex = mode == 1 ? 0 : 1;

            // Must run after InitializeComponent, because it reads the check boxes and text boxes
            // to enable the buttons.
            UpdateControls();
        }

        /// <summary>
        /// Enables scopes and buttons from the current document. The object scope needs a non-empty
        /// ItiRect at the top level or inside a top-level label table; rects that sit only inside
        /// groups do not count here.
        /// </summary>
        public void UpdateControls()
        {
            bool bComboExist = false;
            foreach (ItiDrawObject objDraw in ItiApp.MainFrame.Document.m_listObjects)
            {
                if (objDraw is ItiRect && ((ItiRect)objDraw).Text != "")
                {
                    bComboExist = true;
                    break;
                }
                else if (objDraw is ItiLabelTable)
                {
                    ItiLabelTable labelTable = objDraw as ItiLabelTable;
                    foreach (ItiDrawObject rect in labelTable.m_listRects)
                    {
                        if (rect is ItiRect && ((ItiRect)rect).Text != "")
                        {
                            bComboExist = true;
                            break;
                        }
                    }
                }
            }

            // LINKテーブルが存在なら置換対象領域から削除する。
            checkRect1.Enabled = ItiApp.MainFrame.Document.m_listObjects.Count > 0 & bComboExist;
            // The replace tab's table scope needs exactly one sheet and no data link, so linked
            // table data is never rewritten through this dialog.
            checkTable1.Enabled = ItiApp.MainFrame.GetSpread().Sheets.Count == 1 && !ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked; ;
            // Unchecking the box as well as disabling it keeps butNext_Click and the replace
            // handlers from scanning the table, because they test Checked and not Enabled.
            if (checkTable1.Enabled == false)
                checkTable1.Checked = false;

            // A button is usable only when the find text is non-empty and at least one scope is
            // both enabled and checked. Replace and replace-all follow the find-next state.
            butNext1.Enabled = textFind1.Text != "" && ( (checkTable1.Enabled && checkTable1.Checked) || (checkRect1.Enabled && checkRect1.Checked));
            butReplace.Enabled = butNext1.Enabled;
            butRplaceAll.Enabled = butNext1.Enabled;

            checkRect.Enabled = ItiApp.MainFrame.Document.m_listObjects.Count > 0 & bComboExist;
            // The search tab allows a linked table. Only the one-sheet condition disables its
            // table scope.
            checkTable.Enabled = ItiApp.MainFrame.GetSpread().Sheets.Count == 1;
            butNext.Enabled = textFind.Text != "" && ((checkTable.Enabled && checkTable.Checked) || (checkRect.Enabled && checkRect.Checked));
        }

        /// <summary>
        /// Shared by both tabs' find-next buttons; the sender picks the tab's controls. The object
        /// pass runs first and returns on a hit. A miss closes label-table editing, clears the
        /// selection and sets bIsNoInObject. The table pass then runs in the same click and returns
        /// on a hit. Otherwise the positions reset and the user is asked whether to continue.
        /// </summary>
        void butNext_Click(object sender, EventArgs e)
        {
            string strFind = (sender == butNext) ? textFind.Text : textFind1.Text;
            if (strFind == "")
                return;

            if ((sender == butNext ? checkRect.Checked : checkRect1.Checked) && !bIsNoInObject)
            {
                // sender == butNext1 selects replace mode: linked-field rects are skipped, and
                // rects with m_bUseComma are matched on Text instead of m_strNumerical.
                m_nIdxItiRect = FindInObject(m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind, sender == butNext1);

                if (m_nIdxItiRect >= 0)
                {
                    ItiApp.MainFrame.Workspace.Invalidate();
                    ItiApp.MainFrame.ShowProperty();
                    this.Focus();

                    return;
                }
                else
                {
                    // No more object hits: any label table left in editing by a previous hit goes
                    // back to NORMAL before the selection is cleared.
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                    }
                    ItiApp.MainFrame.View.SelctedObjectAll.Clear();
                    ItiApp.MainFrame.Workspace.Invalidate();
                    ItiApp.MainFrame.ShowProperty();
                    this.Focus();

                    // Later clicks skip the object pass until the table pass is also exhausted or
                    // the inputs change.
                    bIsNoInObject = true;
                }
            }

            if ((sender == butNext && checkTable.Checked) || (sender == butNext1 && checkTable1.Checked))
            {
                // Resumes from the cell after the last table hit; the result is the new linear
                // index or -1.
                m_nIdxTableCell = FindInTable(m_nIdxTableCell, strFind, sender == butNext1);
                if (m_nIdxTableCell >= 0)
                {
                    return;
                }
            }

            // Reached only when neither pass produced a hit. Clearing the positions makes the next
            // click wrap to the first object and the first cell.
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;

            // After the reset above both indices are -1, so this holds whenever the clicking tab
            // has a scope box checked.
            if ((sender == butNext1 && (checkTable1.Checked || checkRect1.Checked) && m_nIdxItiRect < 0)
                || (sender == butNext1 && (checkRect1.Checked || checkTable1.Checked) && m_nIdxTableCell < 0)
                || (sender == butNext1 && (checkRect1.Checked && checkTable1.Checked) && m_nIdxItiRect <0 && m_nIdxTableCell <0)
                || (sender == butNext && (checkTable.Checked || checkRect.Checked) && m_nIdxItiRect <0)
                || (sender == butNext && (checkRect.Checked || checkTable.Checked) && m_nIdxTableCell < 0)
                || (sender == butNext && (checkRect.Checked && checkTable.Checked) && m_nIdxItiRect < 0 && m_nIdxTableCell < 0))
            {
                // The replace tab clears the main window's selection. The search tab only closes
                // label-table editing.
                if (sender == butNext1)
                {
                    ItiApp.MainFrame.View.SelctedObjectAll.Clear();
                    ItiApp.MainFrame.Workspace.Invalidate();
                    ItiApp.MainFrame.ShowProperty();
                    this.Focus();
                }
                else
                {
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                        ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                }
                // On Yes the dialog stays open with the positions already reset, so the next click
                // starts over. On No the dialog closes.
                if (MessageBox.Show(Resources.ReplaceString0, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                }
                else
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// オブジェクト内を検索
        /// </summary>
        /// <param name="strFind">検索文字列</param>
        /// <returns>見つかったオブジェクトのインデックス, 見つからなかったら-1</returns>
        int FindInObject(int nIdxRect ,ref int nSubGroupIdx, ref int nSubLabelTableIdx, string strFind, bool ReplaceMode)
        {
            // Scans the active tab's object list from the object after nIdxRect, descending into
            // groups and label tables. nSubGroupIdx and nSubLabelTableIdx carry the position
            // inside a container in and out. On a hit, only that rect is selected and the
            // top-level index is returned; on a miss -1 is returned and the sub-indices are
            // cleared.
            MainFrame mainFrame = ItiApp.MainFrame;

            // In replace mode the option boxes come from the replace tab; otherwise from the
            // search tab.
            bool bCaptain = ReplaceMode ? checkIdentCaptain1.Checked : checkIdentCaptain.Checked;
            bool bWorH = ReplaceMode ? checkIdentWH1.Checked : checkIdentWH.Checked;
            bool bMatchAll = ReplaceMode ? checkMatchAll1.Checked : checkMatchAll.Checked;

            // The same width and case normalisation is applied to every candidate text before
            // comparing, so with both boxes unchecked only the JaHalf2Full, lowercased forms must
            // match.
            strFind = bWorH ? strFind : ItiDocument.JaHalf2Full(strFind);
            strFind = bCaptain ? strFind : strFind.ToLower();
            bool bFindStatus;
            string strTmp = "";
            try
            {
                int nOffsetIdx = nIdxRect;

                int tmpIdx = nIdxRect;
                nIdxRect = -1;

                // Clears the main window's selection before scanning, so after a hit only that
                // rect is selected and after a miss nothing is.
                mainFrame.View.ClearSelectObjectList(mainFrame.Workspace, true);

                // If the last hit was inside a group or label table, the start steps back by one
                // so the loop revisits that container and resumes inside it. Example: last hit at
                // group 4, member 1 gives tmpIdx 3. The loop starts at i = 4, keeps the sub-index
                // because i equals nOffsetIdx, and continues at member 2.
                if (tmpIdx >= 0 && tmpIdx < m_listSelectedObject.Count
                    && (m_listSelectedObject[tmpIdx] is ItiGroup || m_listSelectedObject[tmpIdx] is ItiLabelTable))
                    tmpIdx--;

                // Math.Max turns a start of -1 into index 0, so a fresh search begins at the first
                // object.
                for (int i = Math.Max(0, tmpIdx + 1); i < m_listSelectedObject.Count; i++)
                {
                    if (m_listSelectedObject[i] is ItiRect)
                    {
                        // While table data is linked, replace mode passes over rects bound to a
                        // table field, so their values are left as they are.
                        if (ReplaceMode && (m_listSelectedObject[i] as ItiRect).TableFieldIndex > -1
                            && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                            continue;

                        // Rects that belong to a label table are skipped at the top level; they
                        // are reached through their label table instead.
                        if (!((ItiRect)m_listSelectedObject[i]).IsInLabelTable)
                        {
                            // Search mode matches comma-formatted rects on their m_strNumerical
                            // form; replace mode always reads Text.
                            if (!ReplaceMode && ((ItiRect)m_listSelectedObject[i]).m_bUseComma)
                                strTmp = ((ItiRect)m_listSelectedObject[i]).m_strNumerical;
                            else
                                strTmp = ((ItiRect)m_listSelectedObject[i]).Text;

                            strTmp = bWorH ? strTmp : ItiDocument.JaHalf2Full(strTmp);
                            strTmp = bCaptain ? strTmp : strTmp.ToLower();

                            // Match-all needs equality of the normalised strings; otherwise a
                            // substring is enough. Example: "ab" in "cab" matches only with
                            // match-all off.
                            bFindStatus = bMatchAll ? strTmp == strFind : strTmp.IndexOf(strFind) != -1;
                            // 同値の判定はここで行う。
                            if (bFindStatus)
                            {
                                // Leaves any label table still in editing from an earlier hit
                                // before selecting a rect elsewhere.
                                if (mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                                    mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

                                nIdxRect = i;
                                m_listSelectedObject[nIdxRect].SetSelection = true;
                                mainFrame.View.SelctedObjectAll.Add(m_listSelectedObject[nIdxRect]);

                                return nIdxRect;
                            }
                        }
                    }
                    else if (m_listSelectedObject[i] is ItiGroup)
                    {
                        // Entering a group other than the one holding the last hit starts that
                        // group at its first member.
                        if (i != nOffsetIdx)
                            nSubGroupIdx = -1;
                        ItiGroup groupObj = m_listSelectedObject[i] as ItiGroup;

                        // If the last hit inside this group was in a label table, the member index
                        // steps back so that table is revisited and resumes after its last rect.
                        if (nSubGroupIdx >= 0 && nSubGroupIdx < groupObj.m_listGroupObject.Count
                            && groupObj.m_listGroupObject[nSubGroupIdx] is ItiLabelTable)
                            nSubGroupIdx--;

                        for (int j = Math.Max(0, nSubGroupIdx + 1); j < groupObj.m_listGroupObject.Count; j++)
                        {
                            if (groupObj.m_listGroupObject[j] is ItiRect)
                            {
                                if (ReplaceMode && (groupObj.m_listGroupObject[j] as ItiRect).TableFieldIndex > -1
                                    && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                    continue;

                                if (!ReplaceMode && ((ItiRect)groupObj.m_listGroupObject[j]).m_bUseComma)
                                    strTmp = ((ItiRect)groupObj.m_listGroupObject[j]).m_strNumerical;
                                else
                                    strTmp = ((ItiRect)groupObj.m_listGroupObject[j]).Text;

                                strTmp = bWorH ? strTmp : ItiDocument.JaHalf2Full(strTmp);
                                strTmp = bCaptain ? strTmp : strTmp.ToLower();

                                bFindStatus = bMatchAll ? strTmp == strFind : strTmp.IndexOf(strFind) != -1;
                                // 同値の判定はここで行う。
                                if (bFindStatus)
                                {
                                    if (mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                                        mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

                                    nIdxRect = i;
                                    nSubGroupIdx = j;
                                    nSubLabelTableIdx = -1;
                                    groupObj.m_listGroupObject[j].SetSelection = true;
                                    mainFrame.View.SelctedObjectAll.Add(groupObj.m_listGroupObject[j]);

                                    return nIdxRect;
                                }
                            }
                            else if (groupObj.m_listGroupObject[j] is ItiLabelTable)
                            {
                                // The label table position is kept only for the label table that
                                // holds the last hit; any other one starts at its first rect.
                                if (i != nOffsetIdx || j != nSubGroupIdx + 1)
                                    nSubLabelTableIdx = -1;
                                ItiLabelTable labelTableObj = groupObj.m_listGroupObject[j] as ItiLabelTable;

                                // Rects of a label table are visited in list order, starting after
                                // the last hit's position or at 0.
                                for (int k = Math.Max(0, nSubLabelTableIdx + 1); k < labelTableObj.m_listRects.Count; k++)
                                {
                                    if (labelTableObj.m_listRects[k] != null)
                                    {
                                        // The same linked-field skip as for top-level rects.
                                        if (ReplaceMode && labelTableObj.m_listRects[k].TableFieldIndex > -1
                                            && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                            continue;

                                        if (!ReplaceMode && labelTableObj.m_listRects[k].m_bUseComma)
                                            strTmp = labelTableObj.m_listRects[k].m_strNumerical;
                                        else
                                            strTmp = labelTableObj.m_listRects[k].Text;

                                        strTmp = bWorH ? strTmp : ItiDocument.JaHalf2Full(strTmp);
                                        strTmp = bCaptain ? strTmp : strTmp.ToLower();

                                        bFindStatus = bMatchAll ? strTmp == strFind : strTmp.IndexOf(strFind) != -1;
                                        // 同値の判定はここで行う。
                                        if (bFindStatus)
                                        {
                                            if (mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                                                mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

                                            nIdxRect = i;
                                            nSubGroupIdx = j;
                                            nSubLabelTableIdx = k;
                                            labelTableObj.m_listRects[k].SetSelection = true;
                                            mainFrame.View.SelctedObjectAll.Add(labelTableObj.m_listRects[k] as ItiDrawObject);

                                            // スクロール
                                            int nRows = labelTableObj.m_nNumRows;
                                            int nColumns = labelTableObj.m_nNumColumns;
                                            // The label table's rects are stored cell by cell,
                                            // with nRects rects per cell, row-major. Example: 2
                                            // rows, 3 columns and 12 rects give nRects 2; k = 7
                                            // gives row 7 / 6 = 1 and column (7 / 2) % 3 = 0.
                                            // Setting the forced indices and EDITING opens that
                                            // cell in the label table.
                                            int nRects = labelTableObj.m_listRects.Count / (nRows * nColumns);

                                            int row = k / (nRects * nColumns);
                                            int col = k / nRects % nColumns;
                                            labelTableObj.ForcedColIdx = col;
                                            labelTableObj.ForcedRowIdx = row;
                                            labelTableObj.State = ItiLabelTable.ItiLabelTableState.EDITING;

                                            return nIdxRect;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (m_listSelectedObject[i] is ItiLabelTable)
                    {
                        // A top-level label table other than the last hit's container starts at
                        // its first rect.
                        if (i != nOffsetIdx)
                            nSubLabelTableIdx = -1;
                        ItiLabelTable labelTableObj = m_listSelectedObject[i] as ItiLabelTable;

                        for (int k = Math.Max(0, nSubLabelTableIdx + 1); k < labelTableObj.m_listRects.Count; k++)
                        {
                            if (labelTableObj.m_listRects[k] != null)
                            {
                                if (ReplaceMode && labelTableObj.m_listRects[k].TableFieldIndex > -1
                                    && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                    continue;

                                if (!ReplaceMode && labelTableObj.m_listRects[k].m_bUseComma)
                                    strTmp = labelTableObj.m_listRects[k].m_strNumerical;
                                else
                                    strTmp = labelTableObj.m_listRects[k].Text;

                                strTmp = bWorH ? strTmp : ItiDocument.JaHalf2Full(strTmp);
                                strTmp = bCaptain ? strTmp : strTmp.ToLower();

                                bFindStatus = bMatchAll ? strTmp == strFind : strTmp.IndexOf(strFind) != -1;
                                // 同値の判定はここで行う。
                                if (bFindStatus)
                                {
                                    if (mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                                        mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

                                    nIdxRect = i;
                                    nSubLabelTableIdx = k;

                                    labelTableObj.m_listRects[k].SetSelection = true;
                                    mainFrame.View.SelctedObjectAll.Add(labelTableObj.m_listRects[k] as ItiDrawObject);

                                    // スクロール
                                    int nRows = labelTableObj.m_nNumRows;
                                    int nColumns = labelTableObj.m_nNumColumns;
                                    // Same cell-by-cell position from k as in the group case, so
                                    // the top-level label table opens at the hit's cell.
                                    int nRects = labelTableObj.m_listRects.Count / (nRows * nColumns);

                                    int row = k / (nRects * nColumns);
                                    int col = k / nRects % nColumns;
                                    labelTableObj.ForcedColIdx = col;
                                    labelTableObj.ForcedRowIdx = row;
                                    labelTableObj.State = ItiLabelTable.ItiLabelTableState.EDITING;

                                    return nIdxRect;
                                }
                            }
                        }
                    }
                }

                // Reached only when nothing matched after the start position. Clearing both
                // sub-indices makes the next call start every container at its first rect.
                nSubGroupIdx = -1; // グループ内の文字列オブジェクト数 ： 0 ~。
                nSubLabelTableIdx = -1;   // ラベルテーブル内の文字列オブジェクト数 ： 0 ~。

                return -1;
            }
            catch (Exception err)
            {
                // An exception is logged and reported as no hit, with the group sub-index cleared.
                ItiApp.WriteBJYLogFile(err.ToString());
                nSubGroupIdx = -1;

                return -1;
            }
        }

        int FindInTable(int nIdxTable, string strFind, bool ReplaceMode)
        {
            // Scans the first sheet, only when the spreadsheet has exactly one sheet. The scan
            // runs down each column from column 1 to ColumnCount - 1, starting after nIdxTable.
            // Example: with 5 rows and 4 columns it covers i = 0 to 14, and i = 7 is row 2, column
            // 2. The return is the hit's linear index or -1.
            MainFrame mainFrame = ItiApp.MainFrame;

            bool bCaptain = ReplaceMode ? checkIdentCaptain1.Checked : checkIdentCaptain.Checked;
            bool bWorH = ReplaceMode ? checkIdentWH1.Checked : checkIdentWH.Checked;
            bool bMatchAll = ReplaceMode ? checkMatchAll1.Checked : checkMatchAll.Checked;

            strFind = bWorH ? strFind : ItiDocument.JaHalf2Full(strFind);
            strFind = bCaptain ? strFind : strFind.ToLower();
            bool bFindStauts;

            string strTmp = "";

            try
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count == 1)
                {
                    FarPoint.Win.Spread.SheetView sheet = ItiApp.MainFrame.GetSpread().Sheets[0];

                    int nColumn = sheet.ColumnCount - 1;
                    int nRow = sheet.RowCount;

                    int nCol = -1;
                    int nRow2 = -1;
                    int nOffsetIdx = nIdxTable;
                    nIdxTable = -1;

                    for (int i = Math.Max(0, nOffsetIdx + 1); i < nColumn * nRow; i++)
                    {
                        nCol = i / nRow + 1;
                        nRow2 = i % nRow;

                        // Replace mode compares the cell's text and search mode its value, each
                        // turned into a string; Convert.ToString gives "" for an empty cell.
                        strTmp = Convert.ToString(ReplaceMode ? sheet.GetText(nRow2, nCol) : sheet.GetValue(nRow2, nCol));
                        strTmp = bWorH ? strTmp : ItiDocument.JaHalf2Full(strTmp);
                        strTmp = bCaptain ? strTmp : strTmp.ToLower();

                        bFindStauts = bMatchAll ? strTmp == strFind : strTmp.IndexOf(strFind) != -1;
                        // When the tab's scope has a cell mask, a match counts only if that cell
                        // was selected when the scope was built.
                        if (bFindStauts &&
                            (!m_bEnable || (m_bEnable && m_listSelectedCell[nRow2][nCol])))
                        {
                            // Drops the object selection so the cell is the only thing
                            // highlighted.
                            mainFrame.View.ClearSelectObjectList(mainFrame.Workspace, true);

                            nIdxTable = i;

                            sheet.ClearSelection();
                            // The hit becomes the active cell and is scrolled to the centre of the
                            // view.
                            sheet.SetActiveCell(nRow2, nCol, false);
                            sheet.FpSpread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Center,
                                FarPoint.Win.Spread.HorizontalPosition.Center);

                            // The row selector is turned on for each hit; OnFormClosing turns it
                            // off again.
                            sheet.ShowRowSelector = true;


                            ItiApp.MainFrame.ShowTablePane();
                            return i;
                        }
                    }
                }

                // Also returned when the spreadsheet does not have exactly one sheet, since no
                // cells are scanned then.
                return -1;
            }
            catch (Exception err)
            {
                ItiApp.WriteBJYLogFile(err.ToString());
                return -1;
            }

        }

        /// <summary>
        /// On closing, hides the row selector that table hits turned on, provided the spreadsheet
        /// has an active sheet.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (ItiApp.MainFrame.GetSpread().ActiveSheet == null)
                return;

            FarPoint.Win.Spread.SheetView sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
            sheet.ShowRowSelector = false;
        }

        /// <summary>
        /// Search tab find text changed: the positions reset so the next click starts from the
        /// first object and cell.
        /// </summary>
        private void textFindString_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;
            bIsNoInObject = false;
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Showing the dialog does not take activation from the main window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shared by both tabs' object-scope boxes; it only refreshes the enabled states.
        /// </summary>
        private void checkRect_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Shared by both tabs' table-scope boxes.
        /// </summary>
        private void checkTable_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Builds both tabs' scopes from the main window's selection at load time.
        /// </summary>
        private void FindString_Load(object sender, EventArgs e)
        {
            ItiApp.RescaleControlFont(this);
            textFind.Focus();

            makeFindList();
            makeFindAndReplaceList();
        }


        /// <summary>
        /// Builds the replace tab's scope. It keeps the selected ItiRect objects whose SetSelection
        /// is set; with fewer than two, the whole document is searched. The cell mask is read from
        /// the first sheet, and with fewer than two selected cells m_bEnable2 turns false so the
        /// whole sheet is scanned. Example: one selected rect and one selected cell means the whole
        /// document and the whole sheet.
        /// </summary>
        public void makeFindAndReplaceList()
        {
            // 置換画面で表領域内の文字検索する際に、選ばれたオブジェクトのリストを取る。
            m_listSelectedObject2 = new List<ItiDrawObject>();
            foreach (ItiDrawObject objDraw in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (objDraw is ItiRect && objDraw.SetSelection == true )
                {
                    m_listSelectedObject2.Add(objDraw);
                }
            }

            if (m_listSelectedObject2.Count < 2)
            {
                // This assigns the document's own list, not a copy, so the scope follows later
                // changes to that list.
                m_listSelectedObject2 = ItiApp.MainFrame.Document.m_listObjects;
            }

            m_bEnable2 = true;
            int cnt = 0;
            // With a sheet count other than one, the mask is left as it was and m_bEnable2 stays
            // true; FindInTable scans nothing in that case.
            if (ItiApp.MainFrame.GetSpread().Sheets.Count == 1)
            {
                FarPoint.Win.Spread.SheetView sheet = ItiApp.MainFrame.GetSpread().Sheets[0];

                int nRow = sheet.RowCount;
                int nColumn = sheet.ColumnCount - 1;

                int irow = -1;
                int icol = -1;
                m_listSelectedCell2 = new bool[nRow + 1][];
                for (int j = 0; j < nRow + 1; j++) m_listSelectedCell2[j] = new bool[nColumn + 1];

                // Walks the same column-major order as FindInTable, so mask entries line up with
                // the cells it tests.
                for (int i = 0; i < nColumn * nRow; i++)
                {
                    irow = i % nRow;
                    icol = i / nRow + 1;
                    m_listSelectedCell2[irow][icol] = sheet.IsSelected(irow, icol);
                    if (m_listSelectedCell2[irow][icol])
                    {
                        cnt++;
                    }
                }
                if (cnt < 2)
                {
                    m_bEnable2 = false;
                }
            }
        }
        /// <summary>
        /// Same build as makeFindAndReplaceList, written into the search tab's copy, so each tab
        /// keeps its own scope.
        /// </summary>
        public void makeFindList()
        {
            // 置換画面で表領域内の文字検索する際に、選ばれたオブジェクトのリストを取る。
            m_listSelectedObject1 = new List<ItiDrawObject>();
            foreach (ItiDrawObject objDraw in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (objDraw is ItiRect && objDraw.SetSelection == true)
                {
                    m_listSelectedObject1.Add(objDraw);
                }
            }

            if (m_listSelectedObject1.Count < 2)
            {
                m_listSelectedObject1 = ItiApp.MainFrame.Document.m_listObjects;
            }

            m_bEnable1 = true;
            int cnt = 0;
            if (ItiApp.MainFrame.GetSpread().Sheets.Count == 1)
            {
                FarPoint.Win.Spread.SheetView sheet = ItiApp.MainFrame.GetSpread().Sheets[0];

                int nRow = sheet.RowCount;
                int nColumn = sheet.ColumnCount - 1;

                int irow = -1;
                int icol = -1;
                m_listSelectedCell1 = new bool[nRow + 1][];
                for (int j = 0; j < nRow + 1; j++) m_listSelectedCell1[j] = new bool[nColumn + 1];

                for (int i = 0; i < nColumn * nRow; i++)
                {
                    irow = i % nRow;
                    icol = i / nRow + 1;
                    m_listSelectedCell1[irow][icol] = sheet.IsSelected(irow, icol);
                    if (m_listSelectedCell1[irow][icol])
                    {
                        cnt++;
                    }
                }
                if (cnt < 2)
                {
                    m_bEnable1 = false;
                }
            }
        }
        /// <summary>
        /// Rebuilt on activation so the scope follows selection changes made in the main window
        /// while the dialog was inactive. A search in progress goes on in its own lists while the
        /// main window keeps what was selected when the dialog was left (its last hit).
        /// </summary>
        private void FindString_Activated(object sender, EventArgs e)
        {
            // The position is kept only if there is one and the main window's selection equals the
            // one recorded on deactivation. Otherwise both scopes are rebuilt and the search
            // restarts. Example: after the user selects another rect in the main window the
            // sequences differ and the next click begins at the first object.
            if ((m_nIdxItiRect < 0 && m_nIdxTableCell < 0) || m_listLeftSelection == null
                || !System.Linq.Enumerable.SequenceEqual(m_listLeftSelection, ReplaceString.GetMainFrameSelection()))
            {
                bIsNoInObject = false;
                m_nIdxItiRect = -1;
                m_nIdxTableCell = -1;
                makeFindList();
                makeFindAndReplaceList();
            }
            UpdateControls();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // Recorded as the dialog loses activation; after a hit this is the hit the dialog
            // selected.
            m_listLeftSelection = ReplaceString.GetMainFrameSelection();
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Replace tab find text changed: the positions reset so searching restarts.
        /// </summary>
        private void textFind_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;
        }
        /// <summary>
        /// A new replacement text also restarts the search, so the next replace click first finds
        /// again and does not rewrite the current hit.
        /// </summary>
        private void textReplace_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;
        }

        /// <summary>
        /// strSource 内に strFindが含まれる一部連続した部分の長さと位置を取得する
        /// (strFind : "それだけ", strSource : "それぞれだけ"　⇒ strFind == strSource.Substring(nStart, nLength)
        /// </summary>
        public static int GetSourceLength(string strFind, string strSource, ref int nStart)
        {
            // Grows a prefix of strSource one character at a time until its converted form
            // contains the converted strFind. It then moves the start rightwards as far as the
            // converted slice still contains it. The length is counted in strSource's own
            // characters. Example: find "ab" in "xaby" fails at "x" and "xa", succeeds at "xab",
            // fails at "b", then succeeds at "ab", giving nStart 1 and length 2.
            int nReturns = -1;

            try
            {
                string strHalfFind = ItiDocument.JaHalf2Full(strFind); // strFindをstrSourceのように全角に変換。

                for (int offsetIdx = 0; offsetIdx < strSource.Length; offsetIdx++)
                {
                    string subStr = ItiDocument.JaHalf2Full(strSource.Substring(0, offsetIdx + 1)); // strSourceのうち[0~offsetIdx]の要素のみを考える。
                    if (subStr.IndexOf(strHalfFind) < 0) continue;

                    for (int startIdx = offsetIdx; startIdx >= 0; startIdx--) // subStr内に検索したstrFindを含む一番最初の文字indexを探す。
                    {
                        string subSubStr = strSource.Substring(startIdx, offsetIdx + 1 - startIdx);
                        subSubStr = ItiDocument.JaHalf2Full(subSubStr); // strFindをstrSourceのように全角に変換。

                        if (subSubStr.IndexOf(strHalfFind) != -1)
                        {
                            nStart = startIdx;
                            return offsetIdx - startIdx + 1;
                        }
                    }

                }

                nStart = -1;
                // No match, including an empty strSource, gives -1 and nStart -1.
                return -1;
            }
            catch (Exception err)
            {
                ItiApp.WriteBJYLogFile(err.ToString());
            }
            finally
            {
            }

            // Reached only after a logged exception; it returns -1 and leaves nStart unchanged.
            return nReturns;
        }



        private void butRplaceAll_Click(object sender, EventArgs e)
        {
            // Replace all: the positions reset so the loops start from the first object and first
            // cell. Each loop alternates find and replace until find returns -1 or a replace
            // reports failure. Each find resumes after the hit just replaced, so every hit is
            // visited once per pass.
            string strFind = textFind1.Text;
            string strReplace = textReplace.Text;
            
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;

            // オブジェクト置換
            if (checkRect1.Checked)
            {
                do
                {
                    // Replace mode, so linked-field rects are skipped, matching what
                    // ReplaceInItiRect would leave untouched.
                    m_nIdxItiRect = FindInObject(m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind, true);
                    if (m_nIdxItiRect >= 0)
                        if (!ReplaceInItiRect(m_nIdxItiRect, m_nIdxGroupRect, m_nIdxLabelTable , strFind, strReplace))
                            break;
                } while (m_nIdxItiRect >= 0);
            }

            // 表領域置換
            if (checkTable1.Checked)
            {
                do
                {
                    // FindInTable also moves the active cell to each hit as it goes.
                    m_nIdxTableCell = FindInTable(m_nIdxTableCell, strFind, true);
                    if (m_nIdxTableCell >= 0)
                        if (!ReplaceInTable(m_nIdxTableCell, strFind, strReplace))
                            break;
                } while (m_nIdxTableCell >= 0);
            }

            // The positions reset and the selection clears, so the next action starts from the
            // beginning with nothing selected.
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;

            ItiApp.MainFrame.View.SelctedObjectAll.Clear();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        private void butReplace_Click(object sender, EventArgs e)
        {
            // Replaces one hit per click. With no current object hit it only finds and selects the
            // first one. With a current hit it replaces that hit, then selects the next. Example:
            // rects A and B both contain the text. Click 1 selects A; click 2 changes A and
            // selects B; click 3 changes B, finds nothing and falls through to the table.
            MainFrame mainFrame = ItiApp.MainFrame;
            string strFind = textFind1.Text;
            string strReplace = textReplace.Text;

            bool bIsReplaced = false;

            // オブジェクト内置換
            if (mainFrame.Document != null && checkRect1.Checked && !bIsNoInObject)
            {
                if (m_nIdxItiRect < 0)   // 置換しないで、次を検索する時、
                {
                    m_nIdxGroupRect = -1;
                    m_nIdxLabelTable = -1;
                    m_nIdxItiRect = FindInObject(-1, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind, true);
                }
                else                     // 「置換」ボタンを押した後、次を検索する時、
                    bIsReplaced = ReplaceInItiRect(m_nIdxItiRect, m_nIdxGroupRect, m_nIdxLabelTable, strFind, strReplace);

                // A failed replace leaves the position unchanged, so the same hit stays current.
                if (bIsReplaced)
                    m_nIdxItiRect = FindInObject(m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind, true);

                if (m_nIdxItiRect >= 0)
                {
                    mainFrame.Workspace.Invalidate();
                    mainFrame.ShowProperty();
                    this.Focus();

                    return;
                }
                else
                {
                    if (mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                    }
                    mainFrame.View.SelctedObjectAll.Clear();
                    mainFrame.Workspace.Invalidate();
                    mainFrame.ShowProperty();
                    this.Focus();

                    // Marks the objects as done, so the following clicks work on the table only.
                    bIsNoInObject = true;
                }
            }

            // 表領域内置換
            if (mainFrame.GetSpread().Sheets.Count > 0 && checkTable1.Checked)
            {
                // When m_nIdxTableCell is -1, ReplaceInTable changes nothing but returns true, so
                // the first table click only finds and selects the first matching cell.
                bIsReplaced = ReplaceInTable(m_nIdxTableCell, strFind, strReplace);
                if (bIsReplaced)
                    m_nIdxTableCell = FindInTable(m_nIdxTableCell, strFind, true);
                if (m_nIdxTableCell >= 0)
                    return;
            }

            // Both passes are exhausted: the positions reset so the next click starts over.
            bIsNoInObject = false;
            m_nIdxItiRect = -1;
            m_nIdxTableCell = -1;

            // After the reset both indices are -1, so this holds whenever either replace-tab scope
            // box is checked.
            if ((checkTable1.Checked || checkRect1.Checked) && m_nIdxItiRect < 0
                || (checkRect1.Checked || checkTable1.Checked) && m_nIdxTableCell < 0
                || (checkRect1.Checked && checkTable1.Checked) && ( m_nIdxItiRect <0 || m_nIdxTableCell <0))

            {
                mainFrame.View.SelctedObjectAll.Clear();
                mainFrame.Workspace.Invalidate();
                mainFrame.ShowProperty();
                this.Focus();

                if (MessageBox.Show(Resources.ReplaceString0, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                }
                else Close();
            }
        }

        /// <summary>
        /// オブジェクト内を指定した文字列で置換する。
        /// </summary>
        bool ReplaceInItiRect(int nIdxRect, int nSubGroupIdx, int nSubLabelidx, string strFind, string strReplace)
        {
            // Finds the rect from the indices FindInObject stored: a top-level rect, a group
            // member (a rect or a label-table rect), or a top-level label-table rect. Without
            // match-all, only the found text is replaced, honouring the case and width boxes. With
            // match-all, the text format is rebuilt from strReplace.
            try
            {
                ItiRect rect = null;

                if (!checkMatchAll1.Checked)
                {
                    if (nIdxRect >= 0) // 置換対象を探した場合
                    {
                        if (m_listSelectedObject[nIdxRect] is ItiGroup)
                        {
                            if (nSubGroupIdx >= 0) // サブオブジェクトとして対象を探した場合
                            {
                                ItiGroup group = m_listSelectedObject[nIdxRect] as ItiGroup;
                                ItiDrawObject subObject = group.m_listGroupObject[nSubGroupIdx] as ItiDrawObject;

                                if (subObject is ItiLabelTable)
                                {
                                    rect = (subObject as ItiLabelTable).m_listRects[nSubLabelidx];

                                    // A linked-field rect is left unchanged but reported as
                                    // success, so replace-all moves on to the next hit.
                                    if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                        return true;

                                    rect.ReplaceText(strFind, strReplace, checkIdentCaptain1.Checked, checkIdentWH1.Checked);

                                    if (nSubLabelidx > 0 && nSubLabelidx / ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects.Count == 0)
                                    {
                                        int col = ItiApp.MainFrame.ForcedEdit_LabelTable.ForcedColIdx;
                                        int row = ItiApp.MainFrame.ForcedEdit_LabelTable.ForcedRowIdx;
                                        ((ItiLabelTable)subObject).State = ItiLabelTable.ItiLabelTableState.NORMAL;
                                        ((ItiLabelTable)subObject).ForcedColIdx = col;
                                        ((ItiLabelTable)subObject).ForcedRowIdx = row;
                                        ((ItiLabelTable)subObject).State = ItiLabelTable.ItiLabelTableState.EDITING;
                                    }
                                }
                                else if (subObject is ItiRect)
                                {
                                    rect = group.m_listGroupObject[nSubGroupIdx] as ItiRect;

                                    if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                        return true;

                                    rect.ReplaceText(strFind, strReplace, checkIdentCaptain1.Checked, checkIdentWH1.Checked);
                                }
                            }
                        
                        }
                        else if (m_listSelectedObject[nIdxRect] is ItiLabelTable)
                        {
                            if (nSubLabelidx >= 0)
                            {
                                ItiLabelTable labelTable = m_listSelectedObject[nIdxRect] as ItiLabelTable;
                                rect = labelTable.m_listRects[nSubLabelidx];

                                if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                    return true;

                                rect.ReplaceText(strFind, strReplace, checkIdentCaptain1.Checked, checkIdentWH1.Checked);
                            }
                        }
                        else
                        {
                            rect = m_listSelectedObject[nIdxRect] as ItiRect;

                            if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                return true;

                            rect.ReplaceText(strFind, strReplace, checkIdentCaptain1.Checked, checkIdentWH1.Checked);
                        }
                    }
                }
                else // オブジェクトの文字スタイルを指定した文字列で置換する。
                {
                    if (nIdxRect >= 0) // 置換対象を探した場合
                    {
                        if (m_listSelectedObject[nIdxRect] is ItiGroup)
                        {
                            if (nSubGroupIdx >= 0) // サブオブジェクトとして対象を探した場合
                            {
                                ItiGroup groupObj = m_listSelectedObject[nIdxRect] as ItiGroup;
                                // A label-table member resolves to its rect at nSubLabelidx; a
                                // rect member is used directly.
                                ItiRect subRect = groupObj.m_listGroupObject[nSubGroupIdx] is ItiLabelTable ? (groupObj.m_listGroupObject[nSubGroupIdx] as ItiLabelTable).m_listRects[nSubLabelidx] : groupObj.m_listGroupObject[nSubGroupIdx] as ItiRect;
                                rect = subRect;

                                if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                    return true;

                                subRect.TextFormat = subRect.UnifiedTextFormat(strReplace);
                            }
                        }
                        else if (m_listSelectedObject[nIdxRect] is ItiLabelTable)
                        {
                            if (nSubLabelidx >= 0)
                            {
                                ItiLabelTable labelTable = m_listSelectedObject[nIdxRect] as ItiLabelTable;
                                ItiRect subRect = labelTable.m_listRects[nSubLabelidx];
                                rect = subRect;

                                if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                    return true;

                                    subRect.TextFormat = subRect.UnifiedTextFormat(strReplace);
                            }
                        }
                        else if (m_listSelectedObject[nIdxRect] is ItiRect)
                        {
                            ItiRect objRect = m_listSelectedObject[nIdxRect] as ItiRect;
                            rect = objRect;

                            if (rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                                return true;

                                objRect.TextFormat = objRect.UnifiedTextFormat(strReplace);
                            
                        }
                    }
                }
                // Redraws the changed rect; rect stays null when the indices named no rect.
                if (rect != null)
                    rect.Invalidate();

                return true;
            }
            catch (Exception err)
            {
                // Returning false stops the replace-all loop and makes butReplace_Click keep the
                // current hit.
                ItiApp.WriteBJYLogFile(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// テキスト表内を指定した文字列で置換する。
        /// </summary>
        bool ReplaceInTable(int nIdxTable, string strFind, string strReplace)
        {
            // Rewrites one cell, decoded from nIdxTable the same way FindInTable encodes it.
            // Without match-all, each occurrence of the find text is swapped for strReplace from
            // left to right. With match-all, the whole cell becomes strReplace.
            if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1)
                return false;


            bool bCaptain = checkIdentCaptain1.Checked;
            bool bWorH = checkIdentWH1.Checked;
            bool bMatchAll = checkMatchAll1.Checked;

            // The find text is normalised once; the loop below normalises only the remaining cell
            // text.
            strFind = bWorH ? strFind : ItiDocument.JaHalf2Full(strFind);
            strFind = bCaptain ? strFind : strFind.ToLower();

            try
            {
                FarPoint.Win.Spread.SheetView sheet = ItiApp.MainFrame.GetSpread().Sheets[0];

                if (checkTable1.Checked)
                {
                    if (ItiApp.MainFrame.GetSpread().Sheets.Count == 1)
                    {
                        if (nIdxTable >= 0)
                        {
                            int nColumn = sheet.ColumnCount - 1;
                            int nRow = sheet.RowCount;

                            int nCol = nIdxTable / nRow + 1;
                            int nRow2 = nIdxTable % nRow;

                            string strTmp = Convert.ToString(sheet.GetText(nRow2, nCol));
                            int nStart = 0;
                            int nLength = GetSourceLength(strFind, strTmp, ref nStart);
                            string strResult = "";


                            if (!bMatchAll)
                            {
                                // Each pass either empties strTmp or cuts it past a match of
                                // length at least 1, so the loop ends. Example: "Abcab", find
                                // "ab", case and width boxes unchecked, replace "X": matches at 0
                                // and then at 1 of "cab", giving "XcX".
                                while (strTmp.Length > 0)
                                {
                                    // 完全な同一判定がいらないので、strSource.IndexOf(strFind) で strFindが含まれるかどうかだけ見るようにする。
                                    // こういうこと（以下２行）をしないと、検索のキーを全部小文字にしているので、
                                    // 置換するときは大文字が小文字になっているという事態になる。
                                    if (checkIdentWH1.Checked)
                                    {
                                        // Width-sensitive: a plain IndexOf on the optionally
                                        // lowercased text, and the matched length equals strFind's
                                        // length. The cut is taken from the original strTmp, so
                                        // unmatched characters keep their case.
                                        nStart = (checkIdentCaptain1.Checked ? strTmp : strTmp.ToLower()).IndexOf(strFind);
                                        nLength = strFind.Length;
                                    }
                                    else
                                        nLength = GetSourceLength(strFind, (checkIdentCaptain1.Checked ? strTmp : strTmp.ToLower()), ref nStart);

                                    // No further match: the rest of the text is appended
                                    // unchanged.
                                    if (nLength < 1 || nStart < 0)
                                    {
                                        strResult += strTmp;
                                        strTmp = "";
                                    }
                                    else
                                    {
                                        strResult += strTmp.Substring(0, nStart) + strReplace;
                                        strTmp = strTmp.Substring(nStart + nLength, strTmp.Length - (nStart + nLength));
                                    }
                                }
                            }
                            else
                                strResult = strReplace;


                            // With m_bSetSeperator set, a numeric result is written as text and
                            // anything else as a value. Without it, the result is always written
                            // as a value.
                            if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator)
                            {
                                if (ItiApp.IsNumeric(strResult, true))
                                    sheet.SetText(nRow2, nCol, strResult);
                                else
                                    sheet.SetValue(nRow2, nCol, strResult);
                            }
                            else
                                sheet.SetValue(nRow2, nCol, strResult);

                            // The main window refreshes its objects after the cell changes.
                            ItiApp.MainFrame.RefreshObjects(false);
                        }
                    }
                }

                // Also true when nothing was written, such as when nIdxTable is -1 or the sheet
                // count is not one; butReplace_Click relies on this to run a find.
                return true;
            }
            catch (Exception err)
            {
                ItiApp.WriteBJYLogFile(err.ToString());
                return false;
            }
        }



    }
}
