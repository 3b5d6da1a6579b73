/*
 * Builds the property dialog for a table link, fills its font and currency pickers, and keeps the
 * font size box in step with the selected column. The constructor lays out the controls and fills
 * the font size list. It fills the font name list from the face names already cached on ItiApp;
 * when that cache is empty, it parses the enumerated font families and fills the cache as it goes,
 * so later instances of this form reuse it. refreshFontsizeComboText reads m_itiLink, so that
 * field must be set before it is called. It shows one column's size, the size all columns share,
 * or nothing when the sizes differ.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using BelneTo.Extension;
using BelneTo.Objects;
using ItiProLib.Types;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpTableLink : Form , InterfaceObjectProperty
    {
        /// <summary>
        /// The table link being edited. refreshFontsizeComboText reads its m_listLinkRect and
        /// m_nNumRows without a null check, so it must be assigned before that method runs.
        /// </summary>
        private ItiTableLink m_itiLink = null;
        private List<string> listTableColLabel = new List<string>();
        private bool bIsExpand = false;
        private string strTxtName = null;
        private float fIncrement = 1;
        private string strCellWidth = null;
        private string strCellHeight = null;
        private float fPrevFontSize = 1f;
        private bool bLoadingPage2 = true;

        private IContainer components;
        private CheckBox checkBoxLinkTable;
        private CheckBox checkBoxNotPrint;
        private CheckBox checkBoxNoBackground;
        private CheckBox checkBoxNoWrap;
        private NumericUpDownEx numericUpDownLetterDistance;
        private NumericUpDownEx numericUpDownLineSpace;
        private ComboBox comboBoxField;
        private ComboBox comboBoxAlignVer;
        private ComboBox comboBoxAlignHor;
        private TabControl tabControl;
        private TabPageEx tabPage1;
        private Button buttonBackward;
        private Button buttonForward;
        private Button buttonSelectReversal;
        private Button buttonDeSelectAll;
        private Button buttonSelectAll;
        private CheckedListBox checkedListTableField;
        private NumericUpDownEx numericCharDistance;
        private NumericUpDownEx numericLineSpace;
        private Label labelEdgeColor;
        private NumericUpDownEx numericEdgeSize;
        private CheckBox checkEdge;
        private CheckBox checkNoBackPrint;
        private TabPageEx tabPage2;
        private RadioButton radioButtonFontDirectVertical;
        private RadioButton radioButtonFontDirectNormal;
        private NumericUpDownEx numericDistanceALetter;
        private NumericUpDownEx numericLineSpaceACell;
        private NumericUpDown numericHeight;
        private NumericUpDown numericWidth;
        private ComboBox comboColumn;
        private CheckBox chk_fix;
        private CheckBox chk_print;
        private Itipro.extension.TransButton btnFontSizeDecrease;
        private Itipro.extension.TransButton btnFontSizeIncrease;
        private CheckBox checkBoxUnderline;
        private CheckBox checkBoxFontStrike;
        private CheckBox checkBoxFontItalic;
        private CheckBox checkBoxFontBold;
        private CheckBox checkBoxFontSizeAuto;
        private Label labelFontColor;
        private ComboBox comboBoxFontSize;
        private ComboBox comboBoxFontName;
        private Itipro.extension.TransButton chk_generalize_fontsize;
        private RadioButton rd_v_justify;
        private RadioButton rd_h_justify;
        private RadioButton rd_v_bottom;
        private RadioButton rd_h_right;
        private RadioButton rd_v_center;
        private RadioButton rd_h_center;
        private RadioButton rd_v_top;
        private RadioButton rd_h_left;
        private Label label1;
        private Label label13;
        private Label label12;
        private Label label10;
        private NumericUpDownEx numBottom;
        private NumericUpDownEx numTop;
        private NumericUpDownEx numRight;
        private NumericUpDownEx numLeft;
        private TabPageEx tabPage3;
        private ComboBox comboColTable3;
        private ComboBox cmbCurrency;
        private CheckBox checkUseThousandSign;
        private ComboBox comboRound;
        private CheckBox checkUseCurrecySign;
        private ComboBox comboNumPoint;
        private Itipro.extension.TransButton chkHalfFullNum;
        private Itipro.extension.TransButton chkTrim;
        private RadioButton rdFullNum;
        private RadioButton rdHaldecNum;
        private CheckBox chkZeroShow;
        private ToolTipEx toolTip;
        private Timer tmTickValue;
        private NumericUpDownEx numericUpDownLimitMax;
        private NumericUpDownEx numericUpDownLimitMin;
        private Label label24;
        private Label label23;
        private Itipro.extension.TransButton checkBoxFontSizeAutoLimit;
        private TabPageEx tabPage4;
        private PanelEx panel2;
        private Label labelSpace;
        private PictureBox labelSpace_Background;
        private Panel panel4;
        private Label labelDispRow;
        private PictureBox labelDispRow_Background;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private Button button1;
        private Label label25;
        private Panel panel5;
        private Panel panel3;
        private Panel panel6;
        private Label labelSize;
        private PictureBox labelSize_Background;
        private Panel panel7;
        private Label labelFont;
        private PictureBox labelFont_Background;
        private Panel panel8;
        private Label labelFontSize;
        private PictureBox labelFontSize_Background;
        private Panel panel10;
        private Panel panel9;
        private Panel panel13;
        private Label labelFontColor2;
        private PictureBox labelFontColor_Background;
        private Panel panel12;
        private Panel panel11;
        private Label labelFontStyle;
        private PictureBox labelFontStyle_Background;
        private Panel panel14;
        private Label labelFontDirection;
        private PictureBox labelFontDirection_Background;
        private Panel panel16;
        private Panel panel15;
        private Label labelFontMargin;
        private PictureBox labelFontMargin_Background;
        private Panel panel18;
        private Label labelClarity;
        private PictureBox labenClarity_Background;
        private PictureBox pictureBox14;
        private Panel panel19;
        private Panel panel20;
        private Label labelDecPoint;
        private PictureBox labelDecPoint_Background;
        private Panel panel21;
        private Label labelDispMode;
        private PictureBox labelDispMode_Background;
        private Panel panel22;
        private PictureBox labelSpace_Suffix;
        private PictureBox labelDispRow_Suffix;
        private PictureBox labelSize_Suffix;
        private PictureBox labelFont_Suffix;
        private PictureBox labelFontSize_Suffix;
        private PictureBox labelFontStyle_Suffix;
        private PictureBox labelFontColor2_Suffix;
        private PictureBox labelFontDirection_Suffix;
        private PictureBox labelFontMargin_Suffix;
        private PictureBox labelClarity_Suffix;
        private PictureBox labelDecPoint_Suffix;
        private PictureBox labelDispMode_Suffix;
        private Panel panel1;
        private NumericUpDownEx numericRowNumPerPage;
        private Label labelRowCount;
        private PictureBox labelRowCount_Background;
        private PictureBox labelRowCount_Suffix;

        public ItiPrpTableLink()
        {
            // The controls must exist before the font and position resets and the combo fills
            // below touch them.
            InitializeComponent();

            MainClasses.BelneToLib.ResetControlFont(this);
            MainClasses.BelneToLib.ResetControlPosition(this);

            // Clearing first means the list holds only the sizes added here. Each size from the
            // shared list is stored as its string form, so 12 becomes "12".
            comboBoxFontSize.Items.Clear();
            foreach (int nFontSize in ItiObjectView.m_nlistFontSize)
            {
                comboBoxFontSize.Items.Add(System.Convert.ToString(nFontSize));
            }

            comboBoxFontName.Items.Clear();
            try
            {
                // The cache is used only when both the name list and the charset list are
                // non-empty; otherwise the whole font enumeration is parsed.
                if (ItiApp.m_listFontNames.Count > 0 
                    && ItiApp.m_listCharset.Count > 0)
                {
                    foreach (string strFontName in ItiApp.m_listFontNames)
                    {
                        comboBoxFontName.Items.Add(strFontName);
                    }
                }
                else
                {
                    string strFontList = ItiApp.GetEnumFontFamilies();
                    int nEnterIdx = 0;
                    while (strFontList.Length > 0)
                    {
                        // Each line has the form "face:charset", and lines are separated by CRLF.
                        nEnterIdx = strFontList.IndexOf("\r\n");
                        // Without a CRLF, the rest of the string is the last line, so the index
                        // moves to the end to take it whole.
                        if (nEnterIdx < 0)
                        {
                            nEnterIdx = strFontList.Length;
                        }
                        string strFontItem = strFontList.Substring(0, nEnterIdx);
                        // Empty lines, such as those from two CRLFs in a row, add nothing but
                        // still advance the parse below.
                        if (strFontItem.Length > 0)
                        {
                            // The last colon splits the line, so a face name that itself holds a
                            // colon stays whole. For "Arial:0" the face is "Arial" and the charset
                            // is "0". A line with no colon is skipped.
                            int nCommaIdx = strFontItem.LastIndexOf(":");
                            if (nCommaIdx >= 0)
                            {
                                string strFaceName = strFontItem.Substring(0, nCommaIdx);
                                string strCharset = strFontItem.Substring(nCommaIdx + 1);

                                // The index variable is reused to look the face up in the cache;
                                // -1 means the face is new.
                                nCommaIdx = ItiApp.m_listFontNames.IndexOf(strFaceName);
                                if (nCommaIdx == -1)
                                {
                                    ItiApp.m_listFontNames.Add(strFaceName);
                                    // Names and charsets are appended side by side, so one index
                                    // finds a face and its charset, which the update branch below
                                    // relies on. A charset that does not parse as a byte throws to
                                    // the outer catch.
                                    ItiApp.m_listCharset.Add(System.Convert.ToByte(strCharset));

                                    try
                                    {
                                        // A face is offered in the combo only if both fonts can be
                                        // created: the plain one and the one with every style set.
                                        // The name shown is the lfFaceName of the second font. If
                                        // either creation throws, the face is still in the cache
                                        // lists but is left out of the combo this time.
                                        ItiFont itiCreateFont = ItiFont.CreateItiFont(strFaceName, 8, System.Drawing.FontStyle.Regular);
                                        itiCreateFont = ItiFont.CreateItiFont(strFaceName, 8
                                            , System.Drawing.FontStyle.Bold
                                            | System.Drawing.FontStyle.Italic
                                            | System.Drawing.FontStyle.Underline
                                            | System.Drawing.FontStyle.Strikeout);
                                        comboBoxFontName.Items.Add(itiCreateFont.lfFaceName);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                { //沒有確切 charset 值時才用新的 charset 值查询
                                    // A stored charset of 0 or 1 is replaced by this line's value.
                                    // Any higher stored value is kept, so the first value above 1
                                    // seen for a face wins.
                                    if (ItiApp.m_listCharset[nCommaIdx] <= 1)
                                    {
                                        ItiApp.m_listCharset[nCommaIdx] = System.Convert.ToByte(strCharset);
                                    }
                                }
                            }
                        }

                        // This steps past the two-character CRLF. When the index was set to the
                        // length there was no separator, so the list is emptied and the loop ends.
                        if (nEnterIdx != strFontList.Length)
                        {
                            strFontList = strFontList.Substring(nEnterIdx + 2, strFontList.Length - (nEnterIdx + 2));
                        }
                        else
                        {
                            strFontList = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error outside the per-face try is logged and stops the parse. Faces added
                // before it remain in the combo.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }

            // Sorting is switched on after filling, so the items end up in alphabetical order
            // whichever path filled the list.
            comboBoxFontName.Sorted = true;

            // Each symbol becomes a sample item, giving four entries in this order: ¥1234, $1234,
            // £1234, €1234.
            string strCurrency = "¥$£€";
            for (int i = 0; i < strCurrency.Length; i++)
            {
                cmbCurrency.Items.Add(System.Convert.ToString(strCurrency[i]) + "1234");
            }
        }

        /// <summary>
        /// Shows in comboBoxFontSize the font size that applies to the current selection in
        /// comboColumn.
        /// </summary>
        private void refreshFontsizeComboText()
        {
            // With nothing selected, or item 0 chosen, all columns are compared. The loop checks
            // the first Count / m_nNumRows rects against rect 0; for example, 12 rects over 3 rows
            // checks indices 1 to 3. m_nNumRows must be nonzero and the list non-empty.
            if (comboColumn.SelectedIndex == -1 || comboColumn.SelectedIndex == 0)
            {
                bool bRes = true;

                float fRef = m_itiLink.m_listLinkRect[0].fontSize;
                for (int i = 1; i < m_itiLink.m_listLinkRect.Count / m_itiLink.m_nNumRows; ++i)
                {
                    ItiRect rect = m_itiLink.m_listLinkRect[i];
                    if (fRef != rect.fontSize)
                    {
                        // The loop keeps going after a mismatch, but one differing size is enough
                        // to blank the box.
                        bRes = false;
                    }
                }

                if (bRes)
                {
                    comboBoxFontSize.Text = System.Convert.ToString(fRef);
                }
                else
                {
                    // An empty text marks mixed sizes rather than giving a size value.
                    comboBoxFontSize.Text = "";
                }
            }
            else
            {
                // Item k of comboColumn maps to rect k - 1, because item 0 stands for all columns.
                // For example, item 2 shows the size of rect 1.
                comboBoxFontSize.Text = System.Convert.ToString(m_itiLink.m_listLinkRect[comboColumn.SelectedIndex - 1].fontSize);
            }
        }
    }
}
