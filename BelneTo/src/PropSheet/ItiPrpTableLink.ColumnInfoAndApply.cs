/*
 * Fills and commits the per-column settings page of the table-link property form.
 * LoadTableLinkColumnInfo copies cell formatting from m_itiLink.m_listLinkRect into the page's
 * controls. It does so either for one shown column or, with index 0, as a summary of all columns,
 * where a setting that differs between cells shows as blank, indeterminate or cleared. Apply
 * checks the field checklist and writes the form's table-wide values onto m_itiLink. It then runs
 * the object's layout methods and calls LoadTableLinkColumnInfo, so the page shows the result
 * before the main frame is redrawn and the document is marked modified. Once the load is inside
 * its try block, bLoadingPage2 stays raised until the finally block clears it after
 * UpdateControls.
 */
using BelneTo.Objects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpTableLink : Form, InterfaceObjectProperty
    {
        /// <summary>
        /// Loads the page for a column selector in which 0 stands for all shown columns and k &gt;
        /// 0 stands for shown column k - 1, a position in m_listSelectOrder. m_listLinkRect is read
        /// as rows of m_listSelectOrder.Count cells: cells 0 to Count - 1 form the first row, and
        /// the first cell of row r sits at r * Count. An exception ends the load at the failing
        /// control and is logged, so controls after it keep their previous values.
        /// </summary>
        private void LoadTableLinkColumnInfo(int nTableLinkColumnIdx)
        {
            // A negative index returns before the try, so for it neither UpdateControls nor the
            // clearing of bLoadingPage2 in the finally block runs.
            if (nTableLinkColumnIdx < 0)
            {
                return;
            }
            try
            {
                this.bLoadingPage2 = true;
                // With no cells yet, an object whose Region is empty is left untouched. Otherwise
                // Initialize builds the cells and the same index is loaded again by recursion. The
                // recursive call runs its own finally block, so UpdateControls runs twice and
                // bLoadingPage2 is cleared twice.
                if (this.m_itiLink.m_listLinkRect.Count <= 0)
                {
                    if (this.m_itiLink.Region.IsEmpty)
                    {
                        return;
                    }
                    this.m_itiLink.Initialize();
                    this.LoadTableLinkColumnInfo(nTableLinkColumnIdx);
                }
                else
                {
                    // Only indexes above Count fall back to the summary. Count itself is valid and
                    // selects the last shown column after the decrement further down. Both combos
                    // are put back on their first item to match the fallback to index 0.
                    if (nTableLinkColumnIdx > this.m_itiLink.m_listSelectOrder.Count)
                    {
                        nTableLinkColumnIdx = 0;
                        this.comboColumn.SelectedIndex = 0;
                        this.comboColTable3.SelectedIndex = 0;
                    }
                    // Summary view: each setting is compared between neighbouring cells of the
                    // first row (i from 1 to Count - 1), and the first mismatch stops the loop. A
                    // uniform setting shows the value of cell 0. With a single shown column no
                    // loop body runs, so every setting counts as uniform.
                    if (nTableLinkColumnIdx == 0)
                    {
                        // bLoadingPage2 is raised again before each group of control writes, and
                        // in this method it is cleared only by the finally block. Each re-raise
                        // matters only if something triggered by the previous write has cleared
                        // it.
                        this.bLoadingPage2 = true;
                        this.MakeColumnFieldCombobox();
                        this.bLoadingPage2 = true;
                        bool flag = true;
                        for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
                        {
                            // Widths count as equal within 1 unit between neighbours, so the
                            // tolerance adds up along the row. Widths 50, 50.8 and 51.6 pass every
                            // check and show 50, while 50 and 52 leave the box blank.
                            if (Math.Abs(this.m_itiLink.m_listLinkRect[i - 1].Region.Width - this.m_itiLink.m_listLinkRect[i].Region.Width) > 1f)
                            {
                                flag = false;
                                break;
                            }
                        }
                        // Convert.ToString formats the float with the current culture. An empty
                        // string marks a mixed width.
                        this.numericWidth.Text = (flag ? System.Convert.ToString(this.m_itiLink.m_listLinkRect[0].Region.Width) : "");
                        // While the main view reports an object still being created, the width box
                        // is blanked whatever the cells hold; the height box gets the same
                        // treatment below.
                        if (BelneTo.ItiApp.MainFrame.View.m_bIsObjectCreating)
                        {
                            this.numericWidth.Text = "";
                        }
                        this.bLoadingPage2 = true;
                        flag = true;
                        // Row heights are compared through the first cell of each row, for
                        // m_nNumRows rows. With Count 3 and 4 rows, the cells read are 0, 3, 6 and
                        // 9.
                        for (int i = 1; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            if (Math.Abs(this.m_itiLink.m_listLinkRect[(i - 1) * this.m_itiLink.m_listSelectOrder.Count].Region.Height - this.m_itiLink.m_listLinkRect[i * this.m_itiLink.m_listSelectOrder.Count].Region.Height) > 1f)
                            {
                                flag = false;
                                break;
                            }
                        }
                        this.numericHeight.Text = (flag ? System.Convert.ToString(this.m_itiLink.m_listLinkRect[0].Region.Height) : "");
                        if (BelneTo.ItiApp.MainFrame.View.m_bIsObjectCreating)
                        {
                            this.numericHeight.Text = "";
                        }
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
                        // A mixed vertical alignment is passed to SetAlignVertical as
                        // ItiTextAlignment.none, like any other alignment value; horizontal
                        // alignment below follows the same scheme.
                        if (flag)
                        {
                            this.SetAlignVertical(this.m_itiLink.m_listLinkRect[0].AlignTextVertical);
                        }
                        else if (this.m_itiLink.m_listLinkRect.Count > 1)
                        {
                            this.SetAlignVertical(BelneTo.Objects.ItiTextAlignment.none);
                        }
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
                        {
                            this.SetAlignHorizonal(this.m_itiLink.m_listLinkRect[0].AlignTextHorizon);
                        }
                        else if (this.m_itiLink.m_listLinkRect.Count > 1)
                        {
                            this.SetAlignHorizonal(BelneTo.Objects.ItiTextAlignment.none);
                        }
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
                        if (flag)
                        {
                            // Setting Value outside the control's Minimum or Maximum throws, which
                            // lands in the outer catch and skips every later control. Text is
                            // rewritten from Value so that a box blanked by an earlier mixed load
                            // shows the number again, even when Value already held it.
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
                            // A mixed font name leaves the combo text empty rather than choosing
                            // any one cell's font.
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
                        // The font size is shown as text in the combo, and an empty string marks
                        // mixed sizes.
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
                        if (flag)
                        {
                            this.labelFontColor.BackColor = this.m_itiLink.m_listLinkRect[0].fontColor;
                        }
                        else
                        {
                            // Mixed colours show the system Control colour on the swatch label
                            // instead of any cell's colour.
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
                        if (flag)
                        {
                            // Mixed auto-size settings put the box in the Indeterminate state, and
                            // the per-column view later has to clear that state explicitly.
                            this.checkBoxFontSizeAuto.CheckState = (this.m_itiLink.m_listLinkRect[0].FontAutoSize ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.checkBoxFontSizeAuto.CheckState = CheckState.Indeterminate;
                        }
                        // IsGeneralizedFontSize is a single object-wide flag, so it is copied
                        // without any cell comparison.
                        this.chk_generalize_fontsize.Checked = this.m_itiLink.IsGeneralizedFontSize;
                        this.bLoadingPage2 = true;
                        flag = true;
                        for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
                        {
                            // Each style flag is masked out with & so bold, italic, underline and
                            // strikeout are compared independently. Cells that differ only in
                            // italic still count as uniform for bold.
                            if ((this.m_itiLink.m_listLinkRect[i - 1].fontStyle & FontStyle.Bold) != (this.m_itiLink.m_listLinkRect[i].fontStyle & FontStyle.Bold))
                            {
                                flag = false;
                                break;
                            }
                        }
                        if (flag)
                        {
                            this.checkBoxFontBold.CheckState = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Bold) == FontStyle.Bold ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.checkBoxFontBold.CheckState = CheckState.Indeterminate;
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
                            // Assigning Checked from a bool gives the same Checked or Unchecked
                            // state as the explicit CheckState used for the other styles.
                            this.checkBoxFontItalic.Checked = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Italic) == FontStyle.Italic);
                        }
                        else
                        {
                            this.checkBoxFontItalic.CheckState = CheckState.Indeterminate;
                        }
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
                            this.checkBoxUnderline.CheckState = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Underline) == FontStyle.Underline ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.checkBoxUnderline.CheckState = CheckState.Indeterminate;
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
                            this.checkBoxFontStrike.CheckState = ((this.m_itiLink.m_listLinkRect[0].fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.checkBoxFontStrike.CheckState = CheckState.Indeterminate;
                        }
                        this.bLoadingPage2 = true;
                        flag = true;
                        // With AutoCheck off, setting one radio button's Checked no longer
                        // unchecks its sibling, so both can be cleared together for a mixed text
                        // direction. Nothing in this method turns AutoCheck back on.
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
                            // For a uniform direction exactly one radio is checked, since Normal
                            // is set to the negation of Vertical.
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
                        if (flag)
                        {
                            // The enum value is used directly as the combo index, so the combo's
                            // items must follow the enum's order. SelectedIndex -1 clears the
                            // selection when the cells differ; rounding below uses the same
                            // scheme.
                            this.comboNumPoint.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumNumPoint;
                        }
                        else
                        {
                            this.comboNumPoint.SelectedIndex = -1;
                        }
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
                        {
                            this.comboRound.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumRound;
                        }
                        else
                        {
                            this.comboRound.SelectedIndex = -1;
                        }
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
                        {
                            this.chkTrim.CheckState = (this.m_itiLink.m_listLinkRect[0].Trim ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.chkTrim.CheckState = CheckState.Indeterminate;
                        }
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
                        {
                            this.checkUseThousandSign.CheckState = (this.m_itiLink.m_listLinkRect[0].m_bUseComma ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.checkUseThousandSign.CheckState = CheckState.Indeterminate;
                        }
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
                        {
                            // chkZeroShow mirrors m_bHideZero directly: it is checked when zeros
                            // are to be hidden.
                            this.chkZeroShow.CheckState = (this.m_itiLink.m_listLinkRect[0].m_bHideZero ? CheckState.Checked : CheckState.Unchecked);
                        }
                        else
                        {
                            this.chkZeroShow.CheckState = CheckState.Indeterminate;
                        }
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
                            // A uniform currency checks the box unless it is ItiCurrencySign.None,
                            // and selects the enum's position in cmbCurrency, which again relies
                            // on the item order matching the enum.
                            this.checkUseCurrecySign.CheckState = ((this.m_itiLink.m_listLinkRect[0].m_enumCurrencyIdx == ItiCurrencySign.None) ? CheckState.Unchecked : CheckState.Checked);
                            this.cmbCurrency.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[0].m_enumCurrencyIdx;
                        }
                        else
                        {
                            this.checkUseCurrecySign.CheckState = CheckState.Indeterminate;
                            this.cmbCurrency.SelectedIndex = -1;
                        }
                        this.bLoadingPage2 = true;
                        // The currency combo stays enabled for Indeterminate as well as Checked;
                        // only an explicit Unchecked disables it.
                        this.cmbCurrency.Enabled = (this.checkUseCurrecySign.CheckState != CheckState.Unchecked);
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
                        {
                            // Any conversion state other than CONVERT_HALF2FULL.NONE counts as
                            // conversion on.
                            this.chkHalfFullNum.CheckState = ((this.m_itiLink.m_listLinkRect[0].NumericConvertState == CONVERT_HALF2FULL.NONE) ? CheckState.Unchecked : CheckState.Checked);
                        }
                        else
                        {
                            this.chkHalfFullNum.CheckState = CheckState.Indeterminate;
                        }
                        this.bLoadingPage2 = true;
                        // Both conversion radios are enabled together whenever the box is Checked
                        // or Indeterminate.
                        this.rdFullNum.Enabled = (this.rdHaldecNum.Enabled = (this.chkHalfFullNum.CheckState != CheckState.Unchecked));
                        this.bLoadingPage2 = true;
                        // The radio pair reads cell 0 even when the cells are mixed. If the box is
                        // Indeterminate and cell 0 holds FULL, rdFullNum is checked and
                        // rdHaldecNum is cleared; if cell 0 holds any other state, rdHaldecNum is
                        // checked.
                        this.rdFullNum.Checked = (this.rdFullNum.Enabled ? (this.m_itiLink.m_listLinkRect[0].NumericConvertState == CONVERT_HALF2FULL.FULL) : false);
                        this.bLoadingPage2 = true;
                        this.rdHaldecNum.Checked = (this.rdHaldecNum.Enabled ? (!this.rdFullNum.Checked) : false);
                        this.bLoadingPage2 = true;
                        flag = true;
                        for (int i = 1; i < this.m_itiLink.m_listSelectOrder.Count; i++)
                        {
                            // The margin comparison is made here, but its result is applied only
                            // after the auto-limit settings below are loaded.
                            if (this.m_itiLink.m_listLinkRect[i - 1].GetMargin() != this.m_itiLink.m_listLinkRect[i].GetMargin())
                            {
                                flag = false;
                                break;
                            }
                        }
                        // IsLoading is a separate flag raised before each of these writes. Unlike
                        // bLoadingPage2, this method never clears it.
                        this.IsLoading = true;
                        this.bLoadingPage2 = true;
                        // The auto-limit settings come from the cell at nTableLinkColumnIdx, which
                        // is 0 in this branch, so the summary shows the first cell's limits
                        // without comparison. The chained assignment enables or disables the min
                        // and max boxes and their two labels together with the check box.
                        this.checkBoxFontSizeAutoLimit.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeAutoLimit;
                        this.numericUpDownLimitMax.Enabled = (this.numericUpDownLimitMin.Enabled = (this.label23.Enabled = (this.label24.Enabled = this.checkBoxFontSizeAutoLimit.Checked)));
                        this.IsLoading = true;
                        this.numericUpDownLimitMin.Value = (decimal) this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMin;
                        this.IsLoading = true;
                        this.numericUpDownLimitMax.Value = (decimal) this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMax;
                        // GetMargin packs four margins into a RectangleF. Left and Top are the
                        // left and top margins, while Width and Height carry the right and bottom
                        // margins, not a size.
                        RectangleF margin = this.m_itiLink.m_listLinkRect[0].GetMargin();
                        if (flag)
                        {
                            this.numLeft.Value = System.Convert.ToDecimal(margin.Left);
                            this.numRight.Value = System.Convert.ToDecimal(margin.Width);
                            this.numTop.Value = System.Convert.ToDecimal(margin.Top);
                            this.numBottom.Value = System.Convert.ToDecimal(margin.Height);
                        }
                        else
                        {
                            // Mixed margins show all four boxes as 0 rather than blank, since the
                            // chained assignment writes the same zero into each.
                            this.numLeft.Value = (this.numRight.Value = (this.numTop.Value = (this.numBottom.Value = new decimal(0))));
                        }
                    }
                    else
                    {
                        this.MakeColumnFieldCombobox();
                        // Per-column view: after the decrement, the index is zero-based into
                        // m_listSelectOrder and into the cells of the first row.
                        nTableLinkColumnIdx--;
                        try
                        {
                            // m_listWidth holds cumulative right edges, because a column's width
                            // is read below as the difference of neighbouring entries. The Maximum
                            // leaves at least 10 units to the next column. With edges 100, 180 and
                            // 300, column 1 gets 300 - 100 - 10 = 190 as its maximum and 80 as its
                            // value. Column 0 gets 180 - 10 = 170, and the last column has no
                            // upper bound.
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
                            // Index or conversion errors while setting the bounds are swallowed so
                            // loading continues. The Value written next must still lie within
                            // Minimum and Maximum, or its setter throws into the outer catch.
                            this.numericWidth.Minimum = Convert.ToDecimal(10f);
                        }
                        catch
                        {
                        }
                        this.bLoadingPage2 = true;
                        if (nTableLinkColumnIdx > 0)
                        {
                            this.numericWidth.Value = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx] - this.m_itiLink.m_listWidth[nTableLinkColumnIdx - 1]);
                        }
                        else
                        {
                            // The first column's width equals its right edge, because the edges
                            // start from 0.
                            this.numericWidth.Value = Convert.ToDecimal(this.m_itiLink.m_listWidth[nTableLinkColumnIdx]);
                        }
                        bool flag = true;
                        this.bLoadingPage2 = true;
                        // Height uniformity here compares the first cell of each row with a
                        // tolerance of 5 units, looser than the 1-unit check of the summary view.
                        // The height shown comes from m_listHeight[0] whichever column is
                        // selected.
                        for (int j = 1; j < this.m_itiLink.m_nNumRows; j++)
                        {
                            if (Math.Abs(this.m_itiLink.m_listLinkRect[j * this.m_itiLink.m_listSelectOrder.Count].Region.Height - this.m_itiLink.m_listLinkRect[(j - 1) * this.m_itiLink.m_listSelectOrder.Count].Region.Height) > 5f)
                            {
                                flag = false;
                                break;
                            }
                        }
                        try
                        {
                            // The height box has no upper bound and a minimum of 10, and any
                            // failure while setting these bounds is swallowed.
                            this.numericHeight.Maximum = decimal.MaxValue;
                            this.numericHeight.Minimum = Convert.ToDecimal(10f);
                        }
                        catch
                        {
                        }
                        if (flag)
                        {
                            // The stored height is clamped into the box's range before assignment,
                            // so a stored 6 shows as 10 instead of throwing.
                            this.numericHeight.Value = Math.Max(this.numericHeight.Minimum, Math.Min(this.numericHeight.Maximum, Convert.ToDecimal(this.m_itiLink.m_listHeight[0])));
                            this.numericHeight.Text = this.numericHeight.Value.ToString();
                        }
                        else
                        {
                            this.numericHeight.Text = "";
                        }
                        this.bLoadingPage2 = true;
                        this.SetAlignHorizonal(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].AlignTextHorizon);
                        this.bLoadingPage2 = true;
                        this.SetAlignVertical(this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].AlignTextVertical);
                        this.bLoadingPage2 = true;
                        // Per-column values are assigned without clamping, so a value outside a
                        // box's range throws into the outer catch and stops the load there.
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
                        // Each check box is first forced to Unchecked because a box left
                        // Indeterminate by the summary view already reports Checked as true.
                        // Assigning Checked = true would then change nothing, and the box would
                        // stay indeterminate.
                        this.checkBoxFontSizeAuto.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontSizeAuto.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].FontAutoSize;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontBold.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontBold.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Bold) == FontStyle.Bold);
                        this.bLoadingPage2 = true;
                        this.checkBoxFontItalic.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontItalic.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Italic) == FontStyle.Italic);
                        this.bLoadingPage2 = true;
                        this.checkBoxUnderline.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkBoxUnderline.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Underline) == FontStyle.Underline);
                        this.bLoadingPage2 = true;
                        this.checkBoxFontStrike.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontStrike.Checked = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout);
                        this.bLoadingPage2 = true;
                        // Each direction radio is set explicitly, because a previous summary load
                        // may have turned AutoCheck off, and then checking one radio does not
                        // clear the other.
                        this.radioButtonFontDirectNormal.Checked = !this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Vertical;
                        this.bLoadingPage2 = true;
                        this.IsLoading = true;
                        this.bLoadingPage2 = true;
                        this.checkBoxFontSizeAutoLimit.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeAutoLimit;
                        this.numericUpDownLimitMax.Enabled = (this.numericUpDownLimitMin.Enabled = (this.label23.Enabled = (this.label24.Enabled = this.checkBoxFontSizeAutoLimit.Checked)));
                        this.IsLoading = true;
                        this.numericUpDownLimitMin.Value = (decimal) this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMin;
                        this.IsLoading = true;
                        this.numericUpDownLimitMax.Value = (decimal) this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].DefaultFontSizeMax;
                        this.radioButtonFontDirectVertical.Checked = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Vertical;
                        this.bLoadingPage2 = true;
                        this.comboNumPoint.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumNumPoint;
                        this.bLoadingPage2 = true;
                        this.comboRound.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumRound;
                        this.bLoadingPage2 = true;
                        // The currency box gets the same Unchecked-first reset, so a leftover
                        // Indeterminate state cannot survive a column that uses a currency sign.
                        this.checkUseCurrecySign.CheckState = CheckState.Unchecked;
                        this.bLoadingPage2 = true;
                        this.checkUseCurrecySign.Checked = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumCurrencyIdx != ItiCurrencySign.None);
                        this.bLoadingPage2 = true;
                        this.checkUseThousandSign.CheckState = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_bUseComma ? CheckState.Checked : CheckState.Unchecked);
                        this.bLoadingPage2 = true;
                        this.chkZeroShow.CheckState = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_bHideZero ? CheckState.Checked : CheckState.Unchecked);
                        this.bLoadingPage2 = true;
                        this.chkTrim.CheckState = (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].Trim ? CheckState.Checked : CheckState.Unchecked);
                        this.bLoadingPage2 = true;
                        // No indeterminate state is possible here, so cmbCurrency is enabled
                        // exactly when the column's currency is not ItiCurrencySign.None.
                        this.cmbCurrency.Enabled = this.checkUseCurrecySign.Checked;
                        this.bLoadingPage2 = true;
                        this.cmbCurrency.SelectedIndex = (int)this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].m_enumCurrencyIdx;
                        this.bLoadingPage2 = true;
                        this.chkHalfFullNum.CheckState = ((this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState == CONVERT_HALF2FULL.NONE) ? CheckState.Unchecked : CheckState.Checked);
                        this.bLoadingPage2 = true;
                        this.rdFullNum.Enabled = (this.rdHaldecNum.Enabled = (this.chkHalfFullNum.CheckState != CheckState.Unchecked));
                        this.bLoadingPage2 = true;
                        // Same rule as the summary view, but for this column's cell: FULL checks
                        // rdFullNum, any other non-NONE state checks rdHaldecNum.
                        this.rdFullNum.Checked = (this.rdFullNum.Enabled ? (this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].NumericConvertState == CONVERT_HALF2FULL.FULL) : false);
                        this.bLoadingPage2 = true;
                        this.rdHaldecNum.Checked = (this.rdHaldecNum.Enabled ? (!this.rdFullNum.Checked) : false);
                        this.bLoadingPage2 = true;
                        // Uses the same RectangleF packing as the summary view, with Width as the
                        // right margin and Height as the bottom margin.
                        RectangleF margin2 = this.m_itiLink.m_listLinkRect[nTableLinkColumnIdx].GetMargin();
                        this.numLeft.Value = Convert.ToDecimal(margin2.Left);
                        this.numRight.Value = Convert.ToDecimal(margin2.Width);
                        this.numTop.Value = Convert.ToDecimal(margin2.Top);
                        this.numBottom.Value = Convert.ToDecimal(margin2.Height);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text is written to the application log and the load stops at the
                // failing control.
                BelneTo.ItiApp.WriteBJYLogFile(e.ToString());
            }
            finally
            {
                // UpdateControls runs before the flag is cleared, so bLoadingPage2 is still true
                // while it runs.
                this.UpdateControls();
                this.bLoadingPage2 = false;
            }
        }
        /// <summary>
        /// Commits the form to the link object. Field order and table-wide values are written
        /// first, then the object's layout methods run, and only then is the page reloaded, so the
        /// controls show the cells as they stand after those calls.
        /// </summary>
        private void Apply()
        {
            // With no field checked, the apply is refused. After the message, each list item's
            // check is reset to whether its field appears in m_listSelectOrder, and nothing on
            // m_itiLink changes.
            if (this.checkedListTableField.CheckedItems.Count == 0)
            {
                MessageBox.Show("表オブジェクトでは必ず１つ以上の列を表示してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                for (int i = 0; i < this.m_itiLink.m_listFieldOrder.Count; i++)
                {
                    this.checkedListTableField.SetItemChecked(i, this.m_itiLink.m_listSelectOrder.IndexOf(this.m_itiLink.m_listFieldOrder[i]) != -1);
                }
                return;
            }
            this.MakeFieldOrdder();
            // Convert.ToInt32 rounds a decimal to the nearest integer and sends halves to the even
            // neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
            this.m_itiLink.m_nNumRows = System.Convert.ToInt32(this.numericRowNumPerPage.Value);
            this.m_itiLink.NoBackInPrint = this.checkNoBackPrint.Checked;
            this.m_itiLink.m_bShowEdge = this.checkEdge.Checked;
            this.m_itiLink.m_nWeightTextureLine = Convert.ToInt32(this.numericEdgeSize.Value);
            this.m_itiLink.m_colorEdge = this.labelEdgeColor.BackColor;
            this.m_itiLink.m_nTextureVerticDistance = Convert.ToInt32(this.numericLineSpace.Value);
            this.m_itiLink.m_nTextureHorizoDistance = Convert.ToInt32(this.numericCharDistance.Value);
            this.m_itiLink.EqualSecondsToFirstCell();
            // ReSizeColumnsByText runs only when bIsExpand is set, and before UpdateCellRegion.
            if (this.bIsExpand)
            {
                this.m_itiLink.ReSizeColumnsByText();
            }
            this.m_itiLink.UpdateCellRegion(false);
            // The selection is captured before the reload. For example, with m_listFieldOrder A,
            // B, C, D and m_listSelectOrder holding B then D, selecting D (item 3) loads index 2,
            // the second shown column, while selecting C loads 0.
            int selectedIndex = this.checkedListTableField.SelectedIndex;
            // List item i stands for m_listFieldOrder[i]; its shown-column position is shifted by
            // one to match LoadTableLinkColumnInfo's scheme, where 0 means all. No selection or a
            // hidden field therefore loads the all-columns view.
            this.LoadTableLinkColumnInfo((selectedIndex < 0 ? -1 : this.m_itiLink.m_listSelectOrder.IndexOf(this.m_itiLink.m_listFieldOrder[selectedIndex])) + 1);
            // bOnlyContents is forced true for the redraw and then restored to the value it held
            // before.
            bool bOnlyContents = BelneTo.ItiApp.MainFrame.bOnlyContents;
            BelneTo.ItiApp.MainFrame.bOnlyContents = true;
            BelneTo.ItiApp.MainFrame.RefreshObjects(false);
            BelneTo.ItiApp.MainFrame.bOnlyContents = bOnlyContents;
            // The list selection is put back, defaulting to the first item when none was selected.
            this.checkedListTableField.SelectedIndex = ((selectedIndex == -1) ? 0 : selectedIndex);
            // The document is flagged modified on every successful apply, even if no value
            // actually changed.
            BelneTo.ItiApp.MainFrame._iti6document.IsModified = true;
            BelneTo.ItiApp.MainFrame.UpdateToolStrip();
            this.UpdateControls();
        }
    }
}
