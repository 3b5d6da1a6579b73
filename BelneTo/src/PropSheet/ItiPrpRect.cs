/*
 * Drives a property sheet for text rectangles (ItiRect) together with a favourite-phrase and
 * input-history panel. RestoreProperties reads the selected objects through GetSelectedObjects and
 * LoadFormulaInfo and shows each setting as a value when all objects agree, or as blank, -1 or
 * Indeterminate when they differ, with IsLoading raised meanwhile. UpdateControls then derives
 * enabled states from the check boxes. Favourite phrases live in four AutoValue string collections
 * chosen through cmb_class; the list box is edited directly and copied back into the chosen
 * collection when the form closes. Inserting a history or favourite word records an undo point,
 * turns each target object back into plain text and appends the word, and the font combo is filled
 * once from cached font lists or by enumerating the system fonts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.ItiRegistry;
using BelneTo.Properties;
using BelneTo.Extension;

namespace BelneTo.PropSheet
{
	/// <summary>
	/// ItiPrpRect の概要の説明です
	/// </summary>
	internal partial class ItiPrpRect : Form,InterfaceObjectProperty
	{

		private string strTxtName = null;
		private CheckState csFixCharNum = CheckState.Unchecked;
		private string strFontName = null;
		/// <summary>
		/// Backs IsLoading; RestoreProperties raises it while it fills the controls and lowers it
		/// after its try/catch.
		/// </summary>
		private bool bLoading = false;

		private System.Windows.Forms.Timer tmTickValue;
		private System.Windows.Forms.ComboBox cmbCurrency;
		private System.Windows.Forms.ComboBox cmbRound;
		private System.Windows.Forms.ComboBox cmbDecimalNum;
		/// <summary>
		/// Shows AutoValue.WordListRecent, one entry per list line; LoadWordList rebuilds it and
		/// btnClearHistory_Click empties it.
		/// </summary>
		private System.Windows.Forms.ListBox listbxStrHistory;
		private System.Windows.Forms.ComboBox cmb_class;
		/// <summary>
		/// Shows the phrases of the favourite group chosen in cmb_class; item positions double as
		/// indexes into that group's collection in the delete handler.
		/// </summary>
		private System.Windows.Forms.ListBox listFaboriteWords;
		private System.Windows.Forms.NumericUpDown numericUpDownShiftDate;
		private System.Windows.Forms.TextBox txtUseDateFormatStyle;
		private System.Windows.Forms.ComboBox comboBoxUseDateFormat;
		private ToolTipEx toolTip;
		private NumericUpDownEx numBottom;
		private NumericUpDownEx numTop;
		private NumericUpDownEx numRight;
		private NumericUpDownEx numLeft;
		private NumericUpDownEx numericUpDownNumsOfRows;
		private NumericUpDownEx numericUpDownNumsPerRow;
		public NumericUpDownEx numericUpDownLetterDistance;
		public NumericUpDownEx numericUpDownLineSpace;
		private System.Windows.Forms.RadioButton radioButtonFontDirectVertical;
		private System.Windows.Forms.RadioButton radioButtonFontDirectNormal;
		private NumericUpDownEx numericUpDownLimitMax;
		/// <summary>
		/// Its BackColor displays the font colour of the selection, and is fully transparent when
		/// the selected objects differ.
		/// </summary>
		public System.Windows.Forms.Label labelFontColor;
		private NumericUpDownEx numericUpDownLimitMin;
		/// <summary>
		/// Filled at most once per form by ItiPrpRect_InitFontCombo; RestoreProperties sets its
		/// Text, which is blank when the fonts of the selected objects differ.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBoxFontName;
		public System.Windows.Forms.ComboBox comboBoxFontSize;
		/// <summary>
		/// Its Checked state gates the formula calculator: UpdateControls enables panel39,
		/// lstRectObject and btn_cancel and makes txtFormula writable only while it is checked.
		/// </summary>
		private Itipro.extension.TransButton chk_edit_formula;
		private Itipro.extension.TransButton btn_cancel;
		private TextBoxEx txtFormula;
		private Itipro.extension.TransButton btnNum7;
		private Itipro.extension.TransButton btnBack;
		private Itipro.extension.TransButton btnNum0;
		private Itipro.extension.TransButton btnNumPoint;
		private System.Windows.Forms.ListBox lstRectObject;
		private Itipro.extension.TransButton btnClear;
		private Itipro.extension.TransButton btnStrSum;
		private Itipro.extension.TransButton btnMultiply;
		private Itipro.extension.TransButton btnNum1;
		private Itipro.extension.TransButton btnPlus;
		private Itipro.extension.TransButton btnNum6;
		private Itipro.extension.TransButton btnDivide;
		private Itipro.extension.TransButton btnNum2;
		private Itipro.extension.TransButton btnLeftBraket;
		private Itipro.extension.TransButton btnNum5;
		private Itipro.extension.TransButton btnRightBraket;
		private Itipro.extension.TransButton btnSettle;
		private Itipro.extension.TransButton btnNum8;
		private Itipro.extension.TransButton btnNum3;
		private Itipro.extension.TransButton btnMinus;
		private Itipro.extension.TransButton btnNum4;
		private Itipro.extension.TransButton btnNum9;
		private System.Windows.Forms.Label labelPrefix;
		private System.Windows.Forms.TextBox textBoxSuffix;
		private System.Windows.Forms.TextBox textBoxPrefix;
		private System.Windows.Forms.TextBox textBoxFormatAfter;
		private System.Windows.Forms.TextBox textBoxFormatBefore;
		private System.Windows.Forms.TextBox textBoxHideChar;
		private System.Windows.Forms.Label labelSuffix;
		private System.Windows.Forms.RadioButton rd_num_half;
		private System.Windows.Forms.RadioButton rd_num_hanza;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.RadioButton rd_num_full;
		private System.Windows.Forms.ComboBox comboBoxField;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel tmpPanelTable;
		private System.Windows.Forms.Panel tmpPanelReg;
		private System.Windows.Forms.Panel tmpPanelExp;
		private System.Windows.Forms.Panel tmpPanelSet;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private Itipro.extension.LabelEx tabStyle;
		private PanelEx panelEx4Rect;
		private Itipro.extension.LabelEx tabSet;
		private Itipro.extension.LabelEx tabExp;
		private Itipro.extension.LabelEx tabReg;
		private Itipro.extension.LabelEx tabTable;
		private System.Windows.Forms.Panel tmpPanelMain;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label19;
		public Itipro.extension.TransButton chk1Click;
		private Itipro.extension.LabelEx labelEx5;
		private System.Windows.Forms.Panel panel33;
		private Itipro.extension.TransButton checkBoxFontSizeAutoLimit;
		private Itipro.extension.LabelEx labelEx6;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// While checked, UpdateControls disables font size entry and its step buttons, and also
		/// the no-wrap switch unless fixed character count is on.
		/// </summary>
		public Itipro.extension.TransButton checkBoxFontSizeAuto;
		public Itipro.extension.TransButton btnFontSizeIncrease;
		public Itipro.extension.TransButton btnFontSizeDecrease;
		private System.Windows.Forms.Panel panel13;
		private Itipro.extension.TransButton checkBox1;
		private System.Windows.Forms.Panel panel12;
		public Itipro.extension.TransButton checkBoxFontUnderline;
		private System.Windows.Forms.Panel panel11;
		public Itipro.extension.TransButton checkBoxFontStrike;
		private System.Windows.Forms.Panel panel10;
		public Itipro.extension.TransButton checkBoxFontItalic;
		private System.Windows.Forms.Panel panel9;
		public Itipro.extension.TransButton checkBoxFontBold;
		private System.Windows.Forms.Panel panel8;
		private Itipro.extension.TransButton checkBoxTypography;
		private System.Windows.Forms.Panel panel6;
		public Itipro.extension.TransButton checkBoxNoWrap;
		private Itipro.extension.LabelEx labelEx8;
		private Itipro.extension.LabelEx labelEx12;
		private Itipro.extension.LabelEx labelEx11;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel14;
		private Itipro.extension.LabelEx labelEx13;
		private System.Windows.Forms.Panel panel23;
		private Itipro.extension.TransButton rd_v_justify;
		private System.Windows.Forms.Panel panel22;
		private Itipro.extension.TransButton rd_v_bottom;
		private System.Windows.Forms.Panel panel19;
		private Itipro.extension.TransButton rd_h_justify;
		private System.Windows.Forms.Panel panel21;
		private Itipro.extension.TransButton rd_v_center;
		private System.Windows.Forms.Panel panel18;
		private Itipro.extension.TransButton rd_h_right;
		private System.Windows.Forms.Panel panel20;
		private Itipro.extension.TransButton rd_v_top;
		private System.Windows.Forms.Panel panel17;
		private Itipro.extension.TransButton rd_h_center;
		private System.Windows.Forms.Panel panel16;
		private Itipro.extension.TransButton rd_h_left;
		private Itipro.extension.LabelEx labelEx14;
		private Itipro.extension.LabelEx labelEx15;
		private Itipro.extension.LabelEx labelEx17;
		private Itipro.extension.LabelEx labelEx16;
		private System.Windows.Forms.Panel panel24;
		/// <summary>
		/// While checked, UpdateControls enables the per-row and row-count spinners and disables
		/// justify and center alignment and both spacing spinners.
		/// </summary>
		private Itipro.extension.TransButton checkBoxFixCharNum;
		private System.Windows.Forms.Panel panel31;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Panel panel45;
		private Itipro.extension.TransButton checkBoxUseSPDateFormat;
		private System.Windows.Forms.Panel panel28;
		private Itipro.extension.TransButton chk_Half_Fulll_Num;
		private System.Windows.Forms.Panel panel27;
		private Itipro.extension.TransButton checkBoxPreSuffix;
		private System.Windows.Forms.Panel panel26;
		private Itipro.extension.TransButton checkBoxHideChar;
		private System.Windows.Forms.Panel panel25;
		private Itipro.extension.TransButton chk_trim;
		private Itipro.extension.TransButton checkBoxLinkTable;
		private System.Windows.Forms.Label label1;
		private Itipro.extension.LabelEx labelEx7;
		private Itipro.extension.LabelEx labelEx9;
		private Itipro.extension.LabelEx labelEx10;
		private Itipro.extension.LabelEx labelEx18;
		private Itipro.extension.LabelEx labelEx19;
		private System.Windows.Forms.Panel panel35;
		private Itipro.extension.TransButton checkBoxShiftDate;
		private System.Windows.Forms.Panel panel34;
		private Itipro.extension.TransButton checkBoxUseDateFormatStyle;
		private System.Windows.Forms.Panel panel32;
		private Itipro.extension.TransButton checkBoxUseDateFormat;
		private Itipro.extension.LabelEx labelEx20;
		private Itipro.extension.LabelEx labelEx21;
		private System.Windows.Forms.Panel panel36;
		private Itipro.extension.TransButton btnClearHistory;
		private Itipro.extension.TransButton buttonHistoryDelete;
		private Itipro.extension.TransButton buttonHistoryInput;
		private System.Windows.Forms.Panel panel38;
		private Itipro.extension.TransButton btn_edit_class;
		private Itipro.extension.TransButton btn_move_word_down;
		private Itipro.extension.TransButton btn_move_word_up;
		private Itipro.extension.TransButton buttonCommonInput;
		private Itipro.extension.TransButton buttonCommonDelete;
		private Itipro.extension.TransButton buttonCommonEdit;
		private Itipro.extension.TransButton buttonCommonAdd;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// radioReg1 and radioReg2 decide which operation-log entry buttonHistoryInput_Click writes
		/// after inserting a word.
		/// </summary>
		private System.Windows.Forms.RadioButton radioReg2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton radioReg1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel39;
		private System.Windows.Forms.Panel panel37;
		private Itipro.extension.LabelEx labelEx22;
		private System.Windows.Forms.Panel panel40;
		private Itipro.extension.TransButton chkCurrency;
		private Itipro.extension.LabelEx labelEx26;
		private Itipro.extension.LabelEx labelEx25;
		private Itipro.extension.LabelEx labelEx24;
		private Itipro.extension.LabelEx labelEx23;
		private System.Windows.Forms.Panel panel43;
		private Itipro.extension.TransButton checkBoxNoBackground;
		private System.Windows.Forms.Panel panel42;
		private Itipro.extension.TransButton chkZeroShow;
		private System.Windows.Forms.Panel panel41;
		private Itipro.extension.TransButton chk1000;
		public Itipro.extension.TransButton dtformathelpbtn;
		private Itipro.extension.LabelEx labelEx27;
		private System.Windows.Forms.Panel panel2;
		private Itipro.extension.TransButton chkFixedPhrase;
		private System.Windows.Forms.ComboBox cmbTableRow;
		private System.Windows.Forms.ComboBox cmbTableCol;
		private System.Windows.Forms.Panel panel44;
		private Itipro.extension.TransButton chkInsertionBase;
		private Itipro.extension.LabelEx labelEx1;
		private NumericUpDownEx spinInsertionPre;
		private NumericUpDownEx spinInsertionSuf;
		private CollapsibleSplitter collapsibleSplitter1;

		/// <summary>
		/// Result slot shared with the InputSettleText dialog. It is static, so all instances share
		/// one value; callers clear it before showing the dialog and read it after.
		/// </summary>
		internal static string m_strSettleText;

		#region コントロール、コード集

        //20160921 new feature
        private void ItiPrpRect_InitFontCombo()
        {
            // The combo is filled once, and later calls return at once.
            if (comboBoxFontName.Items.Count > 0) return;

            bool bEnumFont = false;
            try
            {
                // Any exception while reading the cached lists, such as on null lists, replaces
                // both with empty lists, so the enumeration branch below runs and refills them.
                bEnumFont = ItiApp.m_listFontNames.Count > 0 && ItiApp.m_listCharset.Count > 0;
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
                // Both lists are reset together so their positions stay paired: index i of the
                // names matches index i of the charsets.
                ItiApp.m_listFontNames = new List<string>();
                ItiApp.m_listCharset = new List<byte>();
            }

            // The trace lines written before and after each stage let the log show how far the
            // fill got.
            ItiApp.WriteBJYLogFile (">> IPR-1-3-4(E)");
            if (bEnumFont)
            {
                //enumerated before
                ItiApp.WriteBJYLogFile ("<< IPR-1-3-5(S)");
                // An exception part-way leaves the names added so far in the combo and skips the
                // rest.
                try
                {
                    // The cached path shows the stored names as they are, without creating fonts.
                    foreach (String str in ItiApp.m_listFontNames) { comboBoxFontName.Items.Add(str); }
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                ItiApp.WriteBJYLogFile(">> IPR-1-3-5(E)");
            }
            else
            {
                //not enumerated before
                ItiApp.WriteBJYLogFile ("<< IPR-1-3-6(S)");
                try
                {
                    //list of ハード依存と利用可能なフォント.
                    ItiApp.WriteBJYLogFile ("<< IPR-1-3-7(S)");
                    // The enumeration comes back as one string of lines, each holding a font name
                    // followed by a colon and a charset number.
                    string strEnumFonts = ItiApp.GetEnumFontFamilies();
                    ItiApp.WriteBJYLogFile (">> IPR-1-3-7(E)");
                
                    ItiApp.WriteBJYLogFile ("<< IPR-1-3-8(S)");
                    // Walks the enumeration result one "\r\n"-separated line at a time and trims
                    // the consumed line off the front at the end of each pass. The loop ends when
                    // nothing is left, and a last line without a trailing "\r\n" is taken whole.
                    for ( int n = 0; strEnumFonts.Length > 0; /* no action, now set at the end */)
                    {
                        //cut one line
                        n = strEnumFonts.IndexOf ("\r\n" );
                        // Example: for "A:0\r\nB:1" the first pass finds n = 3, so the line is
                        // "A:0" and the rest becomes "B:1". There no "\r\n" is found, n becomes
                        // its length 3, and the end-of-pass step then sets the string to empty,
                        // ending the loop.
                        if ( n < 0 ) n = strEnumFonts.Length;
                        string strEnumFonts2 = strEnumFonts.Substring (0, n);
                        // An empty line, such as one between two "\r\n" in a row, is skipped
                        // without touching the lists.
                        if ( strEnumFonts2.Length > 0 )
                        {
                            //split last fragment(capcharset)
                            int n2 = strEnumFonts2.LastIndexOf (":" );
                            // Using LastIndexOf makes only the text after the last colon the
                            // charset, so a name that contains a colon stays whole: "X:Y:2" gives
                            // the name "X:Y" and the charset "2". A line without any colon is
                            // skipped.
                            if ( n2 >= 0 )
                            {
                                try
                                {
                                    //cut FontName and CharSet
                                    string strEnumFontName = strEnumFonts2.Substring( 0, n2 );
                                    // An empty or non-numeric charset makes Convert.ToByte throw;
                                    // the inner handlers catch and log this, so only that line is
                                    // lost.
                                    string strEnumCharSet = strEnumFonts2.Substring( n2 + 1 );
            
                                    //register FontName and CharSet
                                    int n3 = ItiApp.m_listFontNames.IndexOf (strEnumFontName );
                                    byte lfCharSet;
                                    if ( n3  == -1 )
                                    {
                                        try
                                        {
                                            // Convert.ToByte throws on text that is not a whole
                                            // number from 0 to 255. That happens before either
                                            // Add, so a bad line adds neither name nor charset and
                                            // the two lists keep the same length and order.
                                            lfCharSet = Convert.ToByte( strEnumCharSet );
                                            ItiApp.m_listFontNames.Add (strEnumFontName );
                                            ItiApp.m_listCharset.Add (lfCharSet );
                                            
                                            //to check normal user fonts, call CreateFontIndirect()  here
                                            //try normal font    
                                            ItiProLib.Types.ItiFont itiFont = ItiProLib.Types.ItiFont.CreateItiFont( strEnumFontName, 8 , FontStyle.Regular);    
                                            // The font is created again with every style set, and
                                            // the combo gets the face name this second font
                                            // reports. An exception from either call skips the
                                            // combo entry but leaves the name already in both
                                            // lists.
                                            itiFont = ItiProLib.Types.ItiFont.CreateItiFont( strEnumFontName, 8, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout );
                                            //the end of trial for normal user fonts
                                            
                                            //List fonts by font name       
                                            comboBoxFontName.Items.Add( itiFont.lfFaceName );
                                        }
                                        catch ( Exception ex )
                                        {
                                            ItiApp.WriteBJYLogFile(ex.ToString() );
                                        }
                                    }
                                    else
                                    {
                                        //update lfCharSet, duplicated items not added
                                        try
                                        {
                                            // For a name seen again, the stored charset is
                                            // replaced only while it is 0 or 1. A value above 1 is
                                            // kept, so the first charset above 1 met for a name
                                            // wins.
                                            if ( !(ItiApp.m_listCharset[n3] > (byte)1 ))
                                                ItiApp.m_listCharset[n3] = Convert.ToByte( strEnumCharSet );
                                        }
                                        catch ( Exception ex )
                                        {
                                            ItiApp.WriteBJYLogFile( ex.ToString() );
                                        }
                                    }
                                }
                                catch ( Exception ex )
                                {
                                    // Catches failures of one line's steps, so that line is only
                                    // logged and the loop goes on to the next.
                                    ItiApp.WriteBJYLogFile( ex.ToString() );
                                }
                            }
                        }
                        //skip "\r\n"
                        if ( n != strEnumFonts.Length ) strEnumFonts = strEnumFonts.Substring ( n+2, strEnumFonts.Length - (n+2) );
                        else strEnumFonts = "";
                    }
                    ItiApp.WriteBJYLogFile(">> IPR-1-3-8(E)");
                }
                catch ( Exception ex )
                {
                    // A failure outside the per-line handlers, such as one from
                    // GetEnumFontFamilies, ends the whole pass; entries added before it stay in
                    // the lists and in the combo.
                    ItiApp.WriteBJYLogFile( ex.ToString() );
                }
                ItiApp.WriteBJYLogFile (">> IPR-1-3-6(E)");
            }
        }

        /// <summary>
        /// cmb_class is rebuilt on every load, so the four group names are read from AutoValue each
        /// time.
        /// </summary>
        private void ItiPrpRect_Load(object sender, System.EventArgs e)
        {
            this.cmb_class.Items.Clear();
            // Item order must match the switch cases in the add, delete and closing handlers:
            // index 0 is group A, and so on up to index 3 for group D.
            this.cmb_class.Items.Add(AutoValue.WordListFavouriteAName);
            this.cmb_class.Items.Add(AutoValue.WordListFavouriteBName);
            this.cmb_class.Items.Add(AutoValue.WordListFavouriteCName);
            this.cmb_class.Items.Add(AutoValue.WordListFavouriteDName);
            // Starts on the first group. LoadWordList then fills the history, and the form
            // registers itself as MainFrame.wnd_favourite, which FormClosed clears.
            this.cmb_class.SelectedIndex = 0;

            LoadWordList();
            ItiApp.MainFrame.wnd_favourite = this;
        }

        /// <summary>
        /// Saves the list box back into whichever of the four favourite groups is selected. An
        /// index outside 0–3 saves nothing.
        /// </summary>
        private void ItiPrpRect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            System.Collections.Specialized.StringCollection scFavourite = null;
            switch (this.cmb_class.SelectedIndex)
            {
                case 0:
                    scFavourite = AutoValue.WordListFavouriteA;
                    break;
                case 1:
                    scFavourite = AutoValue.WordListFavouriteB;
                    break;
                case 2:
                    scFavourite = AutoValue.WordListFavouriteC;
                    break;
                case 3:
                    scFavourite = AutoValue.WordListFavouriteD;
                    break;
                // With no group selected there is nothing to write back.
                default: return;
            }

            // The collection of the group shown is rebuilt from the list box, so the list's
            // contents and order at closing are what persist. Reorders made with the move buttons
            // reach the collection only here, and other groups are untouched.
            scFavourite.Clear();
            // Every list item is written in list order, so an empty list leaves the group empty.
            for (int i = 0; i < this.listFaboriteWords.Items.Count; i++)
            {
                scFavourite.Add(Convert.ToString(this.listFaboriteWords.Items[i]));
            }
        }



        /// <summary>
        /// Rebuilds the history list from AutoValue.WordListRecent on every call; the flag is
        /// checked only after the list has been refilled, so it never stops a refill.
        /// </summary>
        public void LoadWordList()
        {
            // Cleared first so that repeated calls do not duplicate entries.
            this.listbxStrHistory.Items.Clear();
            foreach (string s in AutoValue.WordListRecent)
            {
                // Line breaks are removed so every history entry shows on one list line.
                this.listbxStrHistory.Items.Add(s.Replace("\n", "").Replace("\r", ""));
            }
            if (this.m_bLoadedWordList) return;

            this.m_bLoadedWordList = true;
        }


        private void btnClearHistory_Click(object sender, System.EventArgs e)
        {
            //メッセージボックスで確認し
            //リストを初期化し、
            if (MessageBox.Show(Resources.ConfirmClearRecentWord, Application.ProductName
                , System.Windows.Forms.MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            // The stored history and the list are both emptied, so they stay the same length, and
            // the refresh after this turns the clear button off.
            AutoValue.WordListRecent.Clear();
            this.listbxStrHistory.Items.Clear();
            //コントロールの表示を更新する
            UpdateControls();
        }

        private void buttonHistoryInput_Click(object sender, System.EventArgs e)
        {
            // With no selection only the button states are refreshed, and
            // UpdateControlsOfFavouriteWnd then disables this button.
            if (this.listbxStrHistory.SelectedIndex < 0)
            {
                UpdateControls();
                return;
            }
            //-----
            bool bDone = false;

            //序列から文字列選択し 改行を取り除く（画面と内部で試す）
            string strInput = this.listbxStrHistory.Text;
            // ListBox.Text gives the selected item's text; both kinds of line break are removed,
            // so a multi-line entry is inserted as one line.
            strInput = strInput.Replace("\r", "").Replace("\n", "");

            // A word that is empty after stripping returns before anything is recorded or changed.
            if (strInput.Length < 1) return;
            //Undo
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            // The undo point above is recorded before the edit-state check, so it is taken whether
            // the editor or the selected objects receive the word.
            ItiEditBox tedit = ItiApp.MainFrame.TextEditor;
            // While the text editor is editing, the word goes only to the rectangle being edited;
            // otherwise it goes to every selected text object.
            if (tedit.State == EDITOR_STATE.EDITING)
            {
                //編集中ならいったん編集確定してから
                string formatKeep = tedit.m_itiRect.TextFormat;
                // Formula is cleared so the object holds plain text; the format read beforehand is
                // written back afterwards, so the object ends with the format it had before the
                // clear.
                tedit.m_itiRect.Formula = "";
                tedit.m_itiRect.TextFormat = formatKeep;
                // In the editor a history word is appended after a newline, while the favourites
                // button below adds its phrase with AddText and no newline.
                tedit.AppendText("\n" + strInput);
                bDone = true;
            }
            else
            {
                //オブジェクト選択なら全オブジェクト追加
                List<ItiRect> ltr = GetSelectedObjects();
                // Returns before the redraw and the modified flag below when GetSelectedObjects
                // gives no list.
                if (ltr == null) return;
                //無効域
                Region rgn = new Region();

                // Each object is handled on its own, so prefix, suffix and number settings come
                // from that object.
                foreach (ItiRect itir in ltr)
                {
                    //接頭接尾文字をいったん取り除く
                    string strTextKeep = itir.Text;
                    string strFormatKeep = itir.TextFormat;
                    string strPrefix = itir.PrefixText;
                    string strSuffix = itir.SuffixText;
                    // The lengths are read before the format changes, because both Remove calls
                    // below rely on them.
                    int lenPre = itir.PrefixText.Length, lenSuf = itir.SuffixText.Length;
                    // Strips prefix and suffix from the format, on the rule that the format ends
                    // with the displayed text. Example: format "XXXX(12)", text "(12)", prefix
                    // "(", suffix ")". The prefix is removed at 8 - 4 = 4, giving "XXXX12)", then
                    // the suffix at 7 - 1 = 6, giving "XXXX12". An empty prefix or suffix matches
                    // and removes nothing.
                    if (strTextKeep.StartsWith(strPrefix)) { strFormatKeep = strFormatKeep.Remove(strFormatKeep.Length - strTextKeep.Length, lenPre); }
                    // Suffix example: format "AB!", text "B!", suffix "!" and an empty prefix. The
                    // prefix step removes 0 characters at 3 - 2 = 1, and the suffix step removes
                    // one character at 3 - 1 = 2, giving "AB".
                    if (strTextKeep.EndsWith(strSuffix)) { strFormatKeep = strFormatKeep.Remove(strFormatKeep.Length - lenSuf, lenSuf); }
                    //カンマなどもとりのぞく
                    if (itir.m_strNumerical != "")
                    {
                        // For a number object the format is replaced by UnifiedTextFormat of
                        // m_strNumerical, overriding the stripped format, and comma grouping and
                        // the currency sign are turned off, so the word is added to plain text.
                        strFormatKeep = itir.UnifiedTextFormat(itir.m_strNumerical);
                        itir.m_bUseComma = false;
                        itir.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }
                    // Formula is cleared before TextFormat is set, so the format worked out above
                    // is the one left on the object.
                    itir.Formula = "";
                    itir.TextFormat = strFormatKeep;
                    // An empty text gets the word alone. Otherwise the word goes on a new line
                    // after the existing text.
                    if (itir.Text.Length < 1) itir.AddText(strInput); else itir.AddText(System.Environment.NewLine + strInput);

                    // Redraw is limited to the union of the changed objects' clip regions.
                    rgn.Union(itir.ClipRegion());
                    bDone = true;
                }
                // A single invalidate call covers every object changed in the loop.
                ItiApp.MainFrame.Workspace.Invalidate(rgn);
            }
            // The text-object view is restored only when something was inserted.
            if (bDone && ItiApp.MainFrame.form_view_text_object != null) ItiApp.MainFrame.form_view_text_object.Restore();
            // The document is marked modified on both branches, even when the selected list held
            // no objects.
            ItiApp.MainFrame._iti6document.IsModified = true;
            // After the tool strip refresh, an operation-log entry is written according to which
            // of radioReg1 and radioReg2 is checked; none is written when neither is, and the
            // favourites handler writes none at all.
            ItiApp.MainFrame.UpdateToolStrip();


            //ToolOps
            if (this.radioReg1.Checked == true) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_boilerplate_input);
            else if (this.radioReg2.Checked == true)ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_input_history_input);

        }

        //人気のキーワード追加
        private void buttonCommonInput_Click(object sender, System.EventArgs e)
        {
            // Follows the same steps as buttonHistoryInput_Click: selection check, undo point,
            // then either the open editor or every selected text object.
            if (this.listFaboriteWords.SelectedIndex < 0)
            {
                UpdateControls();
                return;
            }
            //-----
            bool bDone = false;

            //序列から文字列選択し
            string strInput = this.listFaboriteWords.Text;
            //改行を取り除く（画面と内部で試す）
            strInput = strInput.Replace("\r", "").Replace("\n", "");

            // An entry that is empty after its line breaks are removed changes nothing and records
            // no undo point.
            if (strInput.Length < 1) return;
            //Undo
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            // The undo point is already recorded here, before the editor state decides which
            // target gets the phrase.
            ItiEditBox tedit = ItiApp.MainFrame.TextEditor;
            if (tedit.State == EDITOR_STATE.EDITING)
            {
                //編集中ならいったん編集確定してから
                string formatKeep = tedit.m_itiRect.TextFormat;
                tedit.m_itiRect.Formula = "";
                tedit.m_itiRect.TextFormat = formatKeep;
                tedit.AddText(strInput);
                bDone = true;
            }
            else
            {
                //オブジェクト選択なら全オブジェクト追加
                List<ItiRect> ltr = GetSelectedObjects();
                // Returns before the redraw and the modified flag when no list of text objects is
                // given.
                if (ltr == null) return;
                //無効域
                Region rgn = new Region();

                foreach (ItiRect itir in ltr)
                {
                    //接頭接尾文字をいったん取り除く
                    string strTextKeep = itir.Text;
                    string strFormatKeep = itir.TextFormat;
                    string strPrefix = itir.PrefixText;
                    string strSuffix = itir.SuffixText;
                    int lenPre = itir.PrefixText.Length, lenSuf = itir.SuffixText.Length;
                    // Prefix and suffix are stripped as in the history handler; a text that does
                    // not start with the prefix keeps those characters in its format. Example:
                    // text "12)" with prefix "(" skips the first Remove, and only the suffix step
                    // runs.
                    if (strTextKeep.StartsWith(strPrefix)) { strFormatKeep = strFormatKeep.Remove(strFormatKeep.Length - strTextKeep.Length, lenPre); }
                    if (strTextKeep.EndsWith(strSuffix)) { strFormatKeep = strFormatKeep.Remove(strFormatKeep.Length - lenSuf, lenSuf); }
                    //カンマなどもとりのぞく
                    if (itir.m_strNumerical != "")
                    {
                        // Number objects are switched to plain text before the phrase is added, as
                        // in the history handler.
                        strFormatKeep = itir.UnifiedTextFormat(itir.m_strNumerical);
                        itir.m_bUseComma = false;
                        itir.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    itir.Formula = "";
                    itir.TextFormat = strFormatKeep;
                    // An empty object gets the phrase alone; otherwise Environment.NewLine puts
                    // the phrase on a new line after the existing text.
                    if (itir.Text.Length < 1) itir.AddText(strInput); else itir.AddText(System.Environment.NewLine + strInput);

                    rgn.Union(itir.ClipRegion());
                    bDone = true;
                }
                ItiApp.MainFrame.Workspace.Invalidate(rgn);
            }
            // The text-object view is restored only when the editor or at least one object
            // received the phrase.
            if (bDone && ItiApp.MainFrame.form_view_text_object != null) ItiApp.MainFrame.form_view_text_object.Restore();
            // Unlike the history handler, this one writes no operation-log entry.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void buttonCommonAdd_Click(object sender, System.EventArgs e)
        {
            // Exceptions from the dialog or the collections are logged, and the form stays open.
            try
            {
                System.Collections.Specialized.StringCollection scFavourite = null;
                switch (this.cmb_class.SelectedIndex)
                {
                    case 0:
                        scFavourite = AutoValue.WordListFavouriteA;
                        break;
                    case 1:
                        scFavourite = AutoValue.WordListFavouriteB;
                        break;
                    case 2:
                        scFavourite = AutoValue.WordListFavouriteC;
                        break;
                    case 3:
                        scFavourite = AutoValue.WordListFavouriteD;
                        break;
                    // Without a selected group the dialog is not opened.
                    default: return;
                }

                // Cleared before the dialog so a value left from an earlier dialog is not taken as
                // this one's result. If it is still empty afterwards, nothing is added.
                m_strSettleText = "";
                InputSettleText dialog = new InputSettleText("");
                // ShowDialog blocks until the dialog closes, so m_strSettleText is read only after
                // the dialog has finished with it.
                dialog.ShowDialog(this);
                if (m_strSettleText != "")
                {
                    // Added at the end of both collection and list box, keeping their positions
                    // aligned.
                    scFavourite.Add(m_strSettleText);
                    this.listFaboriteWords.Items.Add(m_strSettleText);
                }
            }
            catch (System.Exception ex)
            {
                ItiApp.WriteBJYLogFile (ex.ToString ());
            }

        }

        private void buttonCommonDelete_Click(object sender, System.EventArgs e)
        {
            //一覧から削除し、
            int iSel = this.listFaboriteWords.SelectedIndex;
            // Without a selected phrase, nothing is removed from either the collection or the
            // list.
            if (iSel < 0) return;
            System.Collections.Specialized.StringCollection scFavourite = null;
            switch (this.cmb_class.SelectedIndex)
            {
                case 0:
                    scFavourite = AutoValue.WordListFavouriteA;
                    break;
                case 1:
                    scFavourite = AutoValue.WordListFavouriteB;
                    break;
                case 2:
                    scFavourite = AutoValue.WordListFavouriteC;
                    break;
                case 3:
                    scFavourite = AutoValue.WordListFavouriteD;
                    break;
                default: return;
            }
            // The same index is removed from the collection and the list box, which are filled in
            // the same order.
            scFavourite.RemoveAt(iSel);

            //画面からも削除する
            this.listFaboriteWords.Items.RemoveAt(iSel);

        }


        /// <summary>
        /// Only the list box items are swapped. The favourite collection keeps its old order until
        /// FormClosing copies the list back into it.
        /// </summary>
        private void btn_move_word_up_Click(object sender, System.EventArgs e)
        {
            int iSel = this.listFaboriteWords.SelectedIndex;
            // Covers both no selection (-1) and the first entry, which has nothing above it.
            if (iSel < 1) return;
            // The entry is swapped with the one above through a temporary. Example: items A, B, C
            // with B selected (index 1) become B, A, C, and index 0 is then selected.
            object obj = this.listFaboriteWords.Items[iSel];
            this.listFaboriteWords.Items[iSel] = this.listFaboriteWords.Items[iSel - 1];
            this.listFaboriteWords.Items[iSel - 1] = obj;
            // Reselects the moved entry so repeated clicks keep moving the same phrase.
            this.listFaboriteWords.SelectedIndex = iSel - 1;

            // Refreshes the button states, so the up button turns off once the entry reaches the
            // top.
            UpdateControls();
        }


        
        private void listStrHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        	// Double-click runs the same path as the Input button, including its checks.
        	this.buttonHistoryInput_Click(sender, e);
        }
        
        private void listFaboriteWords_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        	// Calling the handler directly skips the button's Enabled state, so only the handler's
        	// own checks apply.
        	this.buttonCommonInput_Click(sender, e);
        }

        #endregion

        #region IObjectProperty メンバ

        /// <summary>読み込み中フラグ: 立っている間はコントロールの変更を矩形へ書き戻さない</summary>
        public bool IsLoading
        {
            get { return bLoading; }
            set { bLoading = value; }
        }

        /// <summary>パネルの取得: panel1</summary>
        public Control PropertyContainer
        {
            get { return panel1; }
        }

        /// <summary>対象となる描画オブジェクトの型の取得: ItiRect</summary>
        public Type GetOwnerItiDrawObjectType()
        {
            return typeof(ItiRect);
        }

        /// <summary>
        /// 選択中の文字オブジェクトの属性値に合わせてコントロールの表示を更新する。値が揃わない
        /// 項目は空欄、-1 または Indeterminate で表示する
        /// </summary>
        public void RestoreProperties()
        {
            List<ItiRect> listRect = GetSelectedObjects();
            // Without a text object the last list stays, and only the enabled states are renewed.
            if (listRect == null)
            {
                UpdateControls();
                return;
            }
            // Raised before the first control value changes, since each assignment below can raise
            // a change event; bIsUserMouseClick is reset at the same point.
            IsLoading = true;
            bIsUserMouseClick = false;
            try
            {
                // LoadFormulaInfo sets m_itiListRect, which IsSame and GetCheckState read.
                LoadFormulaInfo(listRect);
                LoadTableData();
                // r0, the first selected object, supplies the shown value wherever all objects
                // agree, and alone supplies the values that are not compared.
                ItiRect r0 = listRect[0];
                if (ItiApp.MainFrame.form_view_fixsub != null)
                {
                    // With several objects the name box is blank; the rotation box shows the first
                    // object's Curl, clamped to its range by SetValue.
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = listRect.Count > 1 ? "" : r0.Name;
                    SetValue(num_curl, Convert.ToDecimal(r0.Curl));
                }

                #region 書式
                // Text settings use IsSame, so a mixed selection shows an empty box. Example: font
                // sizes 10 and 12 leave comboBoxFontSize blank.
                comboBoxFontName.Text = IsSame(r => r.fontName) ? r0.fontName : "";
                comboBoxFontSize.Text = IsSame(r => r.fontSize) ? Convert.ToString(r0.fontSize) : "";
                labelFontColor.BackColor = IsSame(r => r.fontColor) ? r0.fontColor : Color.FromArgb(0, 0, 0, 0);
                // Each style flag is tested separately, so a selection that is all bold but only
                // partly italic shows Bold checked and Italic Indeterminate.
                checkBoxFontBold.CheckState = GetCheckState(r => (r.fontStyle & FontStyle.Bold) != 0);
                checkBoxFontItalic.CheckState = GetCheckState(r => (r.fontStyle & FontStyle.Italic) != 0);
                checkBoxFontUnderline.CheckState = GetCheckState(r => (r.fontStyle & FontStyle.Underline) != 0);
                checkBoxFontStrike.CheckState = GetCheckState(r => (r.fontStyle & FontStyle.Strikeout) != 0);
                checkBoxFontSizeAuto.CheckState = GetCheckState(r => r.FontAutoSize);
                // Both alignment setters clear IsLoading on exit; LoadFontInfo raises it again and,
                // while the editor is open, shows the font of its selection instead.
                SetAlignHorizonal(IsSame(r => r.AlignTextHorizon) ? r0.AlignTextHorizon : ItiTextAlignment.none);
                SetAlignVertical(IsSame(r => r.AlignTextVertical) ? r0.AlignTextVertical : ItiTextAlignment.none);
                LoadFontInfo();
                // When the text directions differ both radios end unchecked, since each one needs
                // bSameDirect.
                bool bSameDirect = IsSame(r => r.Vertical);
                radioButtonFontDirectVertical.Checked = bSameDirect && r0.Vertical;
                radioButtonFontDirectNormal.Checked = bSameDirect && !r0.Vertical;
                // The no-wrap box is inverted: it is checked when NoWrap is false.
                checkBoxNoWrap.CheckState = GetCheckState(r => !r.NoWrap);
                checkBoxTypography.CheckState = GetCheckState(r => r.TypographyUseState);
                checkBoxFixCharNum.CheckState = GetCheckState(r => r.IsFixCharNum);
                // The numeric fields here come from r0 only, with no sameness check, and SetValue
                // clamps each one to its control's range.
                SetValue(numericUpDownNumsPerRow, r0.NumPerRows);
                SetValue(numericUpDownNumsOfRows, r0.NumOfRows);
                SetValue(numericUpDownLetterDistance, (decimal)convertHResolution(r0.CharDistance, true));
                SetValue(numericUpDownLineSpace, (decimal)convertVResolution(r0.LineSpace, true));
                // GetMargin packs the four margins into one RectangleF: X is left, Y top, Width
                // right and Height bottom, each converted with the horizontal or vertical
                // resolution to match its side.
                RectangleF margin = r0.GetMargin();
                SetValue(numLeft, (decimal)convertHResolution(margin.X, true));
                SetValue(numTop, (decimal)convertVResolution(margin.Y, true));
                SetValue(numRight, (decimal)convertHResolution(margin.Width, true));
                SetValue(numBottom, (decimal)convertVResolution(margin.Height, true));
                #endregion

                #region 文字列設定
                checkBoxPreSuffix.CheckState = GetCheckState(r => r.UsePreSuffix);
                textBoxPrefix.Text = IsSame(r => r.PrefixText) ? r0.PrefixText : "";
                textBoxSuffix.Text = IsSame(r => r.SuffixText) ? r0.SuffixText : "";
                checkBoxHideChar.CheckState = GetCheckState(r => r.UseHideChar);
                textBoxHideChar.Text = IsSame(r => r.HideText) ? r0.HideText : "";
                checkBoxNoBackground.CheckState = GetCheckState(r => r.m_bNoBackInPrint);
                chk_trim.CheckState = GetCheckState(r => r.Trim);
                // The conversion box is checked when any conversion is set; the three radios then
                // show r0's mode, and all three stay unchecked for NONE.
                chk_Half_Fulll_Num.CheckState = GetCheckState(r => r.NumericConvertState != CONVERT_HALF2FULL.NONE);
                rd_num_full.Checked = r0.NumericConvertState == CONVERT_HALF2FULL.FULL;
                rd_num_half.Checked = r0.NumericConvertState == CONVERT_HALF2FULL.HALF;
                rd_num_hanza.Checked = r0.NumericConvertState == CONVERT_HALF2FULL.HANZA;
                chkInsertionBase.CheckState = GetCheckState(r => r.UseInsertion);
                SetValue(spinInsertionSuf, r0.SpinInsertionSuf);
                SetValue(spinInsertionPre, r0.SpinInsertionPre);
                #endregion

                #region 日付
                // The date check is on when a format string is present. The combo shows that
                // string's position in ItiRect.ListDateTimeFormat, and a format missing from that
                // list gives -1, which leaves the combo unselected.
                checkBoxUseDateFormat.CheckState = GetCheckState(r => !string.IsNullOrEmpty(r.DateTimeFormat));
                SetIndex(comboBoxUseDateFormat, IsSame(r => r.DateTimeFormat) ? ItiRect.ListDateTimeFormat.IndexOf(r0.DateTimeFormat) : -1);
                checkBoxUseDateFormatStyle.CheckState = GetCheckState(r => r.DefaultDateFormatState);
                // These text boxes take r0's values whether or not the objects agree.
                txtUseDateFormatStyle.Text = r0.DefaultDateFormat;
                checkBoxShiftDate.CheckState = GetCheckState(r => r.DefaultShiftDateTimeState);
                SetValue(numericUpDownShiftDate, r0.DefaultShiftDateTime);
                checkBoxUseSPDateFormat.CheckState = GetCheckState(r => r.SPDateFormat);
                textBoxFormatBefore.Text = r0.SPDateFormatBefore;
                textBoxFormatAfter.Text = r0.SPDateFormatAfter;
                #endregion

                #region 表データとリンク
                // A field index above 0 is a linked column; combo item i is column i + 1.
                checkBoxLinkTable.CheckState = GetCheckState(r => r.TableFieldIndex > 0);
                // Example: TableFieldIndex 3 selects combo item 2, while 0 gives -1, meaning no
                // selection.
                SetIndex(comboBoxField, IsSame(r => r.TableFieldIndex) ? r0.TableFieldIndex - 1 : -1);
                chkFixedPhrase.CheckState = GetCheckState(r => r.UseFixCell);
                // The fixed-cell combos follow r0 only: the column index is shifted down by one
                // like the field combo, while the row index is used as it is.
                SetIndex(cmbTableCol, r0.UseFixCell ? r0.TableFixColIndex - 1 : -1);
                SetIndex(cmbTableRow, r0.UseFixCell ? r0.TableFixRowIndex : -1);
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; controls set before the failure keep their
                // new values and later ones keep their old ones.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            // Runs after the catch, so IsLoading is cleared and the enabled states are refreshed
            // even after an exception.
            IsLoading = false;
            UpdateControls();
        }

        /// <summary>
        /// 選択中の文字オブジェクトとチェック状態に合わせてコントロールの有効/無効を更新する
        /// </summary>
        public void UpdateControls()
        {
            // The favourite and history buttons are updated first, even when no text object is
            // loaded.
            UpdateControlsOfFavouriteWnd();
            // m_itiListRect is the list last set through LoadFormulaInfo; without it the property
            // controls keep their current states.
            if (m_itiListRect == null || m_itiListRect.Count == 0) return;

            if (ItiApp.MainFrame.form_view_fixsub != null)
            {
                // 複数選択の場合は名前の入力を不可にする
                ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = ItiApp.MainFrame.ForcedEdit_LabelTable == null && m_itiListRect.Count == 1;
                // 回転の操作は固定・グループ時は無効
                num_curl.Enabled = btn_rotate_CW.Enabled = btn_rotate_W.Enabled = !m_itiListRect[0].SetLockRegion && !m_itiListRect[0].m_bIsGroupMember;
            }
            // The same rules the check handlers apply when they change.
            bool bAuto = checkBoxFontSizeAuto.Checked;
            bool bFix = checkBoxFixCharNum.Checked;
            comboBoxFontSize.Enabled = btnFontSizeIncrease.Enabled = btnFontSizeDecrease.Enabled = !bAuto;
            // Example: auto size on and fixed count off disables no-wrap (!true || false = false);
            // with fixed count on as well, no-wrap stays enabled.
            checkBoxNoWrap.Enabled = !bAuto || bFix;
            // Typography is usable only when auto size is off, the no-wrap box is unchecked and
            // fixed count is off.
            checkBoxTypography.Enabled = !bAuto && !checkBoxNoWrap.Checked && !bFix;
            numericUpDownNumsPerRow.Enabled = numericUpDownNumsOfRows.Enabled = bFix;
            rd_h_justify.Enabled = rd_v_justify.Enabled = rd_h_center.Enabled = rd_v_center.Enabled = !bFix;
            // Justified alignment on an axis disables that axis's spacing spinner: vertical
            // justify disables the line space and horizontal justify the letter distance.
            numericUpDownLineSpace.Enabled = !rd_v_justify.Checked && !bFix;
            numericUpDownLetterDistance.Enabled = !rd_h_justify.Checked && !bFix;
            textBoxPrefix.Enabled = textBoxSuffix.Enabled = checkBoxPreSuffix.Checked;
            textBoxHideChar.Enabled = checkBoxHideChar.Checked;
            rd_num_full.Enabled = rd_num_half.Enabled = rd_num_hanza.Enabled = chk_Half_Fulll_Num.Checked;
            spinInsertionPre.Enabled = spinInsertionSuf.Enabled = chkInsertionBase.Checked;
            // A table link disables the date format combo.
            comboBoxUseDateFormat.Enabled = !checkBoxLinkTable.Checked;
            txtUseDateFormatStyle.Enabled = checkBoxUseDateFormatStyle.Checked;
            numericUpDownShiftDate.Enabled = checkBoxShiftDate.Checked;
            textBoxFormatBefore.Enabled = textBoxFormatAfter.Enabled = checkBoxUseSPDateFormat.Checked;
            // These combos need their check box to be enabled as well as checked.
            comboBoxField.Enabled = checkBoxLinkTable.Enabled && checkBoxLinkTable.Checked;
            cmbTableCol.Enabled = cmbTableRow.Enabled = chkFixedPhrase.Enabled && chkFixedPhrase.Checked;
            cmbCurrency.Enabled = chkCurrency.Checked;
            // The calculator works only while the formula is being edited.
            panel39.Enabled = lstRectObject.Enabled = btn_cancel.Enabled = chk_edit_formula.Checked;
            txtFormula.ReadOnly = !chk_edit_formula.Checked;
        }

        /// <summary>選択中の全矩形で値が同じか</summary>
        private bool IsSame<T>(Func<ItiRect, T> getValue)
        {
            // Each object is compared with the first through object.Equals, so strings and numbers
            // compare by value. With one object the loop does not run and the result is true.
            for (int i = 1; i < m_itiListRect.Count; i++)
            {
                if (!Equals(getValue(m_itiListRect[i]), getValue(m_itiListRect[0]))) return false;
            }
            return true;
        }

        /// <summary>全矩形で同じならその状態、揃わなければ Indeterminate</summary>
        private CheckState GetCheckState(Func<ItiRect, bool> getValue)
        {
            // Example: Bold set on two of three objects gives Indeterminate, and on all three
            // gives Checked. At least one object is needed, since index 0 is read.
            if (!IsSame(getValue)) return CheckState.Indeterminate;
            return getValue(m_itiListRect[0]) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>範囲内に収めて値を表示する</summary>
        private static void SetValue(NumericUpDown num, decimal value)
        {
            // Example: with range 0–100, a value of 150 shows 100 and -5 shows 0. Clamping keeps
            // NumericUpDown.Value from throwing for values outside its range.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        /// <summary>項目がなければ未選択(-1)にする</summary>
        private static void SetIndex(ComboBox combo, int index)
        {
            // Example with 3 items: index 2 selects item 2, index 3 gives -1, and -5 is raised to
            // -1.
            combo.SelectedIndex = index < combo.Items.Count ? Math.Max(index, -1) : -1;
        }

        /// <summary>
        /// Sets the enabled states of the history and favourite buttons from the list selections,
        /// the stored history and whether any text object is selected.
        /// </summary>
        public void UpdateControlsOfFavouriteWnd()
        {
            //更新ボタン系
            this.btnClearHistory.Enabled = AutoValue.WordListRecent.Count > 0;
            this.buttonHistoryDelete.Enabled = this.listbxStrHistory.SelectedIndex >= 0;
            this.buttonCommonInput.Enabled = this.listFaboriteWords.SelectedIndex >= 0;

            this.buttonCommonEdit.Enabled = this.listFaboriteWords.SelectedIndex >= 0;
            this.buttonCommonDelete.Enabled = this.listFaboriteWords.SelectedIndex >= 0;

            // bSel becomes true once any selected object is an ItiRect.
            bool bSel = false;
            // SelctedObjectAll is scanned only up to the first ItiRect, so a selection made only
            // of other object types leaves bSel false.
            foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (obj is ItiRect) { bSel = true; break; }
            }
            //レジストリからの定型句

            this.buttonHistoryInput.Enabled = this.listbxStrHistory.SelectedIndex >= 0 & bSel;
            // This second assignment decides buttonCommonInput's state, overriding the plain
            // selection check above.
            this.buttonCommonInput.Enabled = this.listFaboriteWords.SelectedIndex >= 0 & bSel;
            // Mirrors the move handlers: up needs an entry above, down needs one below.
            this.btn_move_word_up.Enabled = (this.listFaboriteWords.SelectedIndex > 0 && this.listFaboriteWords.SelectedIndex < this.listFaboriteWords.Items.Count);
            // Example with 3 items: index 0 enables only down, index 2 only up, and index 1 both;
            // no selection (-1) enables neither.
            this.btn_move_word_down.Enabled = (this.listFaboriteWords.SelectedIndex >= 0 && this.listFaboriteWords.SelectedIndex < this.listFaboriteWords.Items.Count - 1);

        }
        #endregion
    }
}
