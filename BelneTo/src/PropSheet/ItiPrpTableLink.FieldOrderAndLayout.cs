/*
 * Keeps the table link's field order, column widths and per-cell formatting in step with the
 * property editor's controls. The field checklist buttons edit checkedListTableField while
 * IsLoading is raised, then call Apply with MainFrame.NotRefreshProperty set around the call.
 * Leaving the first tab rebuilds m_listFieldOrder, m_listSelectOrder and m_listWidth through
 * MakeFieldOrdder, then refills the two column combo boxes, where index 0 means every column and
 * index k means the k-th selected column. The value-change handlers use that combo index to pick
 * which ItiRect cells to change, return early while bLoadingPage2 is set, and mark the document
 * modified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using FarPoint.Excel;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
	/// <summary>
	/// Itipro6X Table Link Properties Editor Page
	/// </summary>
    internal partial class ItiPrpTableLink : System.Windows.Forms.Form, InterfaceObjectProperty
    {
        /// <summary>
        /// Only enables controls and syncs check states from other controls, then refreshes the
        /// font size combo text; it does not write any link data.
        /// </summary>
        public void UpdateControls()
        {
            numericEdgeSize.Enabled = checkEdge.Checked;
            button1.Enabled = labelEdgeColor.Enabled = checkEdge.Checked;

            comboBoxFontSize.Enabled = !checkBoxFontSizeAuto.Checked;
            // The auto-limit box can stay checked only while auto font size is checked, so
            // unchecking auto size also clears the limit.
            checkBoxFontSizeAutoLimit.Checked = checkBoxFontSizeAuto.Checked && checkBoxFontSizeAutoLimit.Checked;
            checkBoxFontSizeAutoLimit.Enabled = checkBoxFontSizeAuto.Checked;
            label23.Enabled = label24.Enabled = numericUpDownLimitMax.Enabled = numericUpDownLimitMin.Enabled = checkBoxFontSizeAutoLimit.Checked;
            btnFontSizeIncrease.Enabled = !checkBoxFontSizeAuto.Checked;
            btnFontSizeDecrease.Enabled = !checkBoxFontSizeAuto.Checked;
            // An indeterminate half/full-width check counts as on here; only Unchecked disables
            // the two radio buttons.
            rdHaldecNum.Enabled = rdFullNum.Enabled = (chkHalfFullNum.CheckState == CheckState.Unchecked) ? false : true;
            // IsLoading is set back to false afterwards, not to its earlier value, so a caller
            // that had raised IsLoading finds it cleared once this returns.
            IsLoading = true;
            numericUpDownLimitMax.Enabled = numericUpDownLimitMin.Enabled = label23.Enabled = label24.Enabled = checkBoxFontSizeAutoLimit.Checked;
            IsLoading = false;
            bool b = true;
            chk_generalize_fontsize.Enabled = b;
            // With horizontal justify on, letter spacing is derived, so the manual spacing control
            // is disabled; vertical justify does the same for line spacing.
            numericDistanceALetter.Enabled = !rd_h_justify.Checked;
            numericLineSpaceACell.Enabled = !rd_v_justify.Checked;

            refreshFontsizeComboText();
        }

        /// <summary>
        /// Rebuilds the field order and the selected-column order from the checklist, then carries
        /// each column's width and ItiRect across from the old selection, splitting width for newly
        /// added columns, and finally scales all edges to the region width.
        /// </summary>
        private void MakeFieldOrdder()
        {
            try
            {
                int nLen = -1;
                var oldSelectOrder = new List<int>();
                // Both old lists are copied before clearing, because the width pass below looks up
                // each column's previous slot by value in the old select order.
                oldSelectOrder.AddRange(m_itiLink.m_listFieldOrder);
                var newSelectOrder = new List<int>();
                newSelectOrder.AddRange(m_itiLink.m_listSelectOrder);
                m_itiLink.m_listFieldOrder.Clear();
                m_itiLink.m_listSelectOrder.Clear();

                var sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet;

                for (int i = 0; i < checkedListTableField.Items.Count; i++)
                {
                    // Orders store 1-based positions in listTableColLabel, so later label lookups
                    // subtract one.
                    nLen = listTableColLabel.IndexOf(((String)checkedListTableField.Items[i])) + 1;
                    if (nLen >= 0)
                    {
                        m_itiLink.m_listFieldOrder.Add(nLen);
                        if (checkedListTableField.GetItemChecked(i))
                        {
                            m_itiLink.m_listSelectOrder.Add(nLen);
                        }
                    }
                }

                // bIsExpand is set only when the new selection has more columns than the old one.
                bIsExpand = m_itiLink.m_listSelectOrder.Count > newSelectOrder.Count;

                // 列幅を更新
                var oldListWidth = new List<float>();
                // m_listWidth holds cumulative right edges, not widths: edges [100,250,300] mean
                // column widths 100, 150 and 50.
                oldListWidth.AddRange(m_itiLink.m_listWidth);
                var oldListLinkRect = new List<ItiRect>();
                // Only the first old-selection-count rects are copied, which assumes
                // m_listLinkRect holds at least that many entries at this point.
                for (int i = 0; i < newSelectOrder.Count; ++i)
                {
                    oldListLinkRect.Add(m_itiLink.m_listLinkRect[i]);
                }
                m_itiLink.m_listWidth.Clear();
                int newWidthIdx = -1;
                float width = 0;
                // Called after the new select order is in place and before m_listLinkRect is
                // indexed by the new column position i below.
                m_itiLink.RegulateItiRectCount();
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; ++i)
                {
                    // prevWidthIdx is the column's slot in the old selection, or -1 if the field
                    // was not selected before.
                    int prevWidthIdx = newSelectOrder.IndexOf(m_itiLink.m_listSelectOrder[i]);
                    if (prevWidthIdx < 0)
                    {
                        // 新規カラム項目が登録された時
                        ++newWidthIdx;

                        // When new columns are appended past the old count, the slot is clamped to
                        // the last old column; with no old columns at all the lookup below throws
                        // and the catch logs it.
                        if (newWidthIdx >= newSelectOrder.Count)
                        {
                            // 範囲オーバー, 末尾に追加した時
                            newWidthIdx = newSelectOrder.Count - 1;
                        }
                    }
                    else
                    {
                        newWidthIdx = prevWidthIdx;
                    }

                    // Width of the old column at this slot, taken as its edge minus the previous
                    // edge.
                    var newWidth = oldListWidth[newWidthIdx] - (newWidthIdx == 0 ? 0 : oldListWidth[newWidthIdx - 1]);
                    // If this old column stays selected but the one before it was dropped, its
                    // width runs from two edges back and absorbs the dropped column: edges
                    // [100,250,300], slot 2 kept and slot 1 dropped gives 300-100=200.
                    if (newWidthIdx > 0
                        && m_itiLink.m_listSelectOrder.IndexOf(newSelectOrder[newWidthIdx]) >= 0
                        && m_itiLink.m_listSelectOrder.IndexOf(newSelectOrder[newWidthIdx - 1]) < 0)
                    {
                        // 1つ前のカラムが選ばれてない時は, 
                        // 2つ前のカラム項目を基準にする
                        newWidth = oldListWidth[newWidthIdx] - (newWidthIdx < 2 ? 0 : oldListWidth[newWidthIdx - 2]);
                    }

                    // A matching field means an existing column: it keeps its computed width and
                    // its old ItiRect.
                    if (newSelectOrder[newWidthIdx] == m_itiLink.m_listSelectOrder[i])
                    {
                        // 既存のカラム項目が更新された
                        m_itiLink.m_listWidth.Add(newWidth);
                        m_itiLink.m_listLinkRect[i] = oldListLinkRect[newWidthIdx];
                    }
                    else
                    {
                        // 新規のカラム項目が追加された
                        m_itiLink.m_listWidth.Add(newWidth / 2);

                        // The new cell starts with no fixed character count, no prefix/suffix, no
                        // zero hiding, printing on, and the first old cell's transparency if any
                        // old cell exists.
                        var prevRect = m_itiLink.m_listLinkRect[i] = new ItiRect(m_itiLink.m_pDocument);
                        prevRect.IsFixCharNum = false;
                        prevRect.UsePreSuffix = false;
                        prevRect.Index = -1;
                        if (oldListLinkRect.Count > 0)
                        {
                            prevRect.m_nTransparent = oldListLinkRect[0].m_nTransparent;
                        }
                        prevRect.m_bHideZero = false;
                        prevRect.IsPrinted = true;

                        if (newWidthIdx > 0)
                        {
                            // Example: old edges [100,250], new column borrows slot 1 (width 150)
                            // and gets 75; edge 0 becomes 175, so old column 1 later computes
                            // 250-175=75.
                            oldListWidth[newWidthIdx - 1] += newWidth / 2;
                        }
                        else
                        {
                            oldListWidth[newWidthIdx] = newWidth;
                        }
                    }
                    // Turns the per-column widths back into cumulative edges as they are added.
                    width += m_itiLink.m_listWidth[i];
                    m_itiLink.m_listWidth[i] = width;
                }
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; ++i)
                {
                    // レイアウトに合わせて, カラム幅を調整
                    m_itiLink.m_listWidth[i] = Convert.ToInt32((float)m_itiLink.m_listWidth[i] * (float)m_itiLink.Region.Width / (float)width);
                }
            }
            catch (Exception e)
            {
                // Any failure is only logged, and the lists stay in whatever state they had
                // reached.
                ItiApp.WriteBJYLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Sets the cumulative column edges, and with isSetCellSize the row edges too, then resizes
        /// the region to the last edge and the last row edge, keeping its X and Y.
        /// </summary>
        private void MakeRegionFitwithCellSize(bool isSetCellSize)
        {
            if (!isSetCellSize)
            {
                var sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet;
                float pageWidth = 0.0f;
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; ++i)
                {
                    // Edges come from the sheet's preferred width for each selected column, added
                    // onto the previous edge.
                    m_itiLink.m_listWidth[i] = Convert.ToInt32(sheet.GetPreferredColumnWidth(m_itiLink.m_listSelectOrder[i], false, false)) + pageWidth;
                    pageWidth = m_itiLink.m_listWidth[i];
                }
            }
            else
            {
                for (int i = 0; i < m_itiLink.m_nNumRows; ++i)
                {
                    // Uniform sizes stored as cumulative edges: a height of 20 over 3 rows gives
                    // [20,40,60]; widths work the same with numericWidth.
                    m_itiLink.m_listHeight[i] = Convert.ToInt32((i + 1) * this.numericHeight.Value);
                }
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; ++i)
                {
                    m_itiLink.m_listWidth[i] = Convert.ToInt32((i + 1) * this.numericWidth.Value);
                }
            }

            // Reads the last entries, so an empty column list or a zero row count throws here.
            var newWidth = m_itiLink.m_listWidth[m_itiLink.m_listWidth.Count - 1];
            var newHeight = m_itiLink.m_listHeight[m_itiLink.m_nNumRows - 1];
            // Cell-size fitting is cleared once the region has been set from explicit sizes.
            m_itiLink.m_bCellSizeFit = false;
            m_itiLink.Region = new System.Drawing.RectangleF(m_itiLink.Region.X, m_itiLink.Region.Y, newWidth, newHeight);
        }

        /// <summary>
        /// Refills both column combos with index 0 as the all-columns entry followed by the label
        /// of each selected field, trying to keep each combo's previous selection.
        /// </summary>
        void MakeColumnFieldCombobox()
        {
            try
            {
                int selindex = comboColumn.SelectedIndex;
                comboColumn.Items.Clear();
                comboColumn.Items.Add("全体");
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
                {
                    // Stored orders are 1-based, so the label index is the stored value minus one.
                    comboColumn.Items.Add(listTableColLabel[m_itiLink.m_listSelectOrder[i] - 1]);
                }
                // IsLoading is saved and restored around the index change so handlers that check
                // it ignore this programmatic selection.
                bool bLoad = this.IsLoading;
                this.IsLoading = true;
                // An old index whose next slot is at or past the end is clamped to the last item;
                // -1 becomes 0. Example: 4 items, old index 3 gives 3; old index 5 gives 3.
                comboColumn.SelectedIndex = comboColumn.Items.Count <= (selindex + 1) ? comboColumn.Items.Count - 1 : Math.Max(0, selindex);
                this.IsLoading = bLoad;

                selindex = comboColTable3.SelectedIndex;
                comboColTable3.Items.Clear();
                comboColTable3.Items.Add("全体");
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
                {
                    comboColTable3.Items.Add(listTableColLabel[m_itiLink.m_listSelectOrder[i] - 1]);
                }
                bLoad = this.IsLoading;
                this.IsLoading = true;
                // This combo clamps only when the old index is at or past the item count,
                // otherwise it keeps the old index or 0 for -1.
                comboColTable3.SelectedIndex = comboColTable3.Items.Count <= selindex ? comboColTable3.Items.Count - 1 : Math.Max(0, selindex);
                this.IsLoading = bLoad;
            }
            catch (Exception ee)
            {
                ItiApp.WriteBJYLogFile(ee.ToString());
            }
        }

        void buttonDeSelectAll_Click(object sender, EventArgs ea)
        {
            this.IsLoading = true;

            // Item 0 is the output number field and stays checked; every other field is unchecked.
            checkedListTableField.SetItemChecked(0, true);  // 出力番号は常にチェックする
            for (int i = 1; i < checkedListTableField.Items.Count; ++i)
            {
                checkedListTableField.SetItemChecked(i, false);
            }

            this.IsLoading = false;

            UpdateControls();
            // NotRefreshProperty is set only for the duration of Apply and cleared right after it.
            ItiApp.MainFrame.NotRefreshProperty = true;
            Apply();
            ItiApp.MainFrame.NotRefreshProperty = false;
        }

        void buttonSelectAll_Click(object sender, EventArgs ea)
        {
            this.IsLoading = true;

            for (int i = 0; i < checkedListTableField.Items.Count; ++i)
            {
                checkedListTableField.SetItemChecked(i, true);
            }

            this.IsLoading = false;

            UpdateControls();
            ItiApp.MainFrame.NotRefreshProperty = true;
            Apply();
            ItiApp.MainFrame.NotRefreshProperty = false;
        }

        /// <summary>
        /// Flips the check state of every item, item 0 included, then applies as the other buttons
        /// do.
        /// </summary>
        void buttonSelectReversal_Click(object sender, EventArgs ea)
        {
            this.IsLoading = true;

            for (int i = 0; i < checkedListTableField.Items.Count; ++i)
            {
                checkedListTableField.SetItemChecked(i, !checkedListTableField.GetItemChecked(i));
            }

            this.IsLoading = false;

            UpdateControls();
            ItiApp.MainFrame.NotRefreshProperty = true;
            Apply();
            ItiApp.MainFrame.NotRefreshProperty = false;
        }

        void buttonForward_Click(object sender, EventArgs ea)
        {
            try
            {
                int nIdx = checkedListTableField.SelectedIndex;
                // Index 0 is pinned and index 1 cannot move above it; no selection (-1) also
                // returns here.
                if (nIdx < 2) return;   // 出力番号は先頭固定

                this.IsLoading = true;

                var selectedItem = checkedListTableField.Items[nIdx];
                // Remove and Insert drop the item's check state, so it is read first and set again
                // on the reinserted item.
                var blChecked = checkedListTableField.GetItemChecked(nIdx);
                checkedListTableField.Items.Remove(selectedItem);
                checkedListTableField.Items.Insert(nIdx - 1, selectedItem);
                checkedListTableField.SelectedIndex = nIdx - 1;
                checkedListTableField.SetItemChecked(nIdx - 1, blChecked);

                this.IsLoading = false;

                ItiApp.MainFrame.NotRefreshProperty = true;
                Apply();
                ItiApp.MainFrame.NotRefreshProperty = false;
            }
            catch (Exception e)
            {
                ItiApp.WriteBJYLogFile(e.ToString());
            }
        }

        void buttonBackward_Click(object sender, EventArgs ea)
        {
            try
            {
                int nIdx = checkedListTableField.SelectedIndex;
                // The pinned first item and the last item cannot move down, and a list with fewer
                // than two items has nothing to swap.
                if ((nIdx < 1) || (checkedListTableField.Items.Count < 2)
                    || (nIdx > (checkedListTableField.Items.Count - 2))) return;

                this.IsLoading = true;

                var selectedItem = checkedListTableField.Items[nIdx];
                var blChecked = checkedListTableField.GetItemChecked(nIdx);
                checkedListTableField.Items.Remove(selectedItem);
                checkedListTableField.Items.Insert(nIdx + 1, selectedItem);
                checkedListTableField.SelectedIndex = nIdx + 1;
                // The check state read before the move is set again on the item at its new
                // position.
                checkedListTableField.SetItemChecked(nIdx + 1, blChecked);

                this.IsLoading = false;

                ItiApp.MainFrame.NotRefreshProperty = true;
                Apply();
                ItiApp.MainFrame.NotRefreshProperty = false;
            }
            catch (Exception e)
            {
                ItiApp.WriteBJYLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Runs only when a tab other than the first is shown; it rebuilds the orders and combos so
        /// the formatting page matches the current checklist.
        /// </summary>
        void tabControl_SelectedIndexChanged(object sender, EventArgs ea)
        {
            try
            {
                if (tabControl.SelectedIndex == 0)
                {
                    return;
                }

                // bLoadingPage2 makes the page's value handlers return early while the combos are
                // refilled; the finally block clears it and IsLoading even on failure.
                bLoadingPage2 = true;
                int nLen = comboColumn.SelectedIndex;

                MakeFieldOrdder();
                MakeColumnFieldCombobox();
                // When the highlighted checklist field is checked, the combo jumps to that field's
                // label.
                if ((checkedListTableField.SelectedIndex >= 0) && checkedListTableField.GetItemChecked(checkedListTableField.SelectedIndex))
                {   //チェックが有る
                    comboColumn.SelectedItem = checkedListTableField.SelectedItem;
                }
                if (comboColumn.SelectedIndex < 0)
                {   //補正されたらUpdateControls
                    this.IsLoading = true;
                    // With no selection left, the old index is reused, clamped to between 0 and
                    // the field count minus one: -1 becomes 0.
                    comboColumn.SelectedIndex = Math.Min(m_itiLink.m_listFieldOrder.Count - 1, Math.Max(0, nLen));	// テーブル項目を変更していない時は
                    UpdateControls();
                    this.IsLoading = false;
                }

                nLen = comboColTable3.SelectedIndex;
                if ((checkedListTableField.SelectedIndex >= 0) && checkedListTableField.GetItemChecked(checkedListTableField.SelectedIndex))
                {   //チェックが有る
                    comboColTable3.SelectedItem = checkedListTableField.SelectedItem;
                }
                if (comboColTable3.SelectedIndex < 0)
                {   //補正されたらUpdateControls
                    this.IsLoading = true;
                    comboColTable3.SelectedIndex = Math.Min(m_itiLink.m_listFieldOrder.Count - 1, Math.Max(0, nLen));	// テーブル項目を変更していない時は
                    UpdateControls();
                    this.IsLoading = false;
                }
            }
            catch (Exception ee)
            {
                ItiApp.WriteBJYLogFile(ee.ToString());
            }
            finally
            {
                this.bLoadingPage2 = false;
                this.IsLoading = false;
            }
        }

        /// <summary>
        /// Keeps the current width, height and font name texts as they are when the width box gains
        /// focus.
        /// </summary>
        private void numericWidth_GotFocus(object sender, EventArgs e)
        {
            strCellWidth = numericWidth.Text;
            strCellHeight = numericHeight.Text;
            strFontName = comboBoxFontName.Text;
        }


        private void numericWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the width at once instead of waiting for the value to change.
            if (e.KeyCode == Keys.Return)
                numericWidth_ValueChanged(sender, new System.EventArgs());
        }





        /// <summary>
        /// Rejects a line spacing above half the row height minus 3 and puts the stored value back:
        /// height 120 over 3 rows allows up to 17.
        /// </summary>
        private void numericLineSpace_ValueChanged(object sender, EventArgs ea)
        {
            if (bLoadingPage2) return;

            if ((m_itiLink.Region.Height / m_itiLink.m_nNumRows / 2.0f - 3.0f) < Convert.ToInt32(numericLineSpace.Value))
            {
                try
                {
                    // bLoadingPage2 is raised while the value is reset so the re-entered handler
                    // returns at once.
                    bLoadingPage2 = true;
                    numericLineSpace.Value = m_itiLink.m_nTextureVerticDistance;
                    bLoadingPage2 = false;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    bLoadingPage2 = false;
                }
                return;
            }

            try
            {
                m_itiLink.m_nTextureVerticDistance = Convert.ToInt32(numericLineSpace.Value);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }

            // Cell regions are recalculated before the repaint so the new spacing is drawn.
            m_itiLink.UpdateCellRegion(false);
            m_itiLink.Invalidate();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
        }

        /// <summary>
        /// Applies letter spacing only if it fits every cell of the first row: a cell 50 wide
        /// allows at most 22; otherwise the stored value is put back.
        /// </summary>
        private void numericCharDistance_ValueChanged(object sender, EventArgs ea)
        {
            if (bLoadingPage2) return;

            for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
            {
                // Only the first m_listSelectOrder.Count rects, the first row, are checked against
                // the limit.
                if ((m_itiLink.m_listLinkRect[i].Region.Width / 2.0f - 3.0f) < Convert.ToInt32(numericCharDistance.Value))
                {
                    try
                    {
                        bLoadingPage2 = true;
                        numericCharDistance.Value = m_itiLink.m_nTextureHorizoDistance;
                        bLoadingPage2 = false;
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                        bLoadingPage2 = false;
                    }
                    return;
                }
            }

            try
            {
                m_itiLink.m_nTextureHorizoDistance = Convert.ToInt32(numericCharDistance.Value);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }

            m_itiLink.UpdateCellRegion(false);
            m_itiLink.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
        }






        /// <summary>
        /// Sets one transparency on every cell, keeps the track bar in step under IsLoading, and
        /// saves the value as the default for later links.
        /// </summary>
        private void num_clarity_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading || bLoadingPage2)
                return;
            foreach (ItiRect rect in m_itiLink.m_listLinkRect)
                rect.m_nTransparent = Convert.ToInt16(num_clarity.Value);
            IsLoading = true;
            track_clarity.Value = (int)num_clarity.Value;
            IsLoading = false;
            ItiRegistry.AutoValue.DecimalTransparent = Convert.ToInt16(num_clarity.Value);
            m_itiLink.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Shared by the four padding boxes; the sender picks the side, and any sender that is not
        /// left, right or top is treated as bottom.
        /// </summary>
        void numLeft_ValueChanged(object sender, EventArgs e)
        {
            if (bLoadingPage2) return;
            RectangleF newMargin;
            Region reg = new Region();
            int nLen = this.comboColumn.SelectedIndex;
            if (nLen == 0)
            {
                // With all columns selected, rect 0's margins are the base, so after this every
                // cell shares rect 0's margins on all four sides, not just the changed one.
                newMargin = m_itiLink.m_listLinkRect[0].GetMargin();

                if ((NumericUpDownEx)sender == this.numLeft)
                {
                    newMargin.X = Convert.ToSingle(this.numLeft.Value);
                }
                else if ((NumericUpDownEx)sender == this.numRight)
                {
                    newMargin.Width = Convert.ToSingle(this.numRight.Value);
                }
                else if ((NumericUpDownEx)sender == this.numTop)
                {
                    newMargin.Y = Convert.ToSingle(this.numTop.Value);
                }
                else
                {
                    newMargin.Height = Convert.ToSingle(this.numBottom.Value);
                }
                foreach (ItiRect rect in m_itiLink.m_listLinkRect)
                {
                    rect.SetMargin(newMargin);
                }

                reg.Union(m_itiLink.Region);
            }
            else
            {
                // Combo index k edits column k-1 in every row; this branch rounds the new value to
                // a whole number.
                newMargin = m_itiLink.m_listLinkRect[nLen - 1].GetMargin();

                if ((NumericUpDownEx)sender == this.numLeft)
                {
                    newMargin.X = Convert.ToInt32(this.numLeft.Value);
                }
                else if ((NumericUpDownEx)sender == this.numRight)
                {
                    newMargin.Width = Convert.ToInt32(this.numRight.Value);
                }
                else if ((NumericUpDownEx)sender == this.numTop)
                {
                    newMargin.Y = Convert.ToInt32(this.numTop.Value);
                }
                else
                {
                    newMargin.Height = Convert.ToInt32(this.numBottom.Value);
                }
                for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                {
                    // Rects are stored row by row: with 3 selected columns, combo index 2 in row 1
                    // is list entry 1*3+2-1=4.
                    ItiRect rect = m_itiLink.m_listLinkRect[(i * m_itiLink.m_listSelectOrder.Count) + nLen - 1];
                    rect.SetMargin(newMargin);
                    reg.Union(rect.Region);
                }
            }

            // The changed side is also stored as the default padding, whichever column was edited.
            if ((NumericUpDownEx)sender == this.numLeft)
            {
                ItiRegistry.AutoValue.PaddingLeft = Convert.ToInt32(this.numLeft.Value);
            }
            else if ((NumericUpDownEx)sender == this.numRight)
            {
                ItiRegistry.AutoValue.PaddingRight = Convert.ToInt32(this.numRight.Value);
            }
            else if ((NumericUpDownEx)sender == this.numTop)
            {
                ItiRegistry.AutoValue.PaddingTop = Convert.ToInt32(this.numTop.Value);
            }
            else
            {
                ItiRegistry.AutoValue.PaddingBottom = Convert.ToInt32(this.numBottom.Value);
            }

            // Font sizes are equalized after a padding change only while the generalize box is
            // checked, and that also turns the link's flag on.
            if (chk_generalize_fontsize.CheckState == CheckState.Checked)
            {
                m_itiLink.IsGeneralizedFontSize = true;
                m_itiLink.GeneralizeFontSize(true);
            }
            ItiApp.MainFrame.Workspace.Invalidate(reg);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        void comboBoxFontName_SelectedIndexChanged(object sender, EventArgs ea)
        {
            if (bLoadingPage2) return;

            try
            {
                // Combo index 0 becomes -1 here and means every cell; otherwise the same column is
                // changed in each row.
                int i = comboColumn.SelectedIndex - 1;
                ItiRect rect;
                if (i < 0)
                {
                    for (int n = 0; n < m_itiLink.m_listLinkRect.Count; n++)
                    {
                        rect = (ItiRect)m_itiLink.m_listLinkRect[n];
                        rect.fontName = comboBoxFontName.Text;
                    }
                }
                else
                {
                    for (int n = 0; n < m_itiLink.m_nNumRows; n++)
                    {
                        rect = (ItiRect)m_itiLink.m_listLinkRect[(n * m_itiLink.m_listSelectOrder.Count) + i];
                        rect.fontName = comboBoxFontName.Text;
                    }
                }

                // Font sizes are equalized again only if the link already has the flag set; this
                // handler never sets it.
                if (m_itiLink.IsGeneralizedFontSize)
                {
                    m_itiLink.GeneralizeFontSize(true);
                }

                UpdateControls();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                m_itiLink.Invalidate();
            }
            catch (Exception e)
            {
                ItiApp.WriteBJYLogFile(e.ToString());
            }
        }

    }
}
