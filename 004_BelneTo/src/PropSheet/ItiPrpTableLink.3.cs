namespace BelneTo.PropSheet
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using FarPoint.Win.Spread;
	using BelneTo.Objects;
	using BelneTo.Extension;
    using System.Linq;

	partial class ItiPrpTableLink : Form, InterfaceObjectProperty
	{
		public void UpdateControls()
		{
			if(ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = true;

			numericEdgeSize.Enabled = checkEdge.Checked;
			bool b = checkEdge.Checked;
			button1.Enabled = labelEdgeColor.Enabled = b;

			comboBoxFontSize.Enabled = !checkBoxFontSizeAuto.Checked;
			// The limit stays checked only while automatic font size is on.
			checkBoxFontSizeAutoLimit.Checked = checkBoxFontSizeAuto.Checked && checkBoxFontSizeAutoLimit.Checked;
			checkBoxFontSizeAutoLimit.Enabled = checkBoxFontSizeAuto.Checked;
			numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = b = checkBoxFontSizeAutoLimit.Checked;
			btnFontSizeIncrease.Enabled = !checkBoxFontSizeAuto.Checked;
			btnFontSizeDecrease.Enabled = !checkBoxFontSizeAuto.Checked;
			rdHanzaNum.Enabled = rdFullNum.Enabled = rdHaldecNum.Enabled = chkHalfFullNum.Selected;
			IsLoading = true;
			numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = b = checkBoxFontSizeAutoLimit.Checked;
			IsLoading = false;
			b = true;

			//多行行数文字数「全体」の「おおよそフォントサイズを合せる」を有効に
			chk_generalize_fontsize.Enabled = b;
			// Letter and line spacing are disabled while horizontal or vertical justify is chosen.
			numericDistanceALetter.Enabled = !rd_h_justify.Checked;
			numericLineSpaceACell.Enabled = !rd_v_justify.Checked;
			refreshFontsizeComboText();
		}

        /// <summary>
        /// Rebuilds m_listFieldOrder (every listed field) and m_listSelectOrder (checked fields)
        /// from the checked list as it now stands. It then carries column widths and first-row cell
        /// rects over from the old selection. Entries are one-based positions in listTableColLabel.
        /// </summary>
        private void MakeFieldOrdder()
		{
            try
            {

                int nIndex = -1;
                List<int> old_listFieldOrder = new List<int>();
                old_listFieldOrder.AddRange(m_itiLink.m_listFieldOrder);
                List<int> old_listSelectOrder = new List<int>();
                old_listSelectOrder.AddRange(m_itiLink.m_listSelectOrder);

                m_itiLink.m_listFieldOrder.Clear();
                m_itiLink.m_listSelectOrder.Clear();

                SheetView sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet;

                for (int i = 0; i < checkedListTableField.Items.Count; i++)
                {
                    nIndex = listTableColLabel.IndexOf((string)checkedListTableField.Items[i]) + 1;
                    if (nIndex < 0) continue;
                    m_itiLink.m_listFieldOrder.Add(nIndex);
                    if (checkedListTableField.GetItemChecked(i)) m_itiLink.m_listSelectOrder.Add(nIndex);
                }

                bIsExpand = m_itiLink.m_listSelectOrder.Count > old_listSelectOrder.Count;
                // m_listWidth holds cumulative right edges, not widths. Columns 30, 50 and 20 wide
                // are stored as 30, 80, 100, so a column's width is its edge minus the previous
                // edge.
                List<float> Old_ListWidth = new List<float>();
                Old_ListWidth.AddRange(m_itiLink.m_listWidth);
                List<ItiRect> old_listLinkRect = new List<ItiRect>();
                // m_listLinkRect is laid out row by row (row * column count + column), so the
                // first old_listSelectOrder.Count rects are the first-row cells. The copy is taken
                // before RegulateItiRectCount runs, so it holds the rects of the old selection.
                for (int k = 0; k < old_listSelectOrder.Count; k++) old_listLinkRect.Add(m_itiLink.m_listLinkRect[k]);
                m_itiLink.m_listWidth.Clear();

                int nOldIndex = -1;
                float fWidth = 0;
                m_itiLink.RegulateItiRectCount();
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
                {
                    int nExistIndex = old_listSelectOrder.IndexOf(m_itiLink.m_listSelectOrder[i]);
                    // A column that was not selected before takes the slot after the last one
                    // used, clamped to the last old column.
                    if (nExistIndex < 0)
                    {
                        nOldIndex++;
                        if (nOldIndex >= old_listSelectOrder.Count) nOldIndex = old_listSelectOrder.Count - 1;
                    }
                    else
                        nOldIndex = nExistIndex;

                    float w = Old_ListWidth[nOldIndex] - ((nOldIndex == 0) ? 0 : Old_ListWidth[nOldIndex - 1]);

                    // When the old column at this slot survives but the one before it was dropped,
                    // it absorbs the dropped width. With old edges 30, 80, 100 and the middle
                    // column removed, the last column gets 100 - 30 = 70.
                    if ((nOldIndex > 0) &&
                        (m_itiLink.m_listSelectOrder.IndexOf(old_listSelectOrder[nOldIndex]) >= 0) &&
                        (m_itiLink.m_listSelectOrder.IndexOf(old_listSelectOrder[nOldIndex - 1]) < 0))
                    {
                        w = Old_ListWidth[nOldIndex] - ((nOldIndex < 2) ? 0 : Old_ListWidth[nOldIndex - 2]);
                    }

                    // A kept column keeps its width and its first-row rect. A new one gets half
                    // the slot and a fresh rect with default settings, taking its transparency
                    // from the old first cell.
                    if (old_listSelectOrder[nOldIndex] == m_itiLink.m_listSelectOrder[i])
                    {
                        m_itiLink.m_listWidth.Add(w);
                        m_itiLink.m_listLinkRect[i] = old_listLinkRect[nOldIndex];
                    }
                    else
                    {
                        m_itiLink.m_listWidth.Add(w / 2.0f);

                        m_itiLink.m_listLinkRect[i] = new ItiRect(m_itiLink.m_pDocument);
                        m_itiLink.m_listLinkRect[i].IsFixCharNum = false;
                        m_itiLink.m_listLinkRect[i].UsePreSuffix = false;
                        m_itiLink.m_listLinkRect[i].Index = -1;
                        if (old_listLinkRect.Count > 0)
                            m_itiLink.m_listLinkRect[i].m_nTransparent = old_listLinkRect[0].m_nTransparent;
                        m_itiLink.m_listLinkRect[i].m_bHideZero = false;
                        m_itiLink.m_listLinkRect[i].IsPrinted = true;


                        // Moving the earlier boundary right by w/2 leaves only the other half for
                        // the next read of this slot. At slot 0 the width is written back
                        // unchanged.
                        if (nOldIndex > 0)
                            Old_ListWidth[nOldIndex - 1] += w / 2.0f;
                        else
                            Old_ListWidth[nOldIndex] = w;
                    }


                    // Turns the widths back into cumulative edges; fWidth ends as the total.
                    fWidth += m_itiLink.m_listWidth[i];
                    m_itiLink.m_listWidth[i] = fWidth;
                }

                // Scales the edges so the last one equals Region.Width, rounded to whole units.
                // Edges 30, 80, 100 in a region 200 wide become 60, 160, 200.
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
                {
                    m_itiLink.m_listWidth[i] = Convert.ToInt32(m_itiLink.m_listWidth[i] * m_itiLink.Region.Width / fWidth);
                }
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		/// <summary>
		/// With false, sums the sheet's preferred column widths; with true, gives every row and
		/// column the size in numericHeight and numericWidth. Both write cumulative edges (height
		/// 10 over 3 rows gives 10, 20, 30) and then resize the region to the last edges. At least
		/// one selected column and one row are needed, since the last element is read.
		/// </summary>
		private void MakeRegionFitwithCellSize(bool isSetCellSize)
		{
			if(!isSetCellSize)
			{
				SheetView sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet;
				float fWidth = 0;
				for(int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++)
				{
					m_itiLink.m_listWidth[i] = Convert.ToInt32(sheet.GetPreferredColumnWidth(m_itiLink.m_listSelectOrder[i], false, false) ) + fWidth;
					fWidth = m_itiLink.m_listWidth[i];
				}
			}
			else
			{
				for(int i = 0; i < m_itiLink.m_nNumRows; i ++)
				{
					m_itiLink.m_listHeight[i] = Convert.ToInt32((i + 1) * numericHeight.Value);
				}
				for(int i = 0; i < m_itiLink.m_listSelectOrder.Count; i ++)
				{
					m_itiLink.m_listWidth[i] = Convert.ToInt32((i + 1) * numericWidth.Value);
				}
			}
			float fNewWidth = m_itiLink.m_listWidth[m_itiLink.m_listWidth.Count - 1];
			float fNewHeight = m_itiLink.m_listHeight[m_itiLink.m_nNumRows - 1];
			m_itiLink.m_bCellSizeFit = false;
			m_itiLink.Region = new RectangleF(m_itiLink.Region.X, m_itiLink.Region.Y, fNewWidth, fNewHeight);
		}

		/// <summary>
		/// Item 0 is 全体 (whole table) and item n is the n-th selected column. This is why the
		/// handlers use SelectedIndex - 1 as the column and treat -1 as all columns.
		/// </summary>
		private void MakeColumnFieldCombobox()
		{
            try
            {

                int nNowIndex = comboColumn.SelectedIndex;

                comboColumn.Items.Clear();
                comboColumn.Items.Add("全体");
                for (int i = 0; i < m_itiLink.m_listSelectOrder.Count; i++) comboColumn.Items.Add(listTableColLabel[m_itiLink.m_listSelectOrder[i] - 1]);

                bool IslLoading = IsLoading;
                IsLoading = true;
                // Keeps the previous choice if it still exists, otherwise takes the last item; no
                // previous choice (-1) becomes 全体. IsLoading is saved and restored rather than
                // cleared, so a caller that already set it keeps it.
                comboColumn.SelectedIndex = (comboColumn.Items.Count <= nNowIndex) ? comboColumn.Items.Count - 1 : Math.Max(0, nNowIndex);
                IsLoading = IslLoading;

                IslLoading = IsLoading;
                IsLoading = true;
                IsLoading = IslLoading;
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		/// <summary>
		/// IsLoading is held while the boxes change, then the result is applied once.
		/// </summary>
		private void buttonDeSelectAll_Click(object sender, EventArgs ea)
		{
			IsLoading = true;
			checkedListTableField.SetItemChecked(0, true); // the first cell is needed in any case
			for (int i = 1; i < checkedListTableField.Items.Count; i++)
			{
				checkedListTableField.SetItemChecked(i, false);
			}
			IsLoading = false;
			UpdateControls();

            ItiApp.MainFrame.NotRefreshProperty = true;
            Apply();
            ItiApp.MainFrame.NotRefreshProperty = false;
		}

		private void buttonSelectAll_Click(object sender, EventArgs ea)
		{
			IsLoading = true;
			for (int i = 0; i < checkedListTableField.Items.Count; i++)
			{
				checkedListTableField.SetItemChecked(i, true);
			}
			IsLoading = false;
			UpdateControls();

            ItiApp.MainFrame.NotRefreshProperty = true;
            Apply();
            ItiApp.MainFrame.NotRefreshProperty = false;
		}

		private void buttonSelectReversal_Click(object sender, EventArgs ea)
		{
			IsLoading = true;
			for (int i = 0; i < checkedListTableField.Items.Count; i++)
			{
				checkedListTableField.SetItemChecked(i, !checkedListTableField.GetItemChecked(i));
			}
			IsLoading = false;
			UpdateControls();

			ItiApp.MainFrame.NotRefreshProperty = true;
			Apply();
			ItiApp.MainFrame.NotRefreshProperty = false;
		}

		private void buttonForward_Click(object sender, EventArgs ea)
		{
            try
            {

                int cfi = checkedListTableField.SelectedIndex;
                // The first item cannot move up, and -1 means nothing is selected.
                if (cfi < 1) return;
                IsLoading = true;
                object o = checkedListTableField.Items[cfi];
                // Removing and reinserting an item loses its check state, so the state is read
                // first and restored afterwards.
                bool f = checkedListTableField.GetItemChecked(cfi);
                checkedListTableField.Items.Remove(o);
                checkedListTableField.Items.Insert(cfi - 1, o);
                checkedListTableField.SelectedIndex = cfi - 1;
                checkedListTableField.SetItemChecked(cfi - 1, f);
                IsLoading = false;

                ItiApp.MainFrame.NotRefreshProperty = true;
                Apply();
                ItiApp.MainFrame.NotRefreshProperty = false;
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		private void buttonBackward_Click(object sender, EventArgs ea)
		{
            try
            {


                int cfi = checkedListTableField.SelectedIndex;
                // The last item cannot move down.
                if (cfi < 0 || checkedListTableField.Items.Count < 2 || cfi > checkedListTableField.Items.Count - 2) return;
                IsLoading = true;
                object o = checkedListTableField.Items[cfi];
                bool f = checkedListTableField.GetItemChecked(cfi);

                checkedListTableField.Items.Remove(o);
                checkedListTableField.Items.Insert(cfi + 1, o);
                checkedListTableField.SelectedIndex = cfi + 1;
                checkedListTableField.SetItemChecked(cfi + 1, f);
                IsLoading = false;

                ItiApp.MainFrame.NotRefreshProperty = true;
                Apply();
                ItiApp.MainFrame.NotRefreshProperty = false;
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		/// <summary>
		/// bLoadingPage2 makes this page's value-changed handlers return while the lists and combo
		/// are rebuilt. The finally block clears both flags, even on the early return.
		/// MakeFieldOrdder must run first because the combo is built from m_listSelectOrder.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs ea)
		{
            try
            {

                bLoadingPage2 = true;
                int index = comboColumn.SelectedIndex;

                MakeFieldOrdder();
                MakeColumnFieldCombobox();
                // When the field highlighted in the list is checked, the combo jumps to that
                // column by its label text.
                if (checkedListTableField.SelectedIndex >= 0 && checkedListTableField.GetItemChecked(checkedListTableField.SelectedIndex))
                    comboColumn.SelectedItem = checkedListTableField.SelectedItem;

                int nNowIndex = comboColumn.SelectedIndex;
                if (nNowIndex >= 0) return;

                IsLoading = true;
                comboColumn.SelectedIndex = Math.Min(m_itiLink.m_listFieldOrder.Count - 1, Math.Max(0, index));
                UpdateControls();
                IsLoading = false;
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            {
                bLoadingPage2 = false;
                IsLoading = false;
            }
		}

		/// <summary>
		/// The texts are remembered on focus so that LostFocus can restore any box left blank.
		/// </summary>
		private void numericWidth_GotFocus(object sender, EventArgs e)
		{
			strCellWidth = numericWidth.Text;
			strCellHeight = numericHeight.Text;
			strFontName = comboBoxFontName.Text;
		}

		private void numericWidth_LostFocus(object sender, EventArgs e)
		{
			if (numericWidth.Text == "" && strCellWidth != "")
			{
				numericWidth.Text = strCellWidth;
			}
			if (numericHeight.Text == "" && strCellHeight != "")
			{
				numericHeight.Text = strCellHeight;
			}
			if (comboBoxFontName.Text == "" && strFontName != "")
			{
				comboBoxFontName.Text = strFontName;
			}
		}

		/// <summary>
		/// Enter applies the typed value at once; reading NumericUpDown.Value parses pending edit
		/// text.
		/// </summary>
		private void numericWidth_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.numericWidth_ValueChanged(sender, new EventArgs());
			}
		}

		private void numericWidth_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

            try
            {

                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                int nWidth = Convert.ToInt32(numericWidth.Value);
                if (nCurrentIndex < 0)
                {
                    //全体
				    for(int i=0;i<m_itiLink.m_listSelectOrder.Count;i++)
				    {
					    // Every column gets the same width, rebuilt as cumulative edges from the
					    // left.
					    m_itiLink.m_listWidth[i] = (i == 0)? nWidth : m_itiLink.m_listWidth[i - 1] + nWidth;
				    }
			    }
			    else
			    {
				    // Only this column's edge moves, so the next column changes by the opposite
				    // amount. Edges 30, 80, 100 with the second column set to 60 become 30, 90,
				    // 100, leaving the third column 10 wide.
				    m_itiLink.m_listWidth[nCurrentIndex] = (nCurrentIndex == 0)? nWidth : m_itiLink.m_listWidth[nCurrentIndex - 1] + nWidth;
			    }
			    m_itiLink.UpdateCellRegion(false);
			
			    numericWidth.Text = Convert.ToString(nWidth);
                if (m_itiLink.m_bIsGroupMember)
                {
                    ((ItiGroup)m_itiLink.m_itiGroupParent).CalcGroupRegion();
                }
			ItiApp.MainFrame.Workspace.Invalidate();
			UpdateControls();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }

		}

		private void numericHeight_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.numericHeight_ValueChanged(sender, new EventArgs());
			}
		}

		private void numericHeight_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

            try
            {

                int nHeight = Convert.ToInt32(numericHeight.Value);
                for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                {
                    // All rows get the same height, stored as cumulative bottom edges.
                    m_itiLink.m_listHeight[i] = (i == 0) ? nHeight : m_itiLink.m_listHeight[i - 1] + nHeight;
                }
			    m_itiLink.UpdateCellRegion(false);
			
			    numericHeight.Text = Convert.ToString(nHeight);
                if (m_itiLink.m_bIsGroupMember)
                {
                    ((ItiGroup)m_itiLink.m_itiGroupParent).CalcGroupRegion();
                }
			ItiApp.MainFrame.Workspace.Invalidate();
			UpdateControls();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            }
            catch (ArgumentOutOfRangeException e_in1)
            {
                ItiApp.WriteBJYLogFile(e_in1.ToString());
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }

		}

		private void numericLineSpaceACell_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;
            try
            {

                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiLink;
                int nSelectOrderCount = m_itiLink.m_listSelectOrder.Count;
                int nLineSpaceACell = Convert.ToInt32(numericLineSpaceACell.Value);
                Region rgnInValidate = new Region();
                if (nCurrentIndex < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i];
                        itiLink.LineSpace = nLineSpaceACell;
                        rgnInValidate.Union(itiLink.ClipRegion());
                    }
                }
                else
                {
                    // Rects are indexed row * selected column count + column, so one column is
                    // changed in every row. Only the union of the changed clip regions is
                    // repainted.
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i * nSelectOrderCount + nCurrentIndex];
                        itiLink.LineSpace = nLineSpaceACell;
                        rgnInValidate.Union(itiLink.ClipRegion());
                    }
                }
			if(m_itiLink.IsGeneralizedFontSize) m_itiLink.GeneralizeFontSize(true);
			
			UpdateControls();
			ItiApp.MainFrame.Workspace.Invalidate(rgnInValidate);

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		private void numericLineSpace_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;
			// A line spacing is accepted only if it is below half the row height minus 3. A region
			// 200 high with 5 rows allows up to 17. Otherwise the stored value is put back with
			// bLoadingPage2 raised, so that the reset does not re-enter this handler.
			if ((m_itiLink.Region.Height / m_itiLink.m_nNumRows) / 2 - 3 < Convert.ToInt32(numericLineSpace.Value))
			{
                try
                {

                    bLoadingPage2 = true;
                    numericLineSpace.Value = m_itiLink.m_nTextureVerticDistance;
                    bLoadingPage2 = false;
                }
                catch (Exception e_in) { 
                    MessageBox.Show(e_in.Message);
                    bLoadingPage2 = false;
                }
            }
			else {
                try
                {
                    m_itiLink.m_nTextureVerticDistance = Convert.ToInt32(numericLineSpace.Value);
                }
                catch (Exception e_in){
                    MessageBox.Show(e_in.Message);
                    return;
                }

                m_itiLink.UpdateCellRegion(false);
                m_itiLink.Invalidate();

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                UpdateControls();
            }
		}

		private void numericCharDistance_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

			// Same limit, checked against each first-row cell width: a cell 50 wide caps the
			// spacing at 22. One too-narrow cell rejects the value for all.
			for(int i = 0; i < m_itiLink.m_listSelectOrder.Count; i ++)
			{
				if ((m_itiLink.m_listLinkRect[i].Region.Width) / 2 - 3 < Convert.ToInt32(numericCharDistance.Value))
				{
                    try
                    {

                        bLoadingPage2 = true;
                        numericCharDistance.Value = m_itiLink.m_nTextureHorizoDistance;
                        bLoadingPage2 = false;
                    }
                    catch (Exception e_in)
                    {
                        MessageBox.Show(e_in.Message);
                        bLoadingPage2 = false;
                        return;
                    }
					return;
				}
			}
            try
            {

                m_itiLink.m_nTextureHorizoDistance = Convert.ToInt32(numericCharDistance.Value);
            }
            catch (Exception e_in)
            {
                MessageBox.Show(e_in.Message);
                return;
            }

			m_itiLink.UpdateCellRegion(false);
			m_itiLink.Invalidate();

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			UpdateControls();
		}

		private void numericDistanceALetter_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;
            try
            {

                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiLink;
                int nSelectOrderCount = m_itiLink.m_listSelectOrder.Count;
                int nDistanceALetter = Convert.ToInt32(numericDistanceALetter.Value);

                Region rgnInValidate = new Region();
                if (nCurrentIndex < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i];
                        itiLink.CharDistance = nDistanceALetter;
                        rgnInValidate.Union(itiLink.ClipRegion());
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i * nSelectOrderCount + nCurrentIndex];
                        itiLink.CharDistance = nDistanceALetter;
                        rgnInValidate.Union(itiLink.ClipRegion());
                    }
                }
                // With generalized font size on, cell regions are recomputed before the font size
                // is evened out.
                if (m_itiLink.IsGeneralizedFontSize)
                {
                    m_itiLink.UpdateCellRegion(true);
                    m_itiLink.GeneralizeFontSize(true);
                }

                UpdateControls();
                ItiApp.MainFrame.Workspace.Invalidate(rgnInValidate);

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		private void numericEdgeSize_ValueChanged(object sender, EventArgs ea)
		{
			// Guarded by IsLoading, unlike the spacing handlers, which test bLoadingPage2.
			if(IsLoading) return;
			m_itiLink.m_nWeightTextureLine = Convert.ToInt32(numericEdgeSize.Value);
			m_itiLink.Invalidate();

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			UpdateControls();
		}

        private void numericRowNumPerPage_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            ItiTableLink itiTableLink = null;
            // Applies the row count to every ItiTableLink in the document, not only the one this
            // panel shows.
            foreach (ItiDrawObject order in ItiApp.MainFrame.Document.m_listObjects)
            {
                if (!(order is ItiTableLink)) continue;
                itiTableLink = order as ItiTableLink;
                if (itiTableLink == null)
                {
                    continue;
                }
                int nNumRowsOld = itiTableLink.m_nNumRows;

                int nNumRows = Convert.ToInt32(numericRowNumPerPage.Value);
                if (nNumRows > numericRowNumPerPage.Maximum)
                {
                    nNumRows = Convert.ToInt32(numericRowNumPerPage.Maximum);
                    IsLoading = true;
                    numericRowNumPerPage.setValue(nNumRows);
                    IsLoading = false;
                }
                itiTableLink.m_nNumRows = nNumRows;
                // The current region height is split evenly: 120 over 4 rows gives edges 30, 60,
                // 90, 120.
                float fHeight = itiTableLink.Region.Height / itiTableLink.m_nNumRows;
                itiTableLink.m_listHeight.Clear();
                for (int i = 0; i < itiTableLink.m_nNumRows; i++)
                {
                    itiTableLink.m_listHeight.Add((i + 1) * fHeight);
                }
                itiTableLink.RegulateItiRectCount();
                itiTableLink.UpdateCellRegion(false);
                itiTableLink.BeginRow = itiTableLink.BeginRow;

                itiTableLink.Invalidate();
                // When rows are removed, the formula-sheet cells of those rows in each selected
                // column are emptied and set to "0". Column numbers are one-based, hence the - 1.
                // Each cell has its own try, so one failure does not stop the rest.
                if (nNumRowsOld > itiTableLink.m_nNumRows)
                {
                    // During command-line processing the sheet comes from ItiApp instead of the
                    // main frame.
                    SheetView SheetForFormula = !ItiApp.IsProcessCommandLine ?
                        ItiApp.MainFrame.SheetForFormula :
                        ItiApp.fpSheetForFormula;
                    for (int k = itiTableLink.m_nNumRows; k < nNumRowsOld; k++)
                    {
                        for (int j = 0; j < itiTableLink.m_listSelectOrder.Count; j++)
                        {
                            try
                            {


                                SheetForFormula.SetFormula(k, itiTableLink.m_listSelectOrder[j] - 1, "");
                                SheetForFormula.SetValue(k, itiTableLink.m_listSelectOrder[j] - 1, "0");
                            }
                            catch (Exception e_in)
                            {
                                ItiApp.WriteBJYLogFile(e_in.ToString());
                            }
                        }
                    }
                }
                itiTableLink = null;
            }
            UpdateControls();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void numericRowNumPerPage_KeyUp(object sender, KeyEventArgs e)
		{
			// A box left blank shows its current Value again.
			if(e.KeyCode == Keys.Return && ((Control)sender).Text == "")
				((Control)sender).Text = Convert.ToString(((NumericUpDown)sender).Value);
		}

		private void numericRowNumPerPage_LostFocus(object sender, EventArgs e)
		{
			if(((Control)sender).Text == "")
			{
				if(sender is NumericUpDown)
					((Control)sender).Text = Convert.ToString((sender as NumericUpDown).Value);

				else if(sender is NumericUpDownEx)
					((Control)sender).Text = Convert.ToString((sender as NumericUpDownEx).Value);
			}
		}

		/// <summary>
		/// Shared by numLeft, numRight, numTop and numBottom; the sender picks the side. The
		/// RectangleF holds four margins: X is left, Width is right, Y is top, Height is bottom.
		/// </summary>
		private void numLeft_ValueChanged(object sender, EventArgs e)
		{
			if(bLoadingPage2) return;

			RectangleF margin;
			Region rgnInValidate = new Region();
			int nIndex = comboColumn.SelectedIndex;
			if(nIndex == 0) // 全体の場合
			{
				// All cells take the first cell's margins with one side changed, so the other
				// three sides become those of the first cell everywhere.
				margin = m_itiLink.m_listLinkRect[0].GetMargin();
				if((NumericUpDownEx)sender == numLeft)
					margin.X = Convert.ToSingle(numLeft.Value);
				else if((NumericUpDownEx)sender == numRight)
					margin.Width = Convert.ToSingle(numRight.Value);
				else if((NumericUpDownEx)sender == numTop)
					margin.Y = Convert.ToSingle(numTop.Value);
				else
					margin.Height = Convert.ToSingle(numBottom.Value);
				foreach(ItiRect order in m_itiLink.m_listLinkRect)
				{
					order.SetMargin(margin);
				}
				rgnInValidate.Union(m_itiLink.Region);
			}
			else
			{
				// The column's first-row cell supplies the base for every row. Values here are
				// rounded to whole numbers, unlike in the whole-table branch.
				margin = m_itiLink.m_listLinkRect[nIndex - 1].GetMargin();
				if((NumericUpDownEx)sender == numLeft)
					margin.X = Convert.ToInt32(numLeft.Value);
				else if((NumericUpDownEx)sender == numRight)
					margin.Width = Convert.ToInt32(numRight.Value);
				else if((NumericUpDownEx)sender == numTop)
					margin.Y = Convert.ToInt32(numTop.Value);
				else
					margin.Height = Convert.ToInt32(numBottom.Value);
				for(int i = 0; i < m_itiLink.m_nNumRows; i++)
				{
					ItiRect itiLink = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nIndex - 1];
					itiLink.SetMargin(margin);
					rgnInValidate.Union(itiLink.Region);
				}
			}

			// The value is also kept as the default padding in ItiRegistry.AutoValue.
			if((NumericUpDownEx)sender == numLeft)
				ItiRegistry.AutoValue.PaddingLeft = Convert.ToInt32(numLeft.Value);
			else if((NumericUpDownEx)sender == numRight)
				ItiRegistry.AutoValue.PaddingRight = Convert.ToInt32(numRight.Value);
			else if((NumericUpDownEx)sender == numTop)
				ItiRegistry.AutoValue.PaddingTop = Convert.ToInt32(numTop.Value);
			else
				ItiRegistry.AutoValue.PaddingBottom = Convert.ToInt32(numBottom.Value);
			if(chk_generalize_fontsize.Selected)
			{
				m_itiLink.IsGeneralizedFontSize = true;
				m_itiLink.GeneralizeFontSize(true);
			}

			ItiApp.MainFrame.Workspace.Invalidate(rgnInValidate);

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

		private void comboBoxFontName_SelectedIndexChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

            try
            {

                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiLink;
                if (nCurrentIndex < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i];
                        itiLink.fontName = comboBoxFontName.Text;
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        itiLink = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nCurrentIndex];
                        itiLink.fontName = comboBoxFontName.Text;
                    }
                }
                if (m_itiLink.IsGeneralizedFontSize) m_itiLink.GeneralizeFontSize(true);
                UpdateControls();

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                m_itiLink.Invalidate();

            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}

		private void comboNumPoint_SelectedIndexChanged(object sender, EventArgs ea)
		{
            try
            {

                if (bLoadingPage2) return;
                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiRect;
                // The index is cast directly, so the combo's item order must match the order of
                // ItiNumPoint.
                ItiNumPoint enumPoint = (ItiNumPoint)comboNumPoint.SelectedIndex;
                if (nCurrentIndex < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        itiRect = m_itiLink.m_listLinkRect[i];
                        itiRect.m_enumNumPoint = enumPoint;
                        itiRect.MakeFormatNumber();
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        itiRect = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nCurrentIndex];
                        itiRect.m_enumNumPoint = enumPoint;
                        itiRect.MakeFormatNumber();
                    }
                }
                UpdateControls();
                m_itiLink.Invalidate();

                if (chk_generalize_fontsize.Selected)
                {
                    m_itiLink.IsGeneralizedFontSize = true;
                    m_itiLink.GeneralizeFontSize(true);
                }

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();

                ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_number_of_decimal_places);

            }
            catch (Exception e_in)
            {
                ItiApp.WriteBJYLogFile(e_in.ToString());
            }
            finally
            { }
		}
	}

}
