/*
 * Fills the table-link property sheet's column page from the linked table's cells, and writes the
 * sheet's general table settings back to the link. LoadTableLinkColumnInfo takes a column-combo
 * index. Index 0 shows the values the first row's columns share and leaves a control blank or
 * indeterminate where they differ, while index k shows shown column k-1 on its own. m_listLinkRect
 * is read row by row, with m_listSelectOrder.Count cells per row. Apply checks that at least one
 * field is checked, copies the controls into m_itiLink, recomputes the cells, reloads the column
 * page for the selected field and refreshes the main frame. bLoadingPage2 and IsLoading are held
 * true while controls are filled.
 */
using BelneTo.Extension;
using BelneTo.Objects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpTableLink : Form, InterfaceObjectProperty
	{
		/// <summary>
		/// Index 0 is the all-columns view and index k is shown column k-1. After the
		/// negative-index check, the finally block calls UpdateControls and lowers bLoadingPage2 on
		/// every return or exception.
		/// </summary>
		private void LoadTableLinkColumnInfo(int nTableLinkColumnIdx)
		{
			// This return comes before the try, so for a negative index neither UpdateControls nor
			// the flag reset runs.
			if (nTableLinkColumnIdx < 0)
				return;
			try
			{
				// The flag is raised again before almost every control assignment below, so it
				// stays true at each step whatever runs in between.
				this.bLoadingPage2 = true;
				// With no cells yet, an empty Region leaves the page as it is. Otherwise
				// Initialize builds the cells and the same index is loaded again by the recursive
				// call.
				if (this.m_itiLink.m_listLinkRect.Count <= 0)
				{
					if(this.m_itiLink.Region.IsEmpty)
						return;
					this.m_itiLink.Initialize();
					this.LoadTableLinkColumnInfo(nTableLinkColumnIdx);
					return;
				}
				// An index equal to Count is still the last column. Anything past it, for example
				// 5 with three shown columns, falls back to the all-columns view, and the combo is
				// moved to match.
				if (nTableLinkColumnIdx > this.m_itiLink.m_listSelectOrder.Count)
				{
					nTableLinkColumnIdx = 0;
					this.comboColumn.SelectedIndex = 0;
				}
				// All-columns view. Each block below compares adjacent cells of the first row,
				// stops at the first difference, and then shows either cell 0's value or a blank
				// or indeterminate state.
				if (nTableLinkColumnIdx == 0)
				{
					this.MakeColumnFieldCombobox();
					bool flag = true;
					this.bLoadingPage2 = true;
					// Widths within 1 unit count as equal. For example, 100 and 100.8 show "100",
					// while 100 and 102 leave the box blank.
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (Math.Abs(this.m_itiLink.m_listLinkRect[i - 1].Region.Width - this.m_itiLink.m_listLinkRect[i].Region.Width) > 1f)
						{
							flag = false;
							break;
						}
					}
					this.numericWidth.Text = (flag ? Convert.ToString(this.m_itiLink.m_listLinkRect[0].Region.Width) : "");
					// While the object is still being created, the width box is left blank
					// whatever the cells hold.
					if (ItiApp.MainFrame.View.m_bIsObjectCreating)
						this.numericWidth.Text = "";
					this.bLoadingPage2 = true;
					flag = true;
					// Heights are compared down the first column, because row r starts at cell
					// r*Count. With 3 columns, cells 0, 3 and 6 are checked, again with a 1-unit
					// tolerance.
					for (int i = 1; i < this.m_itiLink.m_nNumRows; i++)
					{
						if (Math.Abs(this.m_itiLink.m_listLinkRect[(i - 1) * this.m_itiLink.m_listSelectOrder.Count].Region.Height - this.m_itiLink.m_listLinkRect[i * this.m_itiLink.m_listSelectOrder.Count].Region.Height) > 1f)
						{
							flag = false;
							break;
						}
					}
					this.numericHeight.Text = (flag ? Convert.ToString(this.m_itiLink.m_listLinkRect[0].Region.Height) : "");
					if (ItiApp.MainFrame.View.m_bIsObjectCreating)
						this.numericHeight.Text = "";
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i].AlignTextVertical != this.m_itiLink.m_listLinkRect[i - 1].AlignTextVertical)
						{
							flag = false;
							break;
						}
					}
					// When columns differ, alignment shows as none; with a single column the loop
					// never runs and cell 0's alignment is shown.
					if (flag)
					{
						this.SetAlignVertical(this.m_itiLink.m_listLinkRect[0].AlignTextVertical);
					}
					else if(this.m_itiLink.m_listLinkRect.Count>1)this.SetAlignVertical(ItiTextAlignment.none);
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i].AlignTextHorizon != this.m_itiLink.m_listLinkRect[i - 1].AlignTextHorizon)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.SetAlignHorizonal(this.m_itiLink.m_listLinkRect[0].AlignTextHorizon);
					else if (this.m_itiLink.m_listLinkRect.Count > 1)this.SetAlignHorizonal(ItiTextAlignment.none);
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i].LineSpace != this.m_itiLink.m_listLinkRect[i - 1].LineSpace)
						{
							flag = false;
							break;
						}
					}
					// Text is written after Value so the box shows the number. When values are
					// mixed, only Text is blanked and Value keeps its previous number. A value
					// outside the control's Minimum..Maximum makes the Value setter throw, which
					// ends the fill in the outer catch.
					if (flag)
					{
						this.numericLineSpaceACell.Value = Convert.ToDecimal(this.m_itiLink.m_listLinkRect[0].LineSpace);
						this.numericLineSpaceACell.Text = this.numericLineSpaceACell.Value.ToString();
					}
					else
					{
						this.numericLineSpaceACell.Text = "";
					}
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i].CharDistance != this.m_itiLink.m_listLinkRect[i - 1].CharDistance)
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.numericDistanceALetter.Value = Convert.ToDecimal(this.m_itiLink.m_listLinkRect[0].CharDistance);
						this.numericDistanceALetter.Text = this.numericDistanceALetter.Value.ToString();
					}
					else
					{
						this.numericDistanceALetter.Text = "";
					}
                    this.bLoadingPage2 = true;
                    flag = true;
                    for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
                    {
                        if (this.m_itiLink.m_listLinkRect[i].fontName != this.m_itiLink.m_listLinkRect[i - 1].fontName)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        this.comboBoxFontName.Text = this.m_itiLink.m_listLinkRect[0].fontName;
                    }
                    else
                    {
                        this.comboBoxFontName.Text = "";
                    }
                    this.bLoadingPage2 = true;
                    flag = true;
                    for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
                    {
                        if (this.m_itiLink.m_listLinkRect[i].fontSize != this.m_itiLink.m_listLinkRect[i - 1].fontSize)
                        {
                            flag = false;
                            break;
                        }
                    }
                    // Font size shows cell 0's size when all columns agree and is blank otherwise.
                    this.comboBoxFontSize.Text = (flag ? Convert.ToString(this.m_itiLink.m_listLinkRect[0].fontSize) : "");
                    this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].fontColor != this.m_itiLink.m_listLinkRect[i].fontColor)
						{
							flag = false;
							break;
						}
					}
					// Mixed font colours show the system Control colour in the swatch.
					if (flag)
					{
						this.labelFontColor.BackColor = this.m_itiLink.m_listLinkRect[0].fontColor;
					}
					else
					{
						this.labelFontColor.BackColor = Color.FromKnownColor(KnownColor.Control);
					}
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].FontAutoSize != this.m_itiLink.m_listLinkRect[i].FontAutoSize)
						{
							flag = false;
							break;
						}
					}
					// Mixed auto-size sets Selected to true instead of a checked state; the style,
					// trim, comma, zero, currency and half/full boxes below follow the same
					// pattern.
					if (flag)
					{
						this.checkBoxFontSizeAuto.Selected = this.m_itiLink.m_listLinkRect[0].FontAutoSize;
					}
					else
					{
						this.checkBoxFontSizeAuto.Selected = true;
					}
					// This value comes from the link as a whole, not from the cells, so it is not
					// compared.
					this.chk_generalize_fontsize.Checked = this.m_itiLink.IsGeneralizedFontSize;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						// Only the Bold bit is compared, so cells that differ in other style bits
						// still count as equal here; the next three blocks do the same for their
						// own bit.
						if ((this.m_itiLink.m_listLinkRect[i - 1].fontStyle & FontStyle.Bold) != (this.m_itiLink.m_listLinkRect[i].fontStyle & FontStyle.Bold))
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.checkBoxFontBold.Selected = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Bold) == FontStyle.Bold);
					}
					else
					{
						this.checkBoxFontBold.Selected = true;
					}
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if ((this.m_itiLink.m_listLinkRect[i - 1].fontStyle & FontStyle.Italic) != (this.m_itiLink.m_listLinkRect[i].fontStyle & FontStyle.Italic))
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.checkBoxFontItalic.Checked = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Italic) == FontStyle.Italic);
					}else
					this.checkBoxFontItalic.Selected = true;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if ((this.m_itiLink.m_listLinkRect[i - 1].fontStyle & FontStyle.Underline) != (this.m_itiLink.m_listLinkRect[i].fontStyle & FontStyle.Underline))
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.checkBoxUnderline.Selected = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Underline) == FontStyle.Underline);
					}
					else
					{
						this.checkBoxUnderline.Selected = true;
					}
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if ((this.m_itiLink.m_listLinkRect[i - 1].fontStyle & FontStyle.Strikeout) != (this.m_itiLink.m_listLinkRect[i].fontStyle & FontStyle.Strikeout))
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.checkBoxFontStrike.Selected = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout);
					}
					else
					{
						this.checkBoxFontStrike.Selected = true;
					}
					this.bLoadingPage2 = true;
					flag = true;
					// With AutoCheck off, the two radios do not uncheck each other, so both can be
					// set explicitly, including both unchecked when the columns differ.
					this.radioButtonFontDirectNormal.AutoCheck = false;
					this.radioButtonFontDirectVertical.AutoCheck = false;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i].Vertical != this.m_itiLink.m_listLinkRect[i - 1].Vertical)
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						this.radioButtonFontDirectNormal.Checked = !this.m_itiLink.m_listLinkRect[0].Vertical;
						this.radioButtonFontDirectVertical.Checked = this.m_itiLink.m_listLinkRect[0].Vertical;
					}
					else
					{
						this.radioButtonFontDirectVertical.Checked = false;
						this.radioButtonFontDirectNormal.Checked = false;
					}
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].m_enumNumPoint != this.m_itiLink.m_listLinkRect[i].m_enumNumPoint)
						{
							flag = false;
							break;
						}
					}
					// The enum value is used as the combo index, so the enum's order must match
					// the combo's items. A value of -1 clears the selection when columns differ.
					if (flag)
						this.comboNumPoint.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumNumPoint;
					else
						this.comboNumPoint.SelectedIndex = -1;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].m_enumRound != this.m_itiLink.m_listLinkRect[i].m_enumRound)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.comboRound.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumRound;
					else
						this.comboRound.SelectedIndex = -1;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].Trim != this.m_itiLink.m_listLinkRect[i].Trim)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.chkTrim.Selected = this.m_itiLink.m_listLinkRect[0].Trim;
					else
						this.chkTrim.Selected = true;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].m_bUseComma != this.m_itiLink.m_listLinkRect[i].m_bUseComma)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.checkUseThousandSign.Selected = this.m_itiLink.m_listLinkRect[0].m_bUseComma;
					else
						this.checkUseThousandSign.Selected = true;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].m_bHideZero != this.m_itiLink.m_listLinkRect[i].m_bHideZero)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.chkZeroShow.Selected = this.m_itiLink.m_listLinkRect[0].m_bHideZero;
					else
						this.chkZeroShow.Selected = true;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].m_enumCurrencyIdx != this.m_itiLink.m_listLinkRect[i].m_enumCurrencyIdx)
						{
							flag = false;
							break;
						}
					}
					if (flag)
					{
						// The sign box is set when the currency is anything but None; the currency
						// enum is then used directly as the combo index.
						this.checkUseCurrecySign.Selected = (this.m_itiLink.m_listLinkRect[0].m_enumCurrencyIdx != ItiCurrencySign.None);
						this.cmbCurrency.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumCurrencyIdx;
					}
					else
					{
						this.checkUseCurrecySign.Selected = true;
						this.cmbCurrency.SelectedIndex = -1;
					}
					this.bLoadingPage2 = true;
					// The currency combo is usable only while the sign box is selected.
					this.cmbCurrency.Enabled = this.checkUseCurrecySign.Selected;
					this.bLoadingPage2 = true;
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].NumericConvertState != this.m_itiLink.m_listLinkRect[i].NumericConvertState)
						{
							flag = false;
							break;
						}
					}
					if (flag)
						this.chkHalfFullNum.Selected = (this.m_itiLink.m_listLinkRect[0].NumericConvertState != CONVERT_HALF2FULL.NONE);
					else
						this.chkHalfFullNum.Selected = true;
					this.bLoadingPage2 = true;
					// The chained assignment gives all three radios the same enabled state as the
					// half/full box.
					this.rdFullNum.Enabled = (this.rdHaldecNum.Enabled = (this.rdHanzaNum.Enabled = this.chkHalfFullNum.Selected));
					this.bLoadingPage2 = true;
					// The radios read cell 0's state even when the columns differ, and all end
					// unchecked when the group is disabled.
					this.rdFullNum.Checked = (this.rdFullNum.Enabled ? (this.m_itiLink.m_listLinkRect[0].NumericConvertState == CONVERT_HALF2FULL.FULL) : false);
					this.bLoadingPage2 = true;
					this.rdHaldecNum.Checked = (this.rdHaldecNum.Enabled ? (this.m_itiLink.m_listLinkRect[0].NumericConvertState == CONVERT_HALF2FULL.HALF) : false);
					this.bLoadingPage2 = true;
					this.rdHanzaNum.Checked = (this.rdHanzaNum.Enabled ? (this.m_itiLink.m_listLinkRect[0].NumericConvertState == CONVERT_HALF2FULL.HANZA) : false);
					this.bLoadingPage2 = true;
					// This margin comparison result is used only after the auto-limit block below.
					flag = true;
					for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
					{
						if (this.m_itiLink.m_listLinkRect[i - 1].GetMargin() != this.m_itiLink.m_listLinkRect[i].GetMargin())
						{
							flag = false;
							break;
						}
					}
					this.IsLoading = true;
					this.bLoadingPage2 = true;
					// Auto-limit settings come from cell nTableLinkColumnIdx, which is 0 in this
					// branch, so cell 0 is shown without comparing the other columns.
					this.checkBoxFontSizeAutoLimit.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeAutoLimit;
					this.numericUpDownLimitMax.Enabled = (this.numericUpDownLimitMin.Enabled = this.checkBoxFontSizeAutoLimit.Checked);
					this.IsLoading = true;
					this.numericUpDownLimitMin.Value = (decimal)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMin;
					this.IsLoading = true;
					this.numericUpDownLimitMax.Value = (decimal)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMax;
					// GetMargin packs four margins into a RectangleF: Left and Top hold the left
					// and top margins, Width holds the right margin and Height holds the bottom
					// margin.
					RectangleF margin = this.m_itiLink.m_listLinkRect[0].GetMargin();
					if (flag)
					{
						this.numLeft.Value = Convert.ToDecimal(margin.Left);
						this.numRight.Value = Convert.ToDecimal(margin.Width);
						this.numTop.Value = Convert.ToDecimal(margin.Top);
						this.numBottom.Value = Convert.ToDecimal(margin.Height);
						// Returning here inside the try still runs the finally block.
						return;
					}
					// Mixed margins show as zero on all four sides.
					this.numLeft.Value = (this.numRight.Value = (this.numTop.Value = (this.numBottom.Value = 0m)));
					return;
				}
				else
				{
					this.MakeColumnFieldCombobox();
					// Converts the combo index to a zero-based shown-column index, which from here
					// on indexes both m_listWidth and the first row of m_listLinkRect.
					nTableLinkColumnIdx--;
					// Any exception while setting the width bounds is swallowed, so the rest of
					// the column still loads with the earlier bounds.
					try
					{
                        // m_listWidth holds cumulative right edges. With edges [50,120,200],
                        // column 1 may grow to 200-50-10=140, leaving 10 for its right neighbour;
                        // column 0 may grow to 120-10=110, and the last column is unbounded.
                        if (nTableLinkColumnIdx >= this.m_itiLink.m_listSelectOrder.Count - 1)
                        {
                            this.numericWidth.Maximum = decimal.MaxValue;
                        }
                        else if (nTableLinkColumnIdx > 0)
                        {
                            this.numericWidth.Maximum = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx + 1] - this.m_itiLink.m_listWidth[nTableLinkColumnIdx - 1] - 10f);
                        }
                        else
                        {
                            this.numericWidth.Maximum = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx + 1] - 10f);
                        }
                        // Every column must be at least 10 wide.
                        this.numericWidth.Minimum = Convert.ToDecimal(10f);
                    }catch (Exception)
					{
					}
					this.bLoadingPage2 = true;
					if (nTableLinkColumnIdx > 0)
					{
						// The width is the edge difference. With edges [50,120,200], column 1
						// shows 120-50=70, and column 0 shows its own edge, 50.
						this.numericWidth.Value = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx] - this.m_itiLink.m_listWidth[nTableLinkColumnIdx - 1]);
					}
					else
					{
						this.numericWidth.Value = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx]);
					}
					bool flag = true;
					this.bLoadingPage2 = true;
					// This view allows a 5-unit tolerance between row heights, looser than the 1
					// unit used in the all-columns view.
					for (int i = 1; i < this.m_itiLink.m_nNumRows; i++)
					{
						if (Math.Abs(this.m_itiLink.m_listLinkRect[i * this.m_itiLink.m_listSelectOrder.Count].Region.Height - this.m_itiLink.m_listLinkRect[(i - 1) * this.m_itiLink.m_listSelectOrder.Count].Region.Height) > 5f)
						{
							flag = false;
							break;
						}
					}
                    try
                    {
                        // Height bounds are widened first so that the clamped value below can
                        // always be assigned.
                        this.numericHeight.Maximum = decimal.MaxValue;
                        this.numericHeight.Minimum = Convert.ToDecimal(10f);
                    }
                    catch (Exception)
					{}
                    if (flag)
					{
						// The first row's height from m_listHeight is clamped into [Minimum,
						// Maximum] before assignment, so it cannot throw.
						this.numericHeight.Value = Math.Max(this.numericHeight.Minimum, Math.Min(this.numericHeight.Maximum, Convert.ToDecimal(this.m_itiLink.m_listHeight[0])));
						this.numericHeight.Text = this.numericHeight.Value.ToString();
					}
					else
						this.numericHeight.Text = "";
					this.bLoadingPage2 = true;
					this.SetAlignHorizonal(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].AlignTextHorizon);
					this.bLoadingPage2 = true;
					this.SetAlignVertical(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].AlignTextVertical);
					this.bLoadingPage2 = true;
					this.numericLineSpaceACell.Value = Convert.ToDecimal(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].LineSpace);
					this.bLoadingPage2 = true;
					this.numericDistanceALetter.Value = Convert.ToDecimal(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].CharDistance);
					this.bLoadingPage2 = true;
					this.comboBoxFontName.Text = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontName;
					this.bLoadingPage2 = true;
					this.comboBoxFontSize.Text = Convert.ToString(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontSize);
					this.bLoadingPage2 = true;
					this.labelFontColor.BackColor = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontColor;
					this.bLoadingPage2 = true;
					// Each check box has Selected cleared before its Checked state is written from
					// the column's cell; the style boxes below repeat this pattern.
					this.checkBoxFontSizeAuto.Selected = false;
					this.bLoadingPage2 = true;
					this.checkBoxFontSizeAuto.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].FontAutoSize;
					this.bLoadingPage2 = true;
					this.checkBoxFontBold.Selected = false;
					this.bLoadingPage2 = true;
					this.checkBoxFontBold.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Bold) == FontStyle.Bold);
					this.bLoadingPage2 = true;
					this.checkBoxFontItalic.Selected = false;
					this.bLoadingPage2 = true;
					this.checkBoxFontItalic.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Italic) == FontStyle.Italic);
					this.bLoadingPage2 = true;
					this.checkBoxUnderline.Selected = false;
					this.bLoadingPage2 = true;
					this.checkBoxUnderline.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Underline) == FontStyle.Underline);
					this.bLoadingPage2 = true;
					this.checkBoxFontStrike.Selected = false;
					this.bLoadingPage2 = true;
					this.checkBoxFontStrike.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout);
					this.bLoadingPage2 = true;
					// Only the Normal radio is set here; the Vertical radio is set after the
					// auto-limit block, and AutoCheck keeps whatever state it was last given.
					this.radioButtonFontDirectNormal.Checked = !this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Vertical;
					this.bLoadingPage2 = true;
					// IsLoading is raised before each auto-limit control is filled, the same way
					// bLoadingPage2 is.
					this.IsLoading = true;
					this.bLoadingPage2 = true;
					this.checkBoxFontSizeAutoLimit.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeAutoLimit;
					this.numericUpDownLimitMax.Enabled = (this.numericUpDownLimitMin.Enabled = this.checkBoxFontSizeAutoLimit.Checked);
					this.IsLoading = true;
					this.numericUpDownLimitMin.Value = (decimal)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMin;
					this.IsLoading = true;
					this.numericUpDownLimitMax.Value = (decimal)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMax;
					this.radioButtonFontDirectVertical.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Vertical;
					this.bLoadingPage2 = true;
					this.comboNumPoint.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumNumPoint;
					this.bLoadingPage2 = true;
					this.comboRound.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumRound;
					this.bLoadingPage2 = true;
					this.checkUseCurrecySign.Selected = false;
					this.bLoadingPage2 = true;
					// The currency box's state is written before the combo is enabled from it
					// below.
					this.checkUseCurrecySign.Checked = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumCurrencyIdx != ItiCurrencySign.None);
					this.bLoadingPage2 = true;
					this.checkUseThousandSign.Selected = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_bUseComma;
					this.bLoadingPage2 = true;
					this.chkZeroShow.Selected = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_bHideZero;
					this.bLoadingPage2 = true;
					this.chkTrim.Selected = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Trim;
					this.bLoadingPage2 = true;
					this.cmbCurrency.Enabled = this.checkUseCurrecySign.Checked;
					this.bLoadingPage2 = true;
					// The enum index goes straight into the combo, so the enum order must match
					// the items.
					this.cmbCurrency.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumCurrencyIdx;
					this.bLoadingPage2 = true;
					// The half/full controls follow the same rule as the all-columns view, but
					// read this column's cell instead of cell 0.
					this.chkHalfFullNum.Selected = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState != CONVERT_HALF2FULL.NONE);
					this.bLoadingPage2 = true;
					this.rdFullNum.Enabled = (this.rdHaldecNum.Enabled = (this.rdHanzaNum.Enabled = this.chkHalfFullNum.Selected));
					this.bLoadingPage2 = true;
					this.rdFullNum.Checked = (this.rdFullNum.Enabled ? (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState == CONVERT_HALF2FULL.FULL) : false);
					this.bLoadingPage2 = true;
					this.rdHaldecNum.Checked = (this.rdHaldecNum.Enabled ? (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState == CONVERT_HALF2FULL.HALF) : false);
					this.bLoadingPage2 = true;
					this.rdHanzaNum.Checked = (this.rdHanzaNum.Enabled ? (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState == CONVERT_HALF2FULL.HANZA) : false);
					this.bLoadingPage2 = true;
					// The margins use the same RectangleF packing as in the all-columns view. A
					// margin outside a box's range throws and is caught by the outer catch.
					RectangleF margin2 = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].GetMargin();
					this.numLeft.Value = Convert.ToDecimal(margin2.Left);
					this.numRight.Value = Convert.ToDecimal(margin2.Width);
					this.numTop.Value = Convert.ToDecimal(margin2.Top);
					this.numBottom.Value = Convert.ToDecimal(margin2.Height);
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and the fill stops; controls not yet reached keep their
				// previous values.
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
			finally
			{
				// This refreshes control states and ends the loading flag for every path inside
				// the try, including the early returns.
				this.UpdateControls();
				this.bLoadingPage2 = false;
			}
		}

		/// <summary>
		/// Copies the sheet's general settings to m_itiLink, rebuilds its cells, reloads the column
		/// page and marks the document modified. It does nothing past validation if no field is
		/// checked.
		/// </summary>
		private void Apply()
		{
			// A table must show at least one column. If none is checked, the user is warned and
			// the check marks are rebuilt from the link's current state.
			if (this.checkedListTableField.CheckedItems.Count == 0)
			{
				MessageBox.Show("表オブジェクトでは必ず１つ以上の列を表示してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				for (int i = 0; i < this.m_itiLink.m_listFieldOrder.Count; i++)
				{
					// List item i is checked only if the field at m_listFieldOrder[i] appears in
					// m_listSelectOrder.
					this.checkedListTableField.SetItemChecked(i, this.m_itiLink.m_listSelectOrder.IndexOf(this.m_itiLink.m_listFieldOrder[i]) != -1);
				}
				return;
			}
			// The field order is rebuilt before the settings are copied and before the cell
			// operations below run.
			this.MakeFieldOrdder();
			this.m_itiLink.m_nNumRows = Convert.ToInt32(this.numericRowNumPerPage.Value);
			this.m_itiLink.NoBackInPrint = this.checkNoBackPrint.Checked;
			this.m_itiLink.m_bShowEdge = this.checkEdge.Checked;
			this.m_itiLink.m_nWeightTextureLine = Convert.ToInt32(this.numericEdgeSize.Value);
			this.m_itiLink.m_colorEdge = this.labelEdgeColor.BackColor;
			this.m_itiLink.m_nTextureVerticDistance = Convert.ToInt32(this.numericLineSpace.Value);
			this.m_itiLink.m_nTextureHorizoDistance = Convert.ToInt32(this.numericCharDistance.Value);
			// Cell operations run only after all settings have been copied: first
			// EqualSecondsToFirstCell, then the optional text-based resize, then the region
			// update.
			this.m_itiLink.EqualSecondsToFirstCell();
			if (this.bIsExpand)
				this.m_itiLink.ReSizeColumnsByText();
			this.m_itiLink.UpdateCellRegion(false);
			// List item i stands for m_listFieldOrder[i]; its shown-column position maps to
			// column-combo index position+1. No selection or a hidden field maps to 0, the
			// all-columns view.
			int selectedIndex = this.checkedListTableField.SelectedIndex;
			// For example, if list item 2 holds the field shown second in m_listSelectOrder
			// (position 1), the method is called with 2 and loads column 1. A hidden field gives
			// -1+1=0, the all-columns view.
			this.LoadTableLinkColumnInfo((selectedIndex < 0 ? -1 : this.m_itiLink.m_listSelectOrder.IndexOf(this.m_itiLink.m_listFieldOrder[selectedIndex])) + 1);
			// Refreshes only contents by setting the frame's flag temporarily, then restores the
			// caller's value afterwards.
			bool bOnlyContents = ItiApp.MainFrame.bOnlyContents;
			ItiApp.MainFrame.bOnlyContents = true;
			ItiApp.MainFrame.RefreshObjects(false);
			ItiApp.MainFrame.bOnlyContents = bOnlyContents;
			// Puts the list selection back after the refresh; when nothing was selected, the first
			// item is selected.
			this.checkedListTableField.SelectedIndex = ((selectedIndex == -1) ? 0 : selectedIndex);
			// Marks the document modified and refreshes the toolbar and this page's control
			// states.
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
		}
	}
}
