/*
 * Edits the automatic font-size upper limit for the cells of the table link, lazily fills the
 * font-name combo, switches between three tab panels, turns clicks on a label into radio-button
 * choices, and disposes the form's components. The limit handler writes into the rectangles in
 * m_itiLink.m_listLinkRect, records undo, marks the document modified and then calls Apply and
 * UpdateControls. The font combo reads from, and on first use fills, the lists
 * ItiApp.m_listFontNames and ItiApp.m_listCharset, which are reached through ItiApp rather than
 * this form. VisibleChanged(true) triggers that fill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using ItiProLib.Types;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpTableLink : Form,  BelneTo.PropSheet.InterfaceObjectProperty
        {
        #region //	Control Event Handler
        /// <summary>
        /// Clamps the new maximum, then recomputes each affected cell's fontSize from the max, min
        /// and the font-size combo text, and pushes the change to the document.
        /// </summary>
        private void numericUpDownLimitMax_ValueChanged( object sender, EventArgs e )
        {
            // Skips value changes made while the form is loading.
            if (IsLoading)
                return;

            // A maximum below the minimum is raised to the minimum, except when it is zero, which
            // is left as is.
            if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value && numericUpDownLimitMax.Value != 0) numericUpDownLimitMax.Value = numericUpDownLimitMin.Value;
            if (numericUpDownLimitMax.Value >= 1000) numericUpDownLimitMax.Value = 999;
            // Negative values wrap around from 1000, so -5 becomes 995.
            if (numericUpDownLimitMax.Value<0) numericUpDownLimitMax.Value = 1000+ numericUpDownLimitMax.Value;

            // Combo entry 0 gives nIndex -1, which means all cells; any other entry selects one
            // column.
            int nIndex = comboColumn.SelectedIndex - 1;
            // An undo step is recorded only when not in the preview panel.
            if (ItiApp.IsPreviewObjectPanel==false) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            ItiRect itiRect;
            if ( nIndex < 0 )
            {
                for ( int iRow = 0; iRow < m_itiLink.m_listLinkRect.Count; iRow++)
                {
                    m_itiLink.m_listLinkRect[iRow].DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
                    {
                        itiRect = m_itiLink.m_listLinkRect[iRow];
                        int fSize;
                        // Non-numeric or empty text makes TryParse leave fSize at 0, which sends
                        // the cell to the fallback branch below.
                        Int32.TryParse(comboBoxFontSize.Text, out fSize);
                        // Example with max 12: fSize 11 or more gives 12; with min 8, fSize 10
                        // keeps 10; with min 9, fSize 6 is raised to 9. When fSize is not
                        // positive, the size becomes the minimum if it is at least fSize,
                        // otherwise GetRangeState picks min or max.
                        if (fSize>0) {
                            if ((float)numericUpDownLimitMax.Value - 1 <= fSize)
                                itiRect.fontSize = (float)numericUpDownLimitMax.Value;
                            else if ((float)numericUpDownLimitMax.Value > fSize && (float)numericUpDownLimitMin.Value <= fSize) //작은텍스트 큰자동 %큰텍스트 작은자동
                                itiRect.fontSize = (float)fSize;
                            else if ((float)numericUpDownLimitMax.Value > fSize && (float)numericUpDownLimitMin.Value > fSize) //큰텍스트 작은자동
                                itiRect.fontSize = (float)numericUpDownLimitMin.Value;//자동범위크기
                        } else itiRect.fontSize = (float)numericUpDownLimitMin.Value >= fSize ? (float)numericUpDownLimitMin.Value : (itiRect.GetRangeState == true ? (float)numericUpDownLimitMin.Value : (float)numericUpDownLimitMax.Value);

                        // Passes the cell's own first font size, style, name and color back into
                        // its text so the new fontSize is applied.
                        itiRect.UpdateUserText( itiRect.GetFirstFontSize(), itiRect.GetFirstFontStyle(), itiRect.GetFirstFontName(),itiRect.GetFirstFontColor() );
                    }
                }
            }
            else
            {
                // Cells are stored row by row with m_listSelectOrder.Count cells per row, so with
                // 3 per row, column 1 of row 2 is index 2*3+1 = 7.
                for ( int iRow = 0; iRow < m_itiLink.m_nNumRows; iRow++)
                {
                    m_itiLink.m_listLinkRect[iRow * m_itiLink.m_listSelectOrder.Count + nIndex].DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
                    {
                        itiRect = m_itiLink.m_listLinkRect[iRow * m_itiLink.m_listSelectOrder.Count + nIndex];
                        int fSize;
                        Int32.TryParse(comboBoxFontSize.Text, out fSize);
                        if (fSize>0)
                        {
                            if ((float)numericUpDownLimitMax.Value - 1 <= fSize)
                                itiRect.fontSize = (float)numericUpDownLimitMax.Value;
                            else if ((float)numericUpDownLimitMax.Value > fSize && (float)numericUpDownLimitMin.Value <= fSize) //작은텍스트 큰자동 %큰텍스트 작은자동
                                itiRect.fontSize = (float)fSize;
                            else if ((float)numericUpDownLimitMax.Value > fSize && (float)numericUpDownLimitMin.Value > fSize) //큰텍스트 작은자동
                                itiRect.fontSize = (float)numericUpDownLimitMin.Value;//자동범위크기
                        }
                        else itiRect.fontSize = (float)numericUpDownLimitMin.Value >= fSize ? (float)numericUpDownLimitMin.Value : (itiRect.GetRangeState == true ? (float)numericUpDownLimitMin.Value : (float)numericUpDownLimitMax.Value);

                        itiRect.UpdateUserText( itiRect.GetFirstFontSize(), itiRect.GetFirstFontStyle(), itiRect.GetFirstFontName(), itiRect.GetFirstFontColor());
                    }
                }
            }

            // Redraws the workspace, marks the document modified and refreshes the tool strip.
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            // Also stores the new maximum in ItiRegistry.AutoValue.DefaultFontSizeMax.
            ItiRegistry.AutoValue.DefaultFontSizeMax = Convert.ToInt32(this.numericUpDownLimitMax.Value);

            // Apply runs before UpdateControls, and focus goes back to the spinner.
            Apply( );
            UpdateControls();
            numericUpDownLimitMax.Focus();
        }


        /// <summary>
        /// Fills comboBoxFontName once, from the cached font list or by parsing the enumerated font
        /// families.
        /// </summary>
        private void ItiTableLink_InitFontCombo()
        {
            // A combo that already has items is not filled again.
            if (comboBoxFontName.Items.Count > 0)
                return;
            ItiApp.WriteBJYLogFile( "<< IPTL-1-3(S)" );
            try
            {
                // The cache is used only when both the name and the charset lists are non-empty.
                if ( ItiApp.m_listFontNames.Count > 0 && ItiApp.m_listCharset.Count>0 )
                {
                    foreach ( string sFontName in ItiApp.m_listFontNames )
                    {
                        comboBoxFontName.Items.Add( sFontName );
                    }
                }
                else
                {
                    ItiApp.WriteBJYLogFile( "<< IPTL-1-3-1(S)" );
                    // The result is parsed as CRLF-separated entries of the form "name,charset".
                    string enumFonts = ItiApp.GetEnumFontFamilies();
                    ItiApp.WriteBJYLogFile( "<< IPTL-1-3-2(S)" );

                    int nIndex = 0;
                    while ( enumFonts.Length > 0 )
                    {
                        // With no further CRLF, the rest of the string is the last entry.
                        nIndex = enumFonts.IndexOf( "\r\n" );
                        if ( nIndex < 0 )
                            nIndex = enumFonts.Length;
                        string sFaceName = enumFonts.Substring( 0, nIndex );

                        if ( sFaceName.Length > 0 )
                        {
                            int nIndex2 = sFaceName.IndexOf( "," );
                            // Entries without a comma are skipped.
                            if ( nIndex2 >= 0 )
                            {
                                string sRealFontName = sFaceName.Substring( 0, nIndex2 );
                                string sCharSet = sFaceName.Substring( nIndex2 + 1 );

                                // 동명이인 폰트 검사
                                nIndex2 = ItiApp.m_listFontNames.IndexOf( sRealFontName );
                                // A name is cached only the first time it appears, together with
                                // its charset byte; Convert.ToByte throws on non-numeric text,
                                // which ends the parse in the outer catch.
                                if ( nIndex2 == -1 )
                                {
                                    ItiApp.m_listFontNames.Add( sRealFontName );
                                    ItiApp.m_listCharset.Add( Convert.ToByte( sCharSet ) );
                                    try
                                    {
                                        // If creating the font throws, the name stays in the
                                        // cached lists but is not added to the combo.
                                        ItiFont itiFont = ItiFont.CreateItiFont( sRealFontName, 8, FontStyle.Regular );
                                        // 볼드, 이텔릭체 설정
                                        itiFont = ItiFont.CreateItiFont( sRealFontName, 8, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout );
                                        // The combo shows the face name reported by the created
                                        // font.
                                        comboBoxFontName.Items.Add( itiFont.lfFaceName );
                                    }
                                    catch 
                                    {
                                    }
                                }
                                else if((int)ItiApp.m_listCharset[nIndex2] <=1){
                                    // For a repeated name whose stored charset is 0 or 1, the
                                    // charset from the later entry replaces it.
                                    ItiApp.m_listCharset[nIndex2] = Convert.ToByte( sCharSet );
                                }
                            }
                        }

                        // When the last entry has been consumed the loop ends; otherwise the two
                        // CRLF characters are skipped.
                        if ( nIndex == enumFonts.Length )
                            enumFonts = "";
                        else
                            enumFonts = enumFonts.Substring( nIndex + 2, enumFonts.Length - ( nIndex + 2 ) );
                    }
                }
            }
            catch ( Exception ex )
            {
                // Any exception is logged, and the combo keeps whatever was added before it.
                ItiApp.WriteBJYLogFile( ex.ToString() );
            }
            ItiApp.WriteBJYLogFile( ">> IPTL-1-3(E)" );

            // Sorting is turned on only after all items are added.
            this.comboBoxFontName.Sorted = true;
        }

        #endregion //	Control Event Handler

        /// <summary>
        /// Fills the font combo when the sheet is shown; hiding it does nothing.
        /// </summary>
        public void VisibleChanged( bool bShow )
        {
            if ( bShow==true )
            {
                ItiTableLink_InitFontCombo( );
            }
        }

        #region //Tab Control
        /// <summary>
        /// The three tab labels act as one tab strip: selecting one deselects the other two and
        /// shows only its panel.
        /// </summary>
        private void tabStyle_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as LabelEx).Selected == true)
            {
                panel2.ScrollControlIntoView(tmpPanelMain);
                tabVIew.Selected = false;
                tabSet.Selected = false;
                tmpPanelMain.Visible = true;
                // Moves the shared comboColumn into this panel, since a WinForms control has only
                // one parent.
                tmpPanelMain.Controls.Add(this.comboColumn);
                // Removing and adding again moves labelEx18 to the end of the panel's control
                // collection.
                tmpPanelMain.Controls.Remove(this.labelEx18);
                tmpPanelMain.Controls.Add(this.labelEx18);
                tmpPanelTable.Visible = false;
                tmpPanelSet.Visible = false;
                panel2.PanelEx_SizeChanged(sender, e);
                
            }
            // Runs whether the tab was selected or deselected.
            tabControl_SelectedIndexChanged(sender, e);
        }

        private void tabSet_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as LabelEx).Selected == true)
            {
                panel2.ScrollControlIntoView(tmpPanelSet);
                tabStyle.Selected = false;
                tabVIew.Selected = false;
                tmpPanelMain.Visible = false;
                tmpPanelTable.Visible = false;
                tmpPanelSet.Visible = true;
                // comboColumn is moved here as well, and labelEx2 is moved to the end of the
                // collection in the same way.
                tmpPanelSet.Controls.Add(this.comboColumn);
                tmpPanelSet.Controls.Remove(this.labelEx2);
                tmpPanelSet.Controls.Add(this.labelEx2);
                panel2.PanelEx_SizeChanged(sender, e);
                
            }
            tabControl_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// The table panel gets no comboColumn, so the combo stays wherever the last tab put it.
        /// </summary>
        private void tabVIew_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as LabelEx).Selected == true)
            {
                panel2.ScrollControlIntoView(tmpPanelTable);
                tabStyle.Selected = false;
                tabSet.Selected = false;
                tmpPanelMain.Visible = false;
                tmpPanelTable.Visible = true;
                tmpPanelSet.Visible = false;
                panel2.PanelEx_SizeChanged(sender, e);
                
            }
            tabControl_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Hit-tests left clicks on the label against fixed pixel rectangles in its client
        /// coordinates, each standing for one radio button.
        /// </summary>
        private void labelEx29_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button!=MouseButtons.Left) return;
            // Clicks do nothing unless chkHalfFullNum is checked.
            if (this.chkHalfFullNum.Checked==false) return;
            
            // For example, a click at (150, 45) falls in the first rectangle and selects
            // rdFullNum.
            if (e.X > 133 && e.Y > 38 && e.X < 199 && e.Y < 54)
            {
                this.rdFullNum.Checked = true;
                // After checking the radio, its handler is also called directly, with the radio as
                // sender and the mouse arguments.
                this.rdFullNum_CheckedChanged(this.rdFullNum, e);
            }
            else if (e.X > 133 && e.Y > 62 && e.X < 212 && e.Y < 81)
            {
                this.rdHanzaNum.Checked = true;
                this.rdHanzaNum_CheckedChanged(this.rdHanzaNum, e);
            }
            else if (e.X > 253 && e.Y > 38 && e.X < 319 && e.Y < 54)
            {
                this.rdHaldecNum.Checked = true;
                this.rdHaldecNum_CheckedChanged(this.rdHaldecNum, e);
            }
        }
        #endregion

        

        #region Dispose
        /// <summary>
        /// Releases the designer components only on explicit disposal, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #endregion									 //Dispose
    }
}
