/*
 * Event handlers for a table-link property page that push size, spacing, decimal-place and
 * row-count edits from the numeric and combo controls into the linked table object. After each
 * edit they recompute cell regions, redraw the workspace, mark the document modified and refresh
 * the toolbar. The change handlers return early while bLoadingPage2 or IsLoading is set, so
 * filling the controls from code does not write back. The column combo's index 0 stands for all
 * columns, and any other index selects column index-1 in a cell list stored row by row. Most
 * handlers write exceptions to the log file instead of letting them propagate.
 */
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











		private void numericWidth_LostFocus(object sender, EventArgs e)
		{
			// A box left blank is refilled from the strCellWidth, strCellHeight and strFontName
			// strings, unless those strings are empty too.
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


		private void numericWidth_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

            try
            {

                // Subtracting one maps the combo's "all columns" entry (index 0) to -1, which the
                // branch below tests for.
                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                int nWidth = Convert.ToInt32(numericWidth.Value);
                if (nCurrentIndex < 0)
                {
                    //全体
				    for(int i=0;i<m_itiLink.m_listSelectOrder.Count;i++)
				    {
					    // m_listWidth holds cumulative right edges, not single widths. With nWidth
					    // 50 and three selected columns the list becomes 50, 100, 150.
					    m_itiLink.m_listWidth[i] = (i == 0)? nWidth : m_itiLink.m_listWidth[i - 1] + nWidth;
				    }
			    }
			    else
			    {
				    // Only the chosen column's edge changes, set to the previous edge plus the new
				    // width. With index 1, a previous edge of 50 and width 30, the edge becomes
				    // 80. Index 0 takes the width itself.
				    m_itiLink.m_listWidth[nCurrentIndex] = (nCurrentIndex == 0)? nWidth : m_itiLink.m_listWidth[nCurrentIndex - 1] + nWidth;
			    }
			    // Cell rectangles are rebuilt from the new edges before the group bounds below are
			    // recalculated from them.
			    m_itiLink.UpdateCellRegion(false);
			
			    numericWidth.Text = Convert.ToString(nWidth);
                // A table inside a group changes the group's bounds, so the parent group's region
                // is recomputed.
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
				// Enter re-applies the height even when the value has not changed, which
				// ValueChanged alone would not report.
				this.numericHeight_ValueChanged(sender, new EventArgs());
			}
		}

		private void numericHeight_ValueChanged(object sender, EventArgs ea)
		{
			if(bLoadingPage2) return;

            try
            {

                int nHeight = Convert.ToInt32(numericHeight.Value);
                // Heights are cumulative bottom edges and every row gets the same height. With
                // nHeight 20 and three rows the list is 20, 40, 60.
                for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                {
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

                // As with the width, -1 means every cell and anything else is a column index.
                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiLink;
                int nSelectOrderCount = m_itiLink.m_listSelectOrder.Count;
                int nLineSpaceACell = Convert.ToInt32(numericLineSpaceACell.Value);
                // Each changed cell's clip region is joined into this region so that only that
                // area is invalidated.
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
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        // m_listLinkRect is row-major with one entry per selected column. With
                        // four columns, row 3 of column 2 is entry 3*4+2 = 14.
                        itiLink = m_itiLink.m_listLinkRect[i * nSelectOrderCount + nCurrentIndex];
                        itiLink.LineSpace = nLineSpaceACell;
                        rgnInValidate.Union(itiLink.ClipRegion());
                    }
                }
			// When font sizes are generalized across cells, the shared size is recomputed because
			// line spacing affects how text fits.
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
                // Cell regions are rebuilt before the font size is generalized again, so the
                // shared size is computed from current cell sizes.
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
			// This handler checks IsLoading, not the bLoadingPage2 flag the spacing handlers use.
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
            // Every table link in the document takes the new row count, not only the one this
            // sheet edits.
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
                // An out-of-range value is clamped to the control's Maximum. IsLoading is raised
                // around setValue so the handler is not re-entered.
                if (nNumRows > numericRowNumPerPage.Maximum)
                {
                    nNumRows = Convert.ToInt32(numericRowNumPerPage.Maximum);
                    IsLoading = true;
                    numericRowNumPerPage.setValue(nNumRows);
                    IsLoading = false;
                }
                itiTableLink.m_nNumRows = nNumRows;
                // The table's height is split evenly across the rows. A height of 300 with 5 rows
                // gives 60, and the edges listed below are 60, 120, 180, 240, 300.
                float fHeight = itiTableLink.Region.Height / itiTableLink.m_nNumRows;
                itiTableLink.m_listHeight.Clear();
                for (int i = 0; i < itiTableLink.m_nNumRows; i++)
                {
                    itiTableLink.m_listHeight.Add((i + 1) * fHeight);
                }
                // The cell-rectangle list is adjusted to the new row count before regions are
                // rebuilt from the height list.
                itiTableLink.RegulateItiRectCount();
                itiTableLink.UpdateCellRegion(false);
                // BeginRow is reassigned to itself so that any logic in its setter runs again with
                // the new row count.
                itiTableLink.BeginRow = itiTableLink.BeginRow;

                itiTableLink.Invalidate();
                // When rows are dropped, their cells in the formula sheet are cleared so stale
                // formulas and values do not remain.
                if (nNumRowsOld > itiTableLink.m_nNumRows)
                {
                    // Command-line runs have no main window sheet, so the application-level sheet
                    // is used instead.
                    SheetView SheetForFormula = !ItiApp.IsProcessCommandLine ?
                        ItiApp.MainFrame.SheetForFormula :
                        ItiApp.fpSheetForFormula;
                    for (int k = itiTableLink.m_nNumRows; k < nNumRowsOld; k++)
                    {
                        for (int j = 0; j < itiTableLink.m_listSelectOrder.Count; j++)
                        {
                            try
                            {


                                // m_listSelectOrder holds one-based column numbers, so one is
                                // subtracted to get the sheet column. The formula is emptied and
                                // the value set to "0".
                                SheetForFormula.SetFormula(k, itiTableLink.m_listSelectOrder[j] - 1, "");
                                SheetForFormula.SetValue(k, itiTableLink.m_listSelectOrder[j] - 1, "0");
                            }
                            catch (Exception e_in)
                            {
                                // A failure on one cell is logged and the loop continues with the
                                // remaining cells.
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
			// Pressing Enter with the text cleared puts the control's current Value back into the
			// box.
			if(e.KeyCode == Keys.Return && ((Control)sender).Text == "")
				((Control)sender).Text = Convert.ToString(((NumericUpDown)sender).Value);
		}

		private void numericRowNumPerPage_LostFocus(object sender, EventArgs e)
		{
			// Both NumericUpDown and NumericUpDownEx senders are handled. A blank box shows its
			// stored Value again after losing focus.
			if(((Control)sender).Text == "")
			{
				if(sender is NumericUpDown)
					((Control)sender).Text = Convert.ToString((sender as NumericUpDown).Value);

				else if(sender is NumericUpDownEx)
					((Control)sender).Text = Convert.ToString((sender as NumericUpDownEx).Value);
			}
		}



		private void comboNumPoint_SelectedIndexChanged(object sender, EventArgs ea)
		{
            try
            {

                if (bLoadingPage2) return;
                int nCurrentIndex = comboColumn.SelectedIndex - 1;
                ItiRect itiRect;
                // The selected index is cast directly to ItiNumPoint, so the combo's items must
                // keep the same order as the enum's members.
                ItiNumPoint enumPoint = (ItiNumPoint)comboNumPoint.SelectedIndex;
                if (nCurrentIndex < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        itiRect = m_itiLink.m_listLinkRect[i];
                        itiRect.m_enumNumPoint = enumPoint;
                        // Each cell's number format is rebuilt from the new decimal-place setting.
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

                // The checkbox state is copied to the table and the shared font size is
                // recomputed, since reformatted numbers can change text width.
                if (chk_generalize_fontsize.Selected)
                {
                    m_itiLink.IsGeneralizedFontSize = true;
                    m_itiLink.GeneralizeFontSize(true);
                }

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();

                // The change is recorded in the operation log under its decimal-places entry.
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
