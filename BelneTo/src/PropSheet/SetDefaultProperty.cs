/*
 * Runs a tabbed settings dialog that copies values from ItiRegistry.Default, ItiRegistry.AutoValue
 * and the main frame's document into controls, lets the user edit them, and writes them back. The
 * constructor builds the font-size, date-format and font-name lists. SetDefaultProperty_Load then
 * fills each tab through load_tabpage2 to load_tabpage5 and ends with UpdateControl, so those
 * lists must exist before Load runs. The bIsLoad flag is shared by nearly every handler: while it
 * is set, change events return early or leave Apply disabled, and once it is cleared any change
 * enables Apply. apply_settings validates and stores everything and repaints the main frame, and
 * btn_ok_Click closes the form only when it returns true. A few handlers act at once rather than
 * on OK: the auto-save check box and interval drive the main frame's timer, and the date-format
 * combo writes its index straight to the registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using System.Globalization;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.ComponentModel;
using BelneTo.Extension;
using BelneTo.Objects;
using System.Xml.Linq;
using System.Linq;
using ItiProLib.Types;

namespace BelneTo.PropSheet
{
	/// <summary>
	/// SetDefaultProperty の概要の説明です。
	/// </summary>
	public partial class SetDefaultProperty : System.Windows.Forms.Form
	{

		/// <summary>
		/// When checked, UpdateControl disables the attribute tab's contents, and apply_settings
		/// copies the text defaults from the last ItiRect in the document instead of from the
		/// controls.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonAutoSettings;
		private System.Windows.Forms.RadioButton radioButtonManualSettings;

		private System.Windows.Forms.ComboBox comboBoxAlignVer;
		private System.Windows.Forms.ComboBox comboBoxAlignHor;
		private System.Windows.Forms.CheckBox checkBoxFontStrike;
		private System.Windows.Forms.CheckBox checkBoxUnderline;
		private System.Windows.Forms.CheckBox checkBoxFontItalic;
		private System.Windows.Forms.CheckBox checkBoxFontBold;
		private System.Windows.Forms.CheckBox checkBoxFontSizeAuto;
		/// <summary>
		/// Acts as the font colour swatch. Its BackColor is the colour apply_settings stores, and
		/// clicking it opens a ColorDialog.
		/// </summary>
		private System.Windows.Forms.Label labelFontColor;
		/// <summary>
		/// Editable rather than a drop-down list, so any text can be typed. LostFocus clamps it to
		/// 1 to 999, and apply_settings floors it to a whole number.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxFontSize;
		/// <summary>
		/// Holds the font names sorted; apply_settings refuses any typed name that is not one of
		/// its items.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxFontName;
		/// <summary>
		/// Unchecked means no currency sign, which is stored as Currency -1.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxIsUsingCurrencySign;
		private System.Windows.Forms.CheckBox checkBoxSign1000;
		private System.Windows.Forms.ComboBox comboBoxRoundMethod;
		private System.Windows.Forms.ComboBox comboBoxNumOfDecimalPoint;
		/// <summary>
		/// Its four item positions are the stored Currency values 0 to 3.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxCurrencySymbol;


		private System.Windows.Forms.RadioButton radioButtonFontDirectVertical;
		private System.Windows.Forms.RadioButton radioButtonFontDirectNormal;
		private System.Windows.Forms.CheckBox checkBoxNoBackInPrint;

		/// <summary>
		/// Checked means text wraps, the opposite of the stored NoWrap flag.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxNoWrap;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.CheckBox chkHideZero;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// Enabled or disabled only through UpdateApplyBtn, which decides by bIsLoad.
		/// </summary>
		private System.Windows.Forms.Button btn_apply;
		/// <summary>
		/// Shows the vertical grid spacing in the document's display unit with two decimals; its
		/// limits are recomputed whenever that unit changes.
		/// </summary>
		private NumericUpDownEx num_grid_v;
		private NumericUpDownEx num_grid_h;
		private System.Windows.Forms.Label label_grid_v;
		private System.Windows.Forms.Label label_grid_h;
		/// <summary>
		/// Loading guard shared by the handlers. It starts true, so events raised while the form is
		/// being built count as loading. comboBoxFontSize_LostFocus also raises it briefly to block
		/// re-entry.
		/// </summary>
		private bool bIsLoad = true;
		/// <summary>
		/// Stays PointF.Empty until load_tabpage2 fills it. comboBoxUnit_SelectedIndexChanged reads
		/// it but never changes it, so every unit switch starts from the size the document had at
		/// load.
		/// </summary>
		private System.Drawing.PointF ptTempGridSize = PointF.Empty;
		public System.Windows.Forms.Label lalSelectColor;
		public System.Windows.Forms.RadioButton radioButtonGridToBack;
		public System.Windows.Forms.RadioButton radioButtonGridToFront;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.RadioButton radioEqualLast;
		private System.Windows.Forms.RadioButton radioEqualFirst;
		private System.Windows.Forms.RadioButton radioAlignFirst;
		private System.Windows.Forms.RadioButton radioAlignMost;
		private System.Windows.Forms.CheckBox chk_show_size_ref;
		private System.Windows.Forms.CheckBox chk_Show_StartWindow;
		private System.Windows.Forms.CheckBox chk_InputStringWithKeyDown;
		private System.Windows.Forms.Button btnExportString;
		private System.Windows.Forms.Button btnImportString;
		private System.Windows.Forms.RadioButton rdPrintTableInShow;
		private System.Windows.Forms.RadioButton rdPrintTableInTable;
		private System.Windows.Forms.RadioButton rdSelectBack;
		private System.Windows.Forms.RadioButton rdSelectFront;
		/// <summary>
		/// Range 0 to 100 from the designer; the value is stored as DecimalTransparent.
		/// </summary>
		private NumericUpDownEx numericUpDownTransparency;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox checkBoxFontSizeAutoLimit;
		private System.Windows.Forms.RadioButton rdCreateBack;
		private System.Windows.Forms.RadioButton rdCreateFront;
		/// <summary>
		/// Item index equals the ItiUnit value, because the items are UNIT_TEXT_JAPAN in order.
		/// This is the unit used for the rulers and the grid.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.CheckBox chk_show_location_ref;
		private System.Windows.Forms.RadioButton radioAlignLast;
		private System.Windows.Forms.CheckBox checkBoxShowSize;
		private System.Windows.Forms.GroupBox groupBox15;
		/// <summary>
		/// Same items as comboBoxUnit; its index becomes the document's m_enumPUnit.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxPUnit;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.CheckBox checkBoxTypography1;
		private System.Windows.Forms.Button buttonDefaultTypography;
		/// <summary>
		/// Characters that may not end a line. buttonDefaultTypography reloads both lists from the
		/// AutoValue defaults.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxCantEndLine;
		private System.Windows.Forms.TextBox textBoxCantStartLine;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnClearHistory;
		private System.Windows.Forms.Label labelOfRows;
		private System.Windows.Forms.Label labelPerRow;
		private System.Windows.Forms.CheckBox checkBoxFixCharNum;
		private System.Windows.Forms.Label lblRow;
		private System.Windows.Forms.CheckBox checkBoxTypography;
		private System.Windows.Forms.CheckBox chkUseVirtualGuide;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.Button btnBrowseDefaultPath;
		/// <summary>
		/// Folder used when radioDefaultToSave is checked. apply_settings requires the folder to
		/// exist and appends a trailing backslash before storing it.
		/// </summary>
		private System.Windows.Forms.TextBox txtDefaultPath;
		private System.Windows.Forms.RadioButton radioDefaultToSave;
		private System.Windows.Forms.RadioButton radioDefaultToLast;
		private NumericUpDownEx numericPaddingRight;
		private System.Windows.Forms.Label labelPaddingRight;
		private NumericUpDownEx numericPaddingLeft;
		private System.Windows.Forms.Label labelPaddingLeft;
		private NumericUpDownEx numericPaddingBottom;
		private System.Windows.Forms.Label labelPaddingDown;
		private NumericUpDownEx numericPaddingTop;
		private System.Windows.Forms.Label labelPaddingTop;
		private System.Windows.Forms.CheckBox chkPadding;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button btnAutoSavePathBrowse;
		private System.Windows.Forms.TextBox textAutoSavePath;
		private System.Windows.Forms.CheckBox checkSaveNoReplace;
		private System.Windows.Forms.CheckBox checkAutoSave;
		/// <summary>
		/// Minutes, from 1 to 120. Every change resets the main frame's auto-save timer interval
		/// immediately.
		/// </summary>
		private NumericUpDownEx numericUpDownAutoSaveTime;
		private System.Windows.Forms.CheckBox chk_NoneShow_AutoUpdate;
		private System.Windows.Forms.CheckBox checkAutosaveClean;
		/// <summary>
		/// Range 1 to 60 from the designer; the value is stored as AutoSaveCleanTime.
		/// </summary>
		private NumericUpDownEx numericUpDownAutoSaveCleanTime;
		private System.Windows.Forms.CheckBox chkBPProcOpt;
		private System.Windows.Forms.GroupBox groupBox17;
		private CheckBox chk_AutoShowScannerDriverUI;
		private CheckBox chk_AutoShowConfirmLabelObj;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txtOther2;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtOther1;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtOther3;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TabPage tabPage6;
		/// <summary>
		/// Built by the constructor from InvoiceDateList. Its selected index, not its text, is what
		/// gets stored.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxUseDateFormat;

		/// <summary>
		/// Builds the font-size, date-format and installed-font lists; the stored values are filled
		/// in later by SetDefaultProperty_Load.
		/// </summary>
		public SetDefaultProperty()
		{
			// Must come first, because every loop below adds items to controls that this call
			// creates.
			InitializeComponent();

			//フォントを設定する
			BelneToLib.ResetControlFont(this);

			// Each size is added as text. A stored size assigned later to comboBoxFontSize.Text
			// may match one of these items or stand on its own.
			foreach (int nSize in ItiObjectView.m_nlistFontSize)
			{
				comboBoxFontSize.Items.Add(Convert.ToString(nSize));
			}
			//コンボボックスにフォント一覧対応を追加

			ItiApp.WriteBJYLogFile("<< SetDefaultProperty Constructor");
			// Any exception while building the date or font lists is only logged. The constructor
			// still finishes and sorts whatever font names were added.
			try
			{
				//使用する年を日付書式に応じて再構築する
				DateTime dtCheck = System.DateTime.Now;

				//日本のカレンダーに対応させるように変更する
				CultureInfo culture = CultureInfo.GetCultureInfo("ja-JP");
				// One format provider is used for every preview below, so month and day names come
				// out in ja-JP form.
				System.Globalization.DateTimeFormatInfo dtf = culture.DateTimeFormat;

				// Cleared first so the list starts empty and item positions equal InvoiceDateList
				// positions.
				comboBoxUseDateFormat.Items.Clear();
				// Every branch adds exactly one item, so item i of comboBoxUseDateFormat stays
				// matched to InvoiceDateList[i]. The stored InvoiceDateFormat is that index, and
				// load_tabpage5 assigns it back as SelectedIndex, which throws unless it is below
				// the list count.
				for (int i = 0; i < ItiApp.InvoiceDateList.Count; ++i)
				{
					// Year-only formats show the current year formatted with the ja-JP format
					// info.
					if (ItiApp.InvoiceDateList[i].ToLower() == "yyyy" || ItiApp.InvoiceDateList[i].ToLower() == "yy" || ItiApp.InvoiceDateList[i].ToLower() == "y")
					{
						comboBoxUseDateFormat.Items.Add("年のみ(" + dtCheck.ToString(ItiApp.InvoiceDateList[i], dtf) + ")");
					}
					else if (ItiApp.InvoiceDateList[i].ToLower() == "ee")
					{
						// When SpecialYear has exactly 3 characters, its tail from index 2 is
						// shown as is; otherwise that tail is used as a format string. Either way,
						// SpecialYear needs at least 2 characters for Substring.
						if (ItiRect.SpecialYear.Length == 3)
						{
							comboBoxUseDateFormat.Items.Add("年のみ(" + ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2) + ")");
						}
						else
						{
							comboBoxUseDateFormat.Items.Add("年のみ(" + dtCheck.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), dtf) + ")");
						}
					}
					else if (ItiApp.InvoiceDateList[i].ToLower() == "mm")
					{
						comboBoxUseDateFormat.Items.Add("月のみ(" + dtCheck.ToString(ItiApp.InvoiceDateList[i], dtf) + ")");
					}
					else if (ItiApp.InvoiceDateList[i].ToLower() == "dd")
					{
						comboBoxUseDateFormat.Items.Add("日のみ(" + dtCheck.ToString(ItiApp.InvoiceDateList[i], dtf) + ")");
					}
					else if (ItiApp.InvoiceDateList[i].ToLower() == "ddd")
					{
						comboBoxUseDateFormat.Items.Add("曜日のみ(" + dtCheck.ToString(ItiApp.InvoiceDateList[i], dtf) + ")");
					}
					else
					{
						// For composite formats the gg token is dropped, and the e tokens are
						// replaced with SpecialYear text before the whole string is formatted.
						string strUse = ItiApp.InvoiceDateList[i].Replace("gg", "");
						// Tokens are replaced longest first: "eeee", then "eee", then "ee". In the
						// opposite order, the "ee" replacement would split a "eeee" token into two
						// "ee" replacements instead of one SpecialYear.
						strUse = strUse.Replace("eeee", ItiRect.SpecialYear);
						strUse = strUse.Replace("eee", ItiRect.SpecialYearShort);

						if (ItiRect.SpecialYear.Length == 3)
							strUse = strUse.Replace("ee", ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2));
						else
							strUse = strUse.Replace("ee", dtCheck.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), dtf));

						// The substituted string is formatted once against the current time, and
						// the result is added as the preview item.
						comboBoxUseDateFormat.Items.Add(dtCheck.ToString(strUse, dtf));
					}
				}

				// The cache is reused only when both shared lists are filled; otherwise fonts are
				// enumerated again and appended to them.
				if(ItiApp.m_listFontNames.Count > 0 && ItiApp.m_listCharset.Count > 0)
				{
					// Cached path: only the names are used here, and the charset list is left as
					// it is.
					foreach (string name in ItiApp.m_listFontNames)
					{
						comboBoxFontName.Items.Add(name);
					}
				}
				else
				{
					ItiApp.WriteBJYLogFile("<< SetDefaultProperty Constructor-EnumeriateFontFamilies");
					// Returns every family in one string, which is parsed line by line below.
					string strCharset = ItiApp.GetEnumFontFamilies();
					int nEndIdx = 0;
					ItiApp.WriteBJYLogFile("<< SetDefaultProperty Constructor-Font analyzing");
					// Parses lines of the form "name:charset" separated by "\r\n"; for example,
					// "FontA:0\r\nFontB:1" yields FontA and FontB. Lines without a colon are
					// skipped.
					while (strCharset.Length > 0)
					{
						nEndIdx = strCharset.IndexOf("\r\n");
						// No separator left means this is the last line, so it runs to the end of
						// the string.
						if (nEndIdx < 0) nEndIdx = strCharset.Length;
						string strUseString = strCharset.Substring(0, nEndIdx);

						if (strUseString.Length > 0)
						{
							// Splits on the last colon, so a name containing a colon stays whole:
							// "A:B:1" gives the name "A:B" and the charset "1".
							int nIdx = strUseString.LastIndexOf(":");
							if (nIdx >= 0)
							{
								string strFontName = strUseString.Substring(0, nIdx);
								// The charset is the text after the colon; Convert.ToByte parses
								// it below.
								string strChar = strUseString.Substring(nIdx + 1);

								// nIdx is reused here as the name's position in the shared list.
								// The same position indexes m_listCharset, so the two lists must
								// always grow together.
								nIdx = ItiApp.m_listFontNames.IndexOf(strFontName);
								// -1 means the name is new to the shared list.
								if (nIdx == -1)
								{
									// The name stays in the shared list even when font creation
									// below fails, so later dialogs built from the cached lists
									// show it although this one did not.
									ItiApp.m_listFontNames.Add(strFontName);
									// Convert.ToByte throws on a charset that is not a number from
									// 0 to 255. The outer catch then ends the whole enumeration,
									// leaving the shared lists holding only the fonts read so far.
									ItiApp.m_listCharset.Add(Convert.ToByte(strChar));

									try
									{
										// A regular font and a bold, italic, underline and
										// strikeout font are both created. If either throws, the
										// name stays out of the combo.
										ItiFont callfont = ItiFont.CreateItiFont(strFontName, 8, FontStyle.Regular);
										callfont = ItiFont.CreateItiFont(strFontName, 8, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
										// The combo shows the face name of the second font object,
										// not strFontName.
										comboBoxFontName.Items.Add(callfont.lfFaceName);
									}
									catch
									{ // nothing
									}
								}
								else
								{
									// For a repeated name, the stored charset is replaced only
									// while it is 0 or 1, so the first value above 1 seen for that
									// name is kept.
									if (ItiApp.m_listCharset[nIdx] <= 1) ItiApp.m_listCharset[nIdx] = Convert.ToByte(strChar);
								}
							}
						}

						// The last line has no "\r\n" after it; for any other line, the two
						// separator characters are skipped.
						if (nEndIdx == strCharset.Length) strCharset = "";
						else strCharset = strCharset.Substring(nEndIdx + 2, strCharset.Length - (nEndIdx + 2));
					}
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.Message);
			}
			ItiApp.WriteBJYLogFile(">> SetDefaultProperty Constructor ended");

			// Sorting is switched on after all names are added, so the list shows in name order
			// whatever order enumeration returned.
			comboBoxFontName.Sorted = true;
		}

		/// <summary>
		/// Fills every tab from the registry and the document with bIsLoad set, so change events
		/// during filling do not enable Apply.
		/// </summary>
		private void SetDefaultProperty_Load(object sender, System.EventArgs e)
		{
			// Set before any control is touched, so the assignments below do not enable Apply.
			bIsLoad = true;
			// Both radios are set explicitly instead of relying on radio grouping.
			radioButtonAutoSettings.Checked = BelneTo.ItiRegistry.AutoValue.InitsettingAuto;
			radioButtonManualSettings.Checked = !BelneTo.ItiRegistry.AutoValue.InitsettingAuto;

			// Letter distance and line space accept 0 to 100; a stored value outside that range
			// throws here.
			numericUpDownLetterDistance.Value = Convert.ToDecimal(BelneTo.ItiRegistry.Default.CharDistance);
			numericUpDownLineSpace.Value = Convert.ToDecimal(BelneTo.ItiRegistry.Default.LineSpace);

			// Both align combos have four items, so the stored indices must lie between -1 and 3.
			comboBoxAlignVer.SelectedIndex = BelneTo.ItiRegistry.Default.AlignTextVertical;
			comboBoxAlignHor.SelectedIndex = BelneTo.ItiRegistry.Default.AlignTextHorizon;

			// Cleared first, then each FontStyle bit is tested on its own. A stored Bold | Italic
			// checks two boxes and leaves the other two clear.
			checkBoxFontStrike.Checked = false;
			checkBoxUnderline.Checked = false;
			checkBoxFontItalic.Checked = false;
			checkBoxFontBold.Checked = false;

			if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Strikeout) == FontStyle.Strikeout ) checkBoxFontStrike.Checked = true;
			if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Underline) == FontStyle.Underline) checkBoxUnderline.Checked = true;
			if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Italic) == FontStyle.Italic) checkBoxFontItalic.Checked = true;
			if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Bold) == FontStyle.Bold) checkBoxFontBold.Checked = true;

			checkBoxFontSizeAuto.Checked = BelneTo.ItiRegistry.Default.FontAutoSize;

			// In auto mode, UpdateControl replaces this with the grey placeholder at the end of
			// loading.
			labelFontColor.BackColor = BelneTo.ItiRegistry.Default.FontColor;
			// Shown as text, so a stored size that is not in the list still appears.
			comboBoxFontSize.Text = Convert.ToString(BelneTo.ItiRegistry.Default.FontSize);

			// Currency -1 means no currency sign. The index is assigned to comboBoxCurrencySymbol
			// below, where -1 leaves no symbol selected.
			checkBoxIsUsingCurrencySign.Checked = !(BelneTo.ItiRegistry.Default.Currency == -1);
			checkBoxSign1000.Checked = BelneTo.ItiRegistry.Default.Use1000;

			// Indices into the three rounding methods and the five decimal-place choices.
			comboBoxRoundMethod.SelectedIndex = BelneTo.ItiRegistry.Default.DecimalRound;
			comboBoxNumOfDecimalPoint.SelectedIndex = BelneTo.ItiRegistry.Default.DecimalPoint;
			comboBoxCurrencySymbol.SelectedIndex = BelneTo.ItiRegistry.Default.Currency;

			// The horizontal radio gets the negation, so exactly one direction radio ends up
			// checked.
			radioButtonFontDirectVertical.Checked = BelneTo.ItiRegistry.Default.StringVertical;
			radioButtonFontDirectNormal.Checked = !radioButtonFontDirectVertical.Checked;

			checkBoxNoBackInPrint.Checked = BelneTo.ItiRegistry.Default.NoBackInPrint;
			// The check box reads "wrap automatically", so it holds the inverse of NoWrap;
			// apply_settings inverts it back.
			checkBoxNoWrap.Checked = !BelneTo.ItiRegistry.Default.NoWrap;

			// Transparency must lie in 0 to 100.
			numericUpDownTransparency.Value = Convert.ToDecimal(BelneTo.ItiRegistry.Default.DecimalTransparent);

			chkHideZero.Checked = BelneTo.ItiRegistry.Default.HideZero;

			chkPadding.Checked = BelneTo.ItiRegistry.Default.UseCustomizedPadding;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
			// stored paddings must lie in 0..100 and the row counts below in 1..999.
			numericPaddingLeft.Value = (decimal)BelneTo.ItiRegistry.Default.PaddingLeft;
			numericPaddingRight.Value = (decimal)BelneTo.ItiRegistry.Default.PaddingRight;
			numericPaddingTop.Value = (decimal)BelneTo.ItiRegistry.Default.PaddingTop;
			numericPaddingBottom.Value = (decimal)BelneTo.ItiRegistry.Default.PaddingBottom;

			//ここから（禁則処理）
			//デフォルトの禁則処理は使用するかどうか
			checkBoxTypography.Checked = BelneTo.ItiRegistry.Default.PropTypographyUseState;
			//文字数と行数を固定
			checkBoxFixCharNum.Checked = BelneTo.ItiRegistry.Default.IsFixCharNum;
			//ここまで

			//行数なども含めた設定
			numericUpDownNumsPerRow.Value = BelneTo.ItiRegistry.Default.DefaultNumPerRows;
			numericUpDownNumsOfRows.Value = BelneTo.ItiRegistry.Default.DefaultNumOfRows;

			// checkBoxTypography1 is hidden in the designer but is still loaded here and saved by
			// apply_settings.
			checkBoxTypography1.Checked = BelneTo.ItiRegistry.Default.TypographyUseState;
			// Loaded without any validation; apply_settings stores whatever text these boxes hold.
			textBoxCantStartLine.Text = BelneTo.ItiRegistry.Default.TypographyCantStartLine;
			textBoxCantEndLine.Text = BelneTo.ItiRegistry.Default.TypographyCantEndLine;

			//フォント名がインストールされていないフォントの場合に追加するように修正
			if (comboBoxFontName.Items.IndexOf(BelneTo.ItiRegistry.Default.FontName) == -1)
				comboBoxFontName.Items.Add(BelneTo.ItiRegistry.Default.FontName);
			// comboBoxFontName is not a drop-down list, so Text accepts the name. The line above
			// also makes it an item, which apply_settings requires.
			comboBoxFontName.Text = BelneTo.ItiRegistry.Default.FontName;

			// The limit inputs follow this check box here; UpdateControl sets their state again at
			// the end of loading.
			checkBoxFontSizeAutoLimit.Checked = BelneTo.ItiRegistry.Default.DefaultFontSizeUseState;
			numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = checkBoxFontSizeAutoLimit.Checked;

			chk_AutoShowScannerDriverUI.Checked = BelneTo.ItiRegistry.Default.AutoShowCustomScannerUI;
			chk_AutoShowConfirmLabelObj.Checked = BelneTo.ItiRegistry.Default.AutoShowConfirmLabelObj;

			// Max is set before Min. The Min handler pulls Min down to Max, so setting Min first
			// while Max still holds its designer value 1 would turn any stored minimum into 1. For
			// example, stored 8..72 set Min-first loads as 1..72.
			numericUpDownLimitMax.Value = BelneTo.ItiRegistry.Default.DefaultFontSizeMax;
			numericUpDownLimitMin.Value = BelneTo.ItiRegistry.Default.DefaultFontSizeMin;

			//「構築」～「その他」タブ
			load_tabpage2();
			load_tabpage3();
			load_tabpage4();
			load_tabpage5();

			// The tab loaders leave bIsLoad false, so it is raised again before UpdateControl.
			// UpdateControl ends in UpdateApplyBtn, which then leaves Apply disabled whatever
			// change events fired while the tabs were filled.
			bIsLoad = true;

			//----------------------------------
			//コントロールを更新する
			UpdateControl();

			// From here on, change events count as user edits and enable Apply.
			bIsLoad = false;
		}

		/// <summary>
		/// Fills the "other" tab from AutoValue and from the open document.
		/// </summary>
		void load_tabpage3()
		{
			//「その他」タブ
			chk_Show_StartWindow.Checked = ItiRegistry.AutoValue.ShowStartUpDialog;
			chk_NoneShow_AutoUpdate.Checked = ItiRegistry.AutoValue.AutoUpdateNotShow;
			chkBPProcOpt.Checked = ItiRegistry.AutoValue.BPProcOptimize;
			chk_InputStringWithKeyDown.Checked = ItiRegistry.AutoValue.InputTextStatus;
			chkUseVirtualGuide.Checked = ItiRegistry.AutoValue.UseVirtualGuide;

			// Read from the open document rather than from the registry.
			rdPrintTableInShow.Checked = ItiApp.MainFrame.Document.m_bIsBookPrintMode;
			rdPrintTableInTable.Checked = !ItiApp.MainFrame.Document.m_bIsBookPrintMode;

			// Each radio pair is set from one flag and its negation, so exactly one radio of each
			// pair is checked.
			rdSelectBack.Checked = !ItiRegistry.AutoValue.TabSelectFront;
			rdSelectFront.Checked = ItiRegistry.AutoValue.TabSelectFront;

			rdCreateBack.Checked = !ItiRegistry.AutoValue.CreateObjTopOrder;
			rdCreateFront.Checked = ItiRegistry.AutoValue.CreateObjTopOrder;

			radioDefaultToLast.Checked = ItiRegistry.AutoValue.UseLastFolderAsDefault;
			// The chained assignment gives all three the opposite of UseLastFolderAsDefault, so
			// the path box and the browse button are usable only when a fixed folder is chosen.
			btnBrowseDefaultPath.Enabled = txtDefaultPath.Enabled = radioDefaultToSave.Checked = !ItiRegistry.AutoValue.UseLastFolderAsDefault;
			// Keeps the folder part including its last backslash, so "dir\file.ext" gives "dir\".
			// A path with no backslash gives an empty string, because LastIndexOf returns -1 and
			// the length becomes 0.
			txtDefaultPath.Text = ItiRegistry.AutoValue.PreviousFilePath.Substring(0, ItiRegistry.AutoValue.PreviousFilePath.LastIndexOf("\\") + 1);
		}

		/// <summary>
		/// Fills the display and alignment tab. It also writes the stored unit into the document
		/// before the user confirms anything.
		/// </summary>
		void load_tabpage2()
		{
			//「構築」タブ
			ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)ItiRegistry.AutoValue.PrintAdjustUnit;

			// Filling the unit combos raises SelectedIndexChanged; with bIsLoad set,
			// comboBoxUnit_SelectedIndexChanged returns before touching the document.
			bIsLoad = true;
			// Cleared so each load builds the lists afresh.
			comboBoxUnit.Items.Clear();
			comboBoxPUnit.Items.Clear();

			// Both combos get the same items in the same order, so an item's index and its ItiUnit
			// value coincide.
			for (int i = 0; i < ItiDocument.UNIT_TEXT_JAPAN.Length; i++)
			{
				comboBoxUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);
				comboBoxPUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);
			}
			// The document's units must be valid indices into UNIT_TEXT_JAPAN, or this assignment
			// throws.
			comboBoxUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
			comboBoxPUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumPUnit;

			checkBoxShowSize.Checked = BelneTo.ItiRegistry.Default.ShowPaperScale;

			// Lowered here, so the grid, colour and radio assignments below raise their handlers
			// as user edits. Load resets the state before it finishes.
			bIsLoad = false;

			// Grid placement is read from the document, not from the registry.
			radioButtonGridToFront.Checked = ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject;
			radioButtonGridToBack.Checked = !ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject;

			// Both unit labels show the name of the document's display unit.
			label_grid_h.Text = label_grid_v.Text = ItiDocument.UNIT_TEXT_JAPAN[(int)ItiApp.MainFrame._iti6document.m_enumUnit];

			// Grid limits are the fixed range 1..999 converted into the current unit. The stored
			// size is clamped into them before assignment, because a Value outside
			// Minimum..Maximum throws.
			PointF ptVal = ItiDocument.GetValueInCurrentUnit(ItiApp.MainFrame._iti6document.m_ptGridSize.ToPointF(), ItiApp.MainFrame.Document.BackgroundImage != null);
			// The limits are converted into the current unit. The second argument tells the
			// conversion whether the document has a background image.
			PointF ptMinHor = ItiDocument.GetValueInCurrentUnit(new PointF(1,1), ItiApp.MainFrame.Document.BackgroundImage != null);
			PointF ptMaxHor = ItiDocument.GetValueInCurrentUnit(new PointF(999,999), ItiApp.MainFrame.Document.BackgroundImage != null);
			// Pixel-valued copy of the grid size. Unit switches convert from it rather than from
			// the two-decimal value shown on screen.
			ptTempGridSize = ItiApp.MainFrame._iti6document.m_ptGridSize.ToPointF();


			// The limits are set before Value, so the clamped value below is checked against the
			// new range.
			num_grid_h.Minimum = Convert.ToDecimal(ptMinHor.X);
			num_grid_v.Minimum = Convert.ToDecimal(ptMinHor.Y);
			num_grid_h.Maximum = Convert.ToDecimal(ptMaxHor.X);
			num_grid_v.Maximum = Convert.ToDecimal(ptMaxHor.Y);

			// Clamps into range. For example, a converted value below ptMinHor.X is raised to
			// ptMinHor.X.
			num_grid_h.Value = Convert.ToDecimal(ptVal.X < ptMinHor.X ? ptMinHor.X : ptVal.X > ptMaxHor.X ? ptMaxHor.X : ptVal.X);
			num_grid_v.Value = Convert.ToDecimal(ptVal.Y < ptMinHor.Y ? ptMinHor.Y : ptVal.Y > ptMaxHor.Y ? ptMaxHor.Y : ptVal.Y);
			lalSelectColor.BackColor = ItiApp.MainFrame._iti6document.m_colorGrid;

			// The stored integers are cast to the enums without any check.
			ItiAlignLocatin enumAlign = (ItiAlignLocatin)ItiRegistry.AutoValue.AlignLocation;
			ItiEqualSize enumEqual = (ItiEqualSize)ItiRegistry.AutoValue.EqualSize;

			// Each radio gets the result of its comparison, so a stored value that matches none of
			// them leaves the whole group unchecked.
			radioAlignFirst.Checked = enumAlign == ItiAlignLocatin.First;
			radioAlignLast.Checked = enumAlign == ItiAlignLocatin.Last;
			radioAlignMost.Checked = enumAlign == ItiAlignLocatin.Most;

			radioEqualFirst.Checked = enumEqual == ItiEqualSize.First;
			radioEqualLast.Checked = enumEqual == ItiEqualSize.Last;
			// Raised again so the two check boxes below do not run their handlers.
			bIsLoad = true;

			// Set while bIsLoad is true, so the CheckedChanged handlers return early and the radio
			// enable states are set by hand below.
			chk_show_location_ref.Checked = ItiRegistry.AutoValue.ItiShowAlignHandle;
			chk_show_size_ref.Checked = ItiRegistry.AutoValue.ItiShowSizeHandle;

			// Chained assignment: all three alignment radios follow chk_show_location_ref.
			radioAlignLast.Enabled =
				radioAlignFirst.Enabled =
				radioAlignMost.Enabled = chk_show_location_ref.Checked;

			radioEqualLast.Enabled =
				radioEqualFirst.Enabled = chk_show_size_ref.Checked;

			bIsLoad = false;
		}


		/// <summary>
		/// Fills the invoice tab with bIsLoad set.
		/// </summary>
		void load_tabpage5()
		{
			//「データ保持」タブ
			bIsLoad = true;

			// Values over 100 characters are cut to 99; a 150-character value loads as 99.
			// apply_settings refuses anything over 100.
			txtName.Text = BelneTo.ItiRegistry.Default.InvoiceName.Length <= 100 ? BelneTo.ItiRegistry.Default.InvoiceName : BelneTo.ItiRegistry.Default.InvoiceName.Substring(0,99);
			txtNumber.Text = BelneTo.ItiRegistry.Default.InvoiceNumber.Length <= 100 ? BelneTo.ItiRegistry.Default.InvoiceNumber : BelneTo.ItiRegistry.Default.InvoiceNumber.Substring(0, 99);

			txtOther1.Text = BelneTo.ItiRegistry.Default.InvoiceOther1.Length <= 100 ? BelneTo.ItiRegistry.Default.InvoiceOther1 : BelneTo.ItiRegistry.Default.InvoiceOther1.Substring(0, 99);
			txtOther2.Text = BelneTo.ItiRegistry.Default.InvoiceOther2.Length <= 100 ? BelneTo.ItiRegistry.Default.InvoiceOther2 : BelneTo.ItiRegistry.Default.InvoiceOther2.Substring(0, 99);
			txtOther3.Text = BelneTo.ItiRegistry.Default.InvoiceOther3.Length <= 100 ? BelneTo.ItiRegistry.Default.InvoiceOther3 : BelneTo.ItiRegistry.Default.InvoiceOther3.Substring(0, 99);

			// Must be -1 or below the number of items the constructor built.
			comboBoxUseDateFormat.SelectedIndex = BelneTo.ItiRegistry.Default.InvoiceDateFormat;

			bIsLoad = false;
		}

		/// <summary>
		/// Sets the attribute tab's enable states from the mode radios and the check boxes, then
		/// refreshes Apply.
		/// </summary>
		private void UpdateControl()
		{
			if(radioButtonAutoSettings.Checked)
			{
				// Only direct children of tabPage1 are visited. Disabling groupBox1 disables
				// everything inside it, while the two mode radios stay usable so the user can
				// switch back.
				foreach(Control obj in tabPage1.Controls)
					if(	obj.Name != "radioButtonAutoSettings" && 
						obj.Name != "radioButtonManualSettings" &&
						obj.Name != "buttonSet" &&
						obj.Name != "buttonCancel") obj.Enabled = false;
				// Grey placeholder while the controls are disabled; apply_settings recognises it
				// and keeps the stored FontColor.
				labelFontColor.BackColor = Color.FromKnownColor(KnownColor.Control);
			}
			else
			{
				// Manual mode re-enables every direct child of tabPage1, then narrows specific
				// controls below.
				foreach(Control obj in tabPage1.Controls)
					if(	obj.Name != "radioButtonAutoSettings" && 
						obj.Name != "radioButtonManualSettings") obj.Enabled = true;

				// Replaces the grey placeholder with the stored colour.
				labelFontColor.BackColor = BelneTo.ItiRegistry.Default.FontColor;

				// Automatic sizing disables the typed size and the wrap box; the limit box keeps
				// the enabled state the loop above gave it.
				if(this.checkBoxFontSizeAuto.Checked) 
				{
					checkBoxNoWrap.Enabled = false;
					comboBoxFontSize.Enabled = false;
				}
				else
				{
					checkBoxNoWrap.Enabled = true;
					comboBoxFontSize.Enabled = true;
					// Unchecking and disabling the limit box here makes the limit inputs below end
					// up disabled.
					checkBoxFontSizeAutoLimit.Checked = false;
					checkBoxFontSizeAutoLimit.Enabled = false;
				}
				// Chained assignment: both labels and both limit inputs follow the limit check
				// box.
				label23.Enabled = label24.Enabled 
					= numericUpDownLimitMin.Enabled
					= numericUpDownLimitMax.Enabled
					= checkBoxFontSizeAutoLimit.Checked;
				
				labelPaddingLeft.Enabled = labelPaddingRight.Enabled = labelPaddingTop.Enabled = labelPaddingDown.Enabled
					= numericPaddingLeft.Enabled = numericPaddingRight.Enabled = numericPaddingTop.Enabled = numericPaddingBottom.Enabled
					= chkPadding.Checked;

				// The row-count inputs and their labels follow the fixed-count check box.
				lblRow.Enabled = labelOfRows.Enabled = numericUpDownNumsOfRows.Enabled 
					= labelPerRow.Enabled = numericUpDownNumsPerRow.Enabled 
					= checkBoxFixCharNum.Checked;

				// Index 3 is the last item, 均等割り付け, which disables letter distance.
				if(comboBoxAlignHor.SelectedIndex == 3) 
					numericUpDownLetterDistance.Enabled = false;
				else
					numericUpDownLetterDistance.Enabled = true;

				// The symbol choice is usable only while the currency sign box is checked.
				comboBoxCurrencySymbol.Enabled = checkBoxIsUsingCurrencySign.Checked;
			}
			UpdateApplyBtn();

		}

		/// <summary>
		/// Any change event outside loading enables Apply; while bIsLoad is set, Apply stays
		/// disabled.
		/// </summary>
		void UpdateApplyBtn()
		{
			if (bIsLoad)
				btn_apply.Enabled = false;
			else
				btn_apply.Enabled = true;
		}

		/// <summary>
		/// Validates each tab's values and writes them to the registry and the main document, then
		/// repaints the main frame. Returns false without closing when a check fails.
		/// </summary>
		bool apply_settings()
		{
			// Checked before anything is written, so these two failures leave the stored settings
			// untouched.
			if (checkBoxFontSizeAutoLimit.Checked && numericUpDownLimitMin.Value > numericUpDownLimitMax.Value)
			{
				MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
				return false;
			}
			//「その他」タブの確認
			if (radioDefaultToSave.Checked && !System.IO.Directory.Exists(txtDefaultPath.Text))
			{
				MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
				return false;
			}

			// 自動保存タブ
			BelneTo.ItiRegistry.Default.ShowPaperScale = checkBoxShowSize.Checked;

			ItiRegistry.Default.CreateObjTopOrder = rdCreateFront.Checked;
			ItiRegistry.Default.UseLastFolderAsDefault = radioDefaultToLast.Checked;
			// The path is stored only when a fixed folder is chosen; otherwise PreviousFilePath
			// keeps its value.
			if(!ItiRegistry.Default.UseLastFolderAsDefault)
			{
				// Text cannot be empty here, because an empty path fails the Directory.Exists
				// check above and returns, so Last() has a character to read. The trailing
				// backslash keeps PreviousFilePath in the folder-with-separator form that
				// load_tabpage3 produces.
				if (txtDefaultPath.Text.Last() != '\\') txtDefaultPath.Text += "\\";
				// Stored in AutoValue, the same place load_tabpage3 reads it from.
				ItiRegistry.AutoValue.PreviousFilePath = txtDefaultPath.Text;
			}
			// Auto-save values are written here. The timer itself was already switched by the
			// check box and interval handlers.
			BelneTo.ItiRegistry.Default.AutoSave = checkAutoSave.Checked;
			BelneTo.ItiRegistry.Default.AutoSaveTime = Convert.ToInt32(numericUpDownAutoSaveTime.Value);
			BelneTo.ItiRegistry.Default.AutoSaveClean = checkAutosaveClean.Checked;
			BelneTo.ItiRegistry.Default.AutoSaveCleanTime = Convert.ToInt32(numericUpDownAutoSaveCleanTime.Value);
			BelneTo.ItiRegistry.Default.AutoSavePath = textAutoSavePath.Text;
			BelneTo.ItiRegistry.Default.SaveNoReplace = checkSaveNoReplace.Checked;

			// The mode is stored before the ItiRect search below reads it back.
			ItiRegistry.AutoValue.InitsettingAuto = radioButtonAutoSettings.Checked;
			// In auto mode the values below come from the last ItiRect found in the document's
			// object list rather than from the controls. With no ItiRect in the document, the
			// controls are used even in auto mode.
			bool bIsPrpRect = ItiRegistry.AutoValue.InitsettingAuto;
			ItiRect prpRect = null;
			// Scans the whole list, so the last ItiRect found is the one used.
			foreach(ItiDrawObject obj1 in ItiApp.MainFrame.Document.m_listObjects)
			{
				if(obj1 is ItiRect) prpRect = (ItiRect)obj1;
			}
			if (prpRect == null) bIsPrpRect = false;

			// 字送り（スライダー）
			BelneTo.ItiRegistry.Default.CharDistance = bIsPrpRect ? (prpRect).CharDistance : Convert.ToInt32(numericUpDownLetterDistance.Value);
			//行送り（スライダー）
			BelneTo.ItiRegistry.Default.LineSpace = bIsPrpRect ? (prpRect).LineSpace : Convert.ToInt32(numericUpDownLineSpace.Value);
			//配置（縦）
			BelneTo.ItiRegistry.Default.AlignTextVertical = bIsPrpRect ? (int)(prpRect).AlignTextVertical : comboBoxAlignVer.SelectedIndex;
			//配置（横）
			BelneTo.ItiRegistry.Default.AlignTextHorizon = bIsPrpRect ? (int)(prpRect).AlignTextHorizon : comboBoxAlignHor.SelectedIndex;
			//文字修飾
			FontStyle style= FontStyle.Regular;
			// style starts as Regular, so each line either adds its flag or leaves it out.
			// Checking Bold and Underline gives Underline | Bold.
			style = checkBoxFontStrike.Checked ? style |= FontStyle.Strikeout : style &= ~FontStyle.Strikeout;
			style = checkBoxUnderline.Checked ? style |= FontStyle.Underline : style &= ~FontStyle.Underline;
			style = checkBoxFontItalic.Checked ? style |= FontStyle.Italic : style &= ~FontStyle.Italic;
			style = checkBoxFontBold.Checked ? style |= FontStyle.Bold : style &= ~FontStyle.Bold;
			//フォントサイズ
			BelneTo.ItiRegistry.Default.FontAutoSize = bIsPrpRect ? (prpRect).FontAutoSize : checkBoxFontSizeAuto.Checked;
			//フォント色
			Color tmp2 = bIsPrpRect ? (prpRect).fontColor : labelFontColor.BackColor;
			// Skips the known Control colour that UpdateControl paints into labelFontColor in auto
			// mode, so that grey placeholder is not stored as the font colour.
			if(tmp2 != Color.FromKnownColor( KnownColor.Control )) 
				BelneTo.ItiRegistry.Default.FontColor = tmp2;

			//フォント名
			string strTmp = comboBoxFontName.Text;
			// From here on, a failing check returns false with every value written above already
			// stored in the registry and the document.
			if(!comboBoxFontName.Items.Contains(strTmp))
			{
				MessageBox.Show(Properties.Resources.InvalidFontName, Application.ProductName);
				return false;
			}
			//文字の大きさをドキュメントの単位から、ポイントに変換

			float size = 0;
			// Fractional sizes are floored, so "12.7" becomes 12, and the box is updated to show
			// the result.
			double testVal = Math.Floor(Convert.ToSingle(comboBoxFontSize.Text));
			comboBoxFontSize.Text = Convert.ToString(testVal);
			// The floored text is parsed again; if this parse fails, control skips to the message
			// at the end of the method.
			if (float.TryParse(comboBoxFontSize.Text, out size))
			{//文字は1ポイント以上が表示できないので、
					// Valid range is 1 to 999 inclusive, the same as in
					// comboBoxFontSize_LostFocus.
					if (size < 1 || size >= 1000)
					{
						MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
						// Resets the box to 1 when there is no ItiRect. Otherwise it uses the
						// rect's size, or 1000 when that size is below 1.
						comboBoxFontSize.Text = (prpRect == null) ? 1f.ToString() : (prpRect.fontSize < 1f ? 1000f.ToString() : prpRect.fontSize.ToString() );
						return false;
					}

					// From here each value comes from the ItiRect in auto mode and from the
					// controls otherwise.
					BelneTo.ItiRegistry.Default.FontStyle = bIsPrpRect ? (prpRect).fontStyle : style;
					BelneTo.ItiRegistry.Default.FontName = bIsPrpRect ? (prpRect).fontName : strTmp;
					BelneTo.ItiRegistry.Default.FontSize = bIsPrpRect ? (prpRect).fontSize : size;
					// Manual mode writes -1 when no currency sign is wanted, which matches how
					// Load reads it back.
					BelneTo.ItiRegistry.Default.Currency = bIsPrpRect ? (int)(prpRect).m_enumCurrencyIdx : ( checkBoxIsUsingCurrencySign.Checked ? comboBoxCurrencySymbol.SelectedIndex : -1 );
					BelneTo.ItiRegistry.Default.Use1000 = bIsPrpRect ? (prpRect).m_bUseComma : checkBoxSign1000.Checked;
					BelneTo.ItiRegistry.Default.DecimalRound = bIsPrpRect ? (int)(prpRect).m_enumRound : comboBoxRoundMethod.SelectedIndex;
					BelneTo.ItiRegistry.Default.DecimalPoint = bIsPrpRect ? (int)(prpRect).m_enumNumPoint : comboBoxNumOfDecimalPoint.SelectedIndex;
					BelneTo.ItiRegistry.Default.StringVertical = bIsPrpRect ? (prpRect).Vertical : radioButtonFontDirectVertical.Checked;
					BelneTo.ItiRegistry.Default.NoBackInPrint = bIsPrpRect ?  (prpRect).m_bNoBackInPrint : checkBoxNoBackInPrint.Checked;
					BelneTo.ItiRegistry.Default.NoWrap = bIsPrpRect ?  (prpRect).NoWrap : !checkBoxNoWrap.Checked;
					BelneTo.ItiRegistry.Default.DecimalTransparent = bIsPrpRect ? (prpRect).m_nTransparent :  Convert.ToInt32( numericUpDownTransparency.Value);

					BelneTo.ItiRegistry.Default.HideZero = bIsPrpRect ? (prpRect).m_bHideZero : chkHideZero.Checked;

					//単位と数値の表示調整に関する設定情報を退避
					BelneTo.ItiRegistry.AutoValue.PrintAdjustUnit = comboBoxUnit.SelectedIndex;
					bool bReflesh = ((int)ItiApp.MainFrame._iti6document.m_enumUnit != BelneTo.ItiRegistry.AutoValue.PrintAdjustUnit);
					// The document unit is switched to the chosen one before the grid size is
					// converted below. GetValueInPixel takes no unit and converts from the
					// document's current unit, so moving the grid block above this line would
					// convert with the old unit.
					ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)BelneTo.ItiRegistry.AutoValue.PrintAdjustUnit;
					// The print unit index is stored and applied to the document in the same way
					// as the display unit.
					BelneTo.ItiRegistry.AutoValue.PrintAdjustPUnit = comboBoxPUnit.SelectedIndex;
					bReflesh = ((int)ItiApp.MainFrame._iti6document.m_enumPUnit != BelneTo.ItiRegistry.AutoValue.PrintAdjustPUnit);
					ItiApp.MainFrame._iti6document.m_enumPUnit = (ItiUnit)BelneTo.ItiRegistry.AutoValue.PrintAdjustPUnit;

					//スキャンに関する設定
					ItiRegistry.Default.AutoShowCustomScannerUI = chk_AutoShowScannerDriverUI.Checked;
					ItiRegistry.Default.AutoShowConfirmLabelObj = chk_AutoShowConfirmLabelObj.Checked;

					//「構築」タブの事項
					ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject = radioButtonGridToFront.Checked;
					// The numeric values are converted back to pixels using the document unit set
					// above.
					PointF ptTmp = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle( num_grid_h.Value), Convert.ToSingle( num_grid_v.Value )));
					ItiApp.MainFrame._iti6document.m_ptGridSize = new SizeF(ptTmp.X, ptTmp.Y);
					ItiApp.MainFrame._iti6document.m_colorGrid = lalSelectColor.BackColor;

					// Defaults to First, and the checks below override it. A checked
					// radioAlignFirst and no checked radio both store First.
					ItiAlignLocatin enumAlign = ItiAlignLocatin.First;
					ItiEqualSize enumEqual = ItiEqualSize.First;
					if (radioAlignLast.Checked) enumAlign = ItiAlignLocatin.Last;
					if (radioAlignMost.Checked) enumAlign = ItiAlignLocatin.Most;
					if (radioEqualLast.Checked) enumEqual = ItiEqualSize.Last;

					//位置整列・サイズ整列で整列する際に基準となるオブジェクトの設定
					ItiRegistry.AutoValue.AlignLocation = (int)enumAlign;
					ItiRegistry.AutoValue.EqualSize = (int)enumEqual;

					//位置整列・サイズ整列で整列する際に前面に最後もしくは最初に選択したオブジェクトを表示する機能の設定
					ItiRegistry.AutoValue.ItiShowAlignHandle = chk_show_location_ref.Checked;
					ItiRegistry.AutoValue.ItiShowSizeHandle = chk_show_size_ref.Checked;

					//「その他」タブの内容
					//起動時のスタートウィンドウ表示の設定
					ItiRegistry.AutoValue.ShowStartUpDialog = chk_Show_StartWindow.Checked;

					//自動更新を行わないように設定
					ItiRegistry.AutoValue.AutoUpdateNotShow = chk_NoneShow_AutoUpdate.Checked;

					//マルチスレッドによるビットマップの最適化処理の実行のオン・オフの状態の設定

					bool bIsChange = false ;
					// Compared before the new value is stored, so the background is rebuilt only
					// when the setting actually changed.
					if( ItiRegistry.AutoValue.BPProcOptimize != chkBPProcOpt.Checked) bIsChange = true;

					//設定
					ItiRegistry.AutoValue.BPProcOptimize = chkBPProcOpt.Checked;

					//文字入力状態の移行状態を設定
					ItiRegistry.AutoValue.InputTextStatus = chk_InputStringWithKeyDown.Checked ;

					//表示されている現在のオブジェクトに対して印刷を行う状態の設定
					ItiRegistry.AutoValue.TabSelectFront = rdSelectFront.Checked;
					ItiRegistry.AutoValue.UseVirtualGuide = chkUseVirtualGuide.Checked;

					// Written to the document, not the registry, matching where load_tabpage3
					// reads it.
					ItiApp.MainFrame.Document.m_bIsBookPrintMode = rdPrintTableInShow.Checked;

					// Runs only when the comparison before the store found a change.
					if (bIsChange)
					{
						ItiApp.MainFrame._iti6document.ResetBackground();

					}

					//テキスト要素の禁則処理に関する設定
					//禁則処理を使用するか
					ItiRegistry.Default.UseCustomizedPadding = chkPadding.Checked;
					ItiRegistry.Default.PaddingLeft = (float)numericPaddingLeft.Value;
					ItiRegistry.Default.PaddingRight = (float)numericPaddingRight.Value;
					ItiRegistry.Default.PaddingTop = (float)numericPaddingTop.Value;
					ItiRegistry.Default.PaddingBottom = (float)numericPaddingBottom.Value;

					ItiRegistry.Default.PropTypographyUseState = checkBoxTypography.Checked;
					//文字数と行数を固定
					ItiRegistry.Default.IsFixCharNum = checkBoxFixCharNum.Checked;

					//行数なども含めた設定
					ItiRegistry.Default.DefaultNumPerRows = (int)numericUpDownNumsPerRow.Value;
					// Cast from decimal; these inputs allow no decimals, so nothing is lost.
					ItiRegistry.Default.DefaultNumOfRows = (int)numericUpDownNumsOfRows.Value;

					//フォントのサイズ設定をする
					ItiRegistry.Default.DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
					// Stored even when the limit box is unchecked; only the use-state flag below
					// says whether the limits apply.
					ItiRegistry.Default.DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
					ItiRegistry.Default.DefaultFontSizeUseState = checkBoxFontSizeAutoLimit.Checked;

					// The hidden checkBoxTypography1 and both character lists go to AutoValue, not
					// to Default.
					ItiRegistry.AutoValue.TypographyUseState = checkBoxTypography1.Checked;
					ItiRegistry.AutoValue.TypographyCantStartLine = textBoxCantStartLine.Text;
					ItiRegistry.AutoValue.TypographyCantEndLine = textBoxCantEndLine.Text;

					// A field over 100 characters stops the apply at that field, with focus on it;
					// fields checked before it are already stored.
					if (txtName.Text.Length > 100)
					{
						MessageBox.Show("各項目は１００文字までです。", Application.ProductName, MessageBoxButtons.OK);
						txtName.Focus();
						return false;
					}
					ItiRegistry.Default.InvoiceName = txtName.Text;

					if (txtNumber.Text.Length > 100)
					{
						MessageBox.Show("各項目は１００文字までです。", Application.ProductName, MessageBoxButtons.OK);
						txtNumber.Focus();
						return false;
					}
					ItiRegistry.Default.InvoiceNumber = txtNumber.Text;

					if (txtOther1.Text.Length > 100)
					{
						MessageBox.Show("各項目は１００文字までです。", Application.ProductName, MessageBoxButtons.OK);
						txtOther1.Focus();
						return false;
					}
					ItiRegistry.Default.InvoiceOther1 = txtOther1.Text;

					if (txtOther2.Text.Length > 100)
					{
						MessageBox.Show("各項目は１００文字までです。", Application.ProductName, MessageBoxButtons.OK);
						txtOther2.Focus();
						return false;
					}
					ItiRegistry.Default.InvoiceOther2 = txtOther2.Text;

					if (txtOther3.Text.Length > 100)
					{
						MessageBox.Show("各項目は１００文字までです。", Application.ProductName, MessageBoxButtons.OK);
						txtOther3.Focus();
					return false;
					}
					ItiRegistry.Default.InvoiceOther3 = txtOther3.Text;

					// Can be -1 when no format is selected.
					ItiRegistry.Default.InvoiceDateFormat = comboBoxUseDateFormat.SelectedIndex;

					// Marks the document modified only when the main frame has a background image.
					if (ItiApp.MainFrame.BackgroundImage != null) ItiApp.MainFrame._iti6document.IsModified = true;
					if (bReflesh)
					{
						ItiApp.MainFrame.HorizontalRuler.Invalidate();
						ItiApp.MainFrame.VerticalRuler.Invalidate();
					}
					// The workspace, tool strip and status bar are refreshed on every successful
					// apply.
					ItiApp.MainFrame.Workspace.Invalidate();
					ItiApp.MainFrame.UpdateToolStrip();
					ItiApp.MainFrame.UpdateStatusBar();
					return true;
			}
			// Reached only when the floored font-size text fails to parse.
			MessageBox.Show(Properties.Resources.InvalidFontSize, Application.ProductName);
			return false;
		}


		/// <summary>
		/// Opens a colour picker seeded with the current swatch and the main frame's custom
		/// colours.
		/// </summary>
		private void labelFontColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.Color = this.labelFontColor.BackColor;
			dlg.CustomColors = ItiApp.MainFrame.userCustomColors;
			if(dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK) 
			{
				labelFontColor.BackColor = dlg.Color;
				// Apply is enabled only when a colour was actually picked.
				UpdateApplyBtn();
			}
			// Custom colours are copied back even after Cancel, so edits made to them persist.
			ItiApp.MainFrame.userCustomColors = dlg.CustomColors;
		}



		private void num_grid_h_GotFocus(object sender, System.EventArgs e)
		{
			// Shared by both grid boxes; whichever one gains focus records both current values.
			prevGridVal = new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value));
		}





		// （新規）オブジェクト整列設定
		private void chk_show_location_ref_CheckedChanged(object sender, System.EventArgs e)
		{
			// During loading, load_tabpage2 sets these enable states by hand instead.
			if(bIsLoad) return;
			this.radioAlignLast.Enabled =
				this.radioAlignFirst.Enabled =
				this.radioAlignMost.Enabled = chk_show_location_ref.Checked;
			UpdateApplyBtn();
		}

		private void chk_show_size_ref_CheckedChanged(object sender, System.EventArgs e)
		{
			if(bIsLoad) return;

			this.radioEqualLast.Enabled =
				this.radioEqualFirst.Enabled = chk_show_size_ref.Checked;
			UpdateApplyBtn();
		}


		private void chkUseVirtualGuide_CheckedChanged(object sender, System.EventArgs e)
		{
			if (bIsLoad) return;
			UpdateApplyBtn();
		}


		private void checkBoxFontSizeAuto_CheckedChanged_1(object sender, System.EventArgs e)
		{
			// This handler is shared by many check boxes and radio buttons. Only
			// checkBoxFontSizeAuto changes enable states; the others just refresh Apply.
			if (sender is CheckBox && ((CheckBox)sender).Name == "checkBoxFontSizeAuto")
			{
				// During loading, the font-size-auto box returns without touching Apply; the other
				// senders still reach UpdateApplyBtn.
				if (bIsLoad) return;
				if (this.checkBoxFontSizeAuto.Checked)
				{
					checkBoxNoWrap.Enabled = false;
					comboBoxFontSize.Enabled = false;
					// Turning automatic sizing on makes the limit box usable again.
					checkBoxFontSizeAutoLimit.Enabled = true;
				}
				else
				{
					checkBoxNoWrap.Enabled = true;
					comboBoxFontSize.Enabled = true;
					// Turning automatic sizing off clears the limit box, which raises that box's
					// own CheckedChanged event.
					checkBoxFontSizeAutoLimit.Checked = false;
					checkBoxFontSizeAutoLimit.Enabled = false;
				}
			}
			UpdateApplyBtn();
		}



		/// <summary>
		/// Closes only when apply_settings succeeds; on failure the dialog stays open for
		/// correction.
		/// </summary>
		private void btn_ok_Click(object sender, EventArgs e)
		{
			// A false result leaves the form open with no DialogResult set.
			if (apply_settings())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}


		private void comboBoxFontSize_GotFocus(object sender, EventArgs e)
		{
			try
			{
				// Text that does not parse records 1 as the fallback size.
				fPrevFontSize = Convert.ToSingle(comboBoxFontSize.Text);
			}
			catch(Exception)
			{
				fPrevFontSize = 1.0f;
			}
		}

		private void comboBoxFontSize_LostFocus(object sender, EventArgs e)
		{
			// Also keeps this handler from running while Load fills the box.
			if (bIsLoad) return;

			// Raised while validating so that re-entry returns at the check above; showing a
			// MessageBox moves focus and can raise LostFocus again.
			bIsLoad = true;
			float fCurFontSize = 1.0f;

			try
			{
				// Convert.ToSingle throws on text that is not a number, which sends control to the
				// catch below.
				fCurFontSize = Convert.ToSingle(comboBoxFontSize.Text);
				if (fCurFontSize < 1 || fCurFontSize >= 1000)
				{
					MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
					// Out-of-range sizes are clamped: 0.5 becomes 1 and 1500 becomes 999. Text
					// that does not parse falls back to the size recorded in GotFocus.
					fCurFontSize = fCurFontSize < 1 ? 1 : 999;
				}

				//検証の結果OKなので、現在の値を保存しておきます
				fPrevFontSize = fCurFontSize;
			}
			catch(Exception)
			{
				MessageBox.Show(Properties.Resources.InvalidFontSize, Application.ProductName);
				fCurFontSize = fPrevFontSize;
			}
			// fPrevFontSize holds the clamped value on success and the value recorded on focus on
			// failure, so the box ends on one of those.
			comboBoxFontSize.Text = Convert.ToString(fPrevFontSize);

			// This handler does not call UpdateApplyBtn; Apply follows the combo's value-changed
			// handler instead.
			bIsLoad = false;
		}


		/// <summary>
		/// This handler is shared by several combo boxes. Apply is enabled only when the text
		/// differs from the value captured on Click.
		/// </summary>
		private void comboBoxAlignHor_SelectedValueChanged(object sender, EventArgs e)
		{
			// Index 3, 均等割り付け, disables letter distance here and line space in the vertical combo.
			if(comboBoxAlignHor.SelectedIndex == 3) 
				numericUpDownLetterDistance.Enabled = false;
			else
				numericUpDownLetterDistance.Enabled = true;

			// strPrevValue is shared by all combo boxes and set on Click, so Apply is enabled only
			// when the text differs from the one recorded at the last click. Before any click it
			// is empty, so any change counts.
			if( sender is ComboBox && this.strPrevValue != ((ComboBox)sender).Text ) UpdateApplyBtn();
		}


		/// <summary>
		/// Click handler shared by several combos. It records the text before the user picks, for
		/// comparison in comboBoxAlignHor_SelectedValueChanged.
		/// </summary>
		private void comboBoxNumOfDecimalPoint_Click(object sender, EventArgs e)
		{
			// Senders that are not combo boxes are ignored, so strPrevValue keeps its last value.
			if (sender is ComboBox)
			{
				strPrevValue = ((ComboBox)sender).Text;
			}
		}

		// 属性変更時の動作
		private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while load_tabpage2 fills the unit lists.
			if (bIsLoad) return;

			//一時的に単位を切り替え
			ItiUnit tmpUnit = ItiApp.MainFrame._iti6document.m_enumUnit;
			// Same temporary unit swap as num_grid_h_KeyDown, so limits and value are computed in
			// the newly selected unit without changing the document.
			ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;

			//ドキュメント全体での1目盛のサイズのプロパティ値を単位変換時の値を出力
			PointF ptValThis = ItiDocument.GetValueInCurrentUnit(this.ptTempGridSize, ItiApp.MainFrame.Document.BackgroundImage != null);
			// The limits use the same fixed 1 to 999 range as load_tabpage2, converted into the
			// newly chosen unit.
			PointF ptMinHor = ItiDocument.GetValueInCurrentUnit(new PointF(1, 1), ItiApp.MainFrame.Document.BackgroundImage != null);
			PointF ptMaxHor = ItiDocument.GetValueInCurrentUnit(new PointF(999, 999), ItiApp.MainFrame.Document.BackgroundImage != null);

			// Restored before any control is touched, so the document unit changes only in
			// apply_settings.
			ItiApp.MainFrame._iti6document.m_enumUnit = tmpUnit;

			// The new limits are set before the value, as in load_tabpage2, so the clamped value
			// fits them.
			num_grid_h.Minimum = Convert.ToDecimal(ptMinHor.X);
			num_grid_v.Minimum = Convert.ToDecimal(ptMinHor.Y);
			num_grid_h.Maximum = Convert.ToDecimal(ptMaxHor.X);
			num_grid_v.Maximum = Convert.ToDecimal(ptMaxHor.Y);

			num_grid_h.Value = Convert.ToDecimal(ptValThis.X < ptMinHor.X ? ptMinHor.X : ptValThis.X > ptMaxHor.X ? ptMaxHor.X : ptValThis.X);
			num_grid_v.Value = Convert.ToDecimal(ptValThis.Y < ptMinHor.Y ? ptMinHor.Y : ptValThis.Y > ptMaxHor.Y ? ptMaxHor.Y : ptValThis.Y);

			// The labels follow the combo rather than the document until the settings are applied.
			label_grid_h.Text = label_grid_v.Text = ItiDocument.UNIT_TEXT_JAPAN[(int)comboBoxUnit.SelectedIndex];
			UpdateApplyBtn();
		}


		private void comboBoxUseDateFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returning here during loading keeps the fill in load_tabpage5 from rewriting the
			// stored index.
			if (bIsLoad) return;

			// Stored in the registry at once, without waiting for OK or Apply.
			BelneTo.ItiRegistry.Default.InvoiceDateFormat = comboBoxUseDateFormat.SelectedIndex;

			UpdateApplyBtn();
		}



		private void checkBoxShowSize_CheckedChanged(object sender, EventArgs e)
		{
			// No bIsLoad check is needed here, because UpdateApplyBtn reads the flag itself and
			// keeps Apply off during loading.
			UpdateApplyBtn();
		}


		/// <summary>
		/// This keeps LimitMax ≥ LimitMin by raising LimitMax when it falls below.
		/// </summary>
		private void numericUpDownLimitMax_ValueChanged(object sender, EventArgs e)
		{
			// Keeps Max at or above Min by pulling Max up. It is also wired to
			// numericUpDownNumsOfRows.
			if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value) numericUpDownLimitMax.Value = numericUpDownLimitMin.Value;

			// When Value is reset above, this handler runs once more, finds Max equal to Min, and
			// only refreshes Apply.
			UpdateApplyBtn();
		}

		private void rdCreateFront_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}
		private void rdCreateBack_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}
		/// <summary>
		/// Restores both character lists from the AutoValue defaults; the text boxes' own handlers
		/// also refresh Apply.
		/// </summary>
		private void buttonDefaultTypography_Click(object sender, EventArgs e)
		{
			textBoxCantStartLine.Text = ItiRegistry.AutoValue.TypographyDefaultCantStartLine;
			textBoxCantEndLine.Text = ItiRegistry.AutoValue.TypographyDefaultCantEndLine;
			UpdateApplyBtn();
		}


		private void textBoxCantStartLine_TextChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		private void textBoxCantEndLine_TextChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		/// <summary>
		/// Shared by all five invoice text boxes; length limits are checked only in apply_settings.
		/// </summary>
		private void Invoice_TextChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		private void radioDefaultToSave_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
			// Both radios share this logic and read only radioDefaultToLast, so whichever fires,
			// the path controls follow it.
			if (radioDefaultToLast.Checked) btnBrowseDefaultPath.Enabled = txtDefaultPath.Enabled = false;
			else btnBrowseDefaultPath.Enabled = txtDefaultPath.Enabled = true;
		}




		private void txtDefaultPath_TextChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		/// <summary>
		/// Repeats the padding part of UpdateControl, so toggling takes effect without a full
		/// refresh.
		/// </summary>
		private void chkPadding_CheckedChanged(object sender, EventArgs e)
		{
			labelPaddingLeft.Enabled = labelPaddingRight.Enabled = labelPaddingTop.Enabled = labelPaddingDown.Enabled
				= numericPaddingLeft.Enabled = numericPaddingRight.Enabled = numericPaddingTop.Enabled = numericPaddingBottom.Enabled
				= chkPadding.Checked;
			UpdateApplyBtn();
		}

		private void checkAutoSave_CheckedChanged(object sender, EventArgs e)
		{
			// Switches the running timer at once, before OK or Apply, and also whenever
			// load_tabpage4 changes the check state.
			MainFrame.autoSaveTimer.Enabled =checkAutoSave.Checked;
			    UpdateApplyBtn();
		}

		private void CheckAutosaveClean_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		private void checkAutoSaveReplace_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		private void numericUpDownAutoSaveTime_ValueChanged(object sender, EventArgs e)
		{
			// Minutes to milliseconds: 10 gives 600000, and the maximum of 120 gives 7200000, well
			// inside int.
			MainFrame.autoSaveTimer.Interval = Convert.ToInt32 (numericUpDownAutoSaveTime.Value) * 60 * 1000 ;//分をミリ秒に変更する。
			UpdateApplyBtn();
		}

		private void NumericUpDownAutoSaveCleanTime_ValueChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		private void textAutoSavePath_TextChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}


		private void checkSaveNoReplace_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		/// <summary>
		/// The check box is hidden in the designer but is still loaded and saved.
		/// </summary>
		private void chk_NoneShow_AutoUpdate_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		/// <summary>
		/// Only refreshes Apply. The background rebuild waits until apply_settings compares this
		/// box with the stored flag.
		/// </summary>
		private void chk_BPProcOpt_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}

		/// <summary>
		/// Also wired to chk_AutoShowConfirmLabelObj.
		/// </summary>
		private void chk_AutoShowScannerDriverUI_CheckedChanged(object sender, EventArgs e)
		{
			UpdateApplyBtn();
		}


		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.GroupBox groupBox2;
			System.Windows.Forms.Label label5;
			System.Windows.Forms.Label label11;
			System.Windows.Forms.Label label9;
			System.Windows.Forms.GroupBox groupBox1;
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.GroupBox groupBox3;
			System.Windows.Forms.GroupBox groupBox4;
			System.Windows.Forms.GroupBox groupBox6;
			System.Windows.Forms.GroupBox groupBox7;
			System.Windows.Forms.Label label10;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label8;
			System.Windows.Forms.GroupBox groupBox8;
			System.Windows.Forms.GroupBox groupBox10;
			System.Windows.Forms.GroupBox groupBox11;
			System.Windows.Forms.Label label12;
			System.Windows.Forms.GroupBox groupBox12;
			System.Windows.Forms.Label label14;
			System.Windows.Forms.GroupBox groupBox13;
			System.Windows.Forms.GroupBox groupBox14;
			System.Windows.Forms.Label label19;
			System.Windows.Forms.Label label18;
			System.Windows.Forms.Label label17;
			this.numericPaddingRight = new NumericUpDownEx();
			this.labelPaddingRight = new System.Windows.Forms.Label();
			this.numericPaddingLeft = new NumericUpDownEx();
			this.labelPaddingLeft = new System.Windows.Forms.Label();
			this.numericPaddingBottom = new NumericUpDownEx();
			this.labelPaddingDown = new System.Windows.Forms.Label();
			this.numericPaddingTop = new NumericUpDownEx();
			this.labelPaddingTop = new System.Windows.Forms.Label();
			this.chkPadding = new System.Windows.Forms.CheckBox();
			this.lblRow = new System.Windows.Forms.Label();
			this.numericUpDownNumsOfRows = new NumericUpDownEx();
			this.numericUpDownLimitMax = new NumericUpDownEx();
			this.numericUpDownNumsPerRow = new NumericUpDownEx();
			this.numericUpDownLimitMin = new NumericUpDownEx();
			this.labelOfRows = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.labelPerRow = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.checkBoxFixCharNum = new System.Windows.Forms.CheckBox();
			this.checkBoxFontSizeAutoLimit = new System.Windows.Forms.CheckBox();
			this.checkBoxFontStrike = new System.Windows.Forms.CheckBox();
			this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
			this.checkBoxFontItalic = new System.Windows.Forms.CheckBox();
			this.checkBoxFontBold = new System.Windows.Forms.CheckBox();
			this.checkBoxFontSizeAuto = new System.Windows.Forms.CheckBox();
			this.labelFontColor = new System.Windows.Forms.Label();
			this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
			this.comboBoxFontName = new System.Windows.Forms.ComboBox();
			this.numericUpDownTransparency = new NumericUpDownEx();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.numericUpDownLetterDistance = new NumericUpDownEx();
			this.numericUpDownLineSpace = new NumericUpDownEx();
			this.comboBoxAlignVer = new System.Windows.Forms.ComboBox();
			this.comboBoxAlignHor = new System.Windows.Forms.ComboBox();
			this.radioButtonFontDirectVertical = new System.Windows.Forms.RadioButton();
			this.radioButtonFontDirectNormal = new System.Windows.Forms.RadioButton();
			this.chkHideZero = new System.Windows.Forms.CheckBox();
			this.comboBoxCurrencySymbol = new System.Windows.Forms.ComboBox();
			this.checkBoxIsUsingCurrencySign = new System.Windows.Forms.CheckBox();
			this.checkBoxSign1000 = new System.Windows.Forms.CheckBox();
			this.comboBoxRoundMethod = new System.Windows.Forms.ComboBox();
			this.comboBoxNumOfDecimalPoint = new System.Windows.Forms.ComboBox();
			this.checkBoxNoWrap = new System.Windows.Forms.CheckBox();
			this.checkBoxTypography = new System.Windows.Forms.CheckBox();
			this.checkBoxNoBackInPrint = new System.Windows.Forms.CheckBox();
			this.radioButtonGridToBack = new System.Windows.Forms.RadioButton();
			this.radioButtonGridToFront = new System.Windows.Forms.RadioButton();
			this.lalSelectColor = new System.Windows.Forms.Label();
			this.label_grid_v = new System.Windows.Forms.Label();
			this.label_grid_h = new System.Windows.Forms.Label();
			this.num_grid_v = new NumericUpDownEx();
			this.num_grid_h = new NumericUpDownEx();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.chk_show_size_ref = new System.Windows.Forms.CheckBox();
			this.radioEqualLast = new System.Windows.Forms.RadioButton();
			this.radioEqualFirst = new System.Windows.Forms.RadioButton();
			this.chk_show_location_ref = new System.Windows.Forms.CheckBox();
			this.radioAlignLast = new System.Windows.Forms.RadioButton();
			this.radioAlignFirst = new System.Windows.Forms.RadioButton();
			this.radioAlignMost = new System.Windows.Forms.RadioButton();
			this.btnImportString = new System.Windows.Forms.Button();
			this.btnExportString = new System.Windows.Forms.Button();
			this.rdPrintTableInTable = new System.Windows.Forms.RadioButton();
			this.rdPrintTableInShow = new System.Windows.Forms.RadioButton();
			this.rdSelectBack = new System.Windows.Forms.RadioButton();
			this.rdSelectFront = new System.Windows.Forms.RadioButton();
			this.rdCreateBack = new System.Windows.Forms.RadioButton();
			this.rdCreateFront = new System.Windows.Forms.RadioButton();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.checkAutosaveClean = new System.Windows.Forms.CheckBox();
			this.numericUpDownAutoSaveCleanTime = new NumericUpDownEx();
			this.btnAutoSavePathBrowse = new System.Windows.Forms.Button();
			this.textAutoSavePath = new System.Windows.Forms.TextBox();
			this.checkAutoSave = new System.Windows.Forms.CheckBox();
			this.numericUpDownAutoSaveTime = new NumericUpDownEx();
			this.chkBPProcOpt = new System.Windows.Forms.CheckBox();
			this.checkSaveNoReplace = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.radioButtonAutoSettings = new System.Windows.Forms.RadioButton();
			this.radioButtonManualSettings = new System.Windows.Forms.RadioButton();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.chkUseVirtualGuide = new System.Windows.Forms.CheckBox();
			this.checkBoxShowSize = new System.Windows.Forms.CheckBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.comboBoxPUnit = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.chk_AutoShowConfirmLabelObj = new System.Windows.Forms.CheckBox();
			this.chk_AutoShowScannerDriverUI = new System.Windows.Forms.CheckBox();
			this.chk_NoneShow_AutoUpdate = new System.Windows.Forms.CheckBox();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.btnBrowseDefaultPath = new System.Windows.Forms.Button();
			this.txtDefaultPath = new System.Windows.Forms.TextBox();
			this.radioDefaultToSave = new System.Windows.Forms.RadioButton();
			this.radioDefaultToLast = new System.Windows.Forms.RadioButton();
			this.btnClearHistory = new System.Windows.Forms.Button();
			this.chk_InputStringWithKeyDown = new System.Windows.Forms.CheckBox();
			this.chk_Show_StartWindow = new System.Windows.Forms.CheckBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.buttonDefaultTypography = new System.Windows.Forms.Button();
			this.textBoxCantEndLine = new System.Windows.Forms.TextBox();
			this.textBoxCantStartLine = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxTypography1 = new System.Windows.Forms.CheckBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.txtOther3 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtOther1 = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtOther2 = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.btn_apply = new System.Windows.Forms.Button();
			this.comboBoxUseDateFormat = new System.Windows.Forms.ComboBox();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label5 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			groupBox3 = new System.Windows.Forms.GroupBox();
			groupBox4 = new System.Windows.Forms.GroupBox();
			groupBox6 = new System.Windows.Forms.GroupBox();
			groupBox7 = new System.Windows.Forms.GroupBox();
			label10 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			groupBox8 = new System.Windows.Forms.GroupBox();
			groupBox10 = new System.Windows.Forms.GroupBox();
			groupBox11 = new System.Windows.Forms.GroupBox();
			label12 = new System.Windows.Forms.Label();
			groupBox12 = new System.Windows.Forms.GroupBox();
			label14 = new System.Windows.Forms.Label();
			groupBox13 = new System.Windows.Forms.GroupBox();
			groupBox14 = new System.Windows.Forms.GroupBox();
			label19 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsOfRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsPerRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).BeginInit();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).BeginInit();
			groupBox3.SuspendLayout();
			groupBox4.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_v)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_h)).BeginInit();
			groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			groupBox10.SuspendLayout();
			groupBox11.SuspendLayout();
			groupBox12.SuspendLayout();
			groupBox13.SuspendLayout();
			groupBox14.SuspendLayout();
			this.groupBox17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveCleanTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(this.numericPaddingRight);
			groupBox2.Controls.Add(this.labelPaddingRight);
			groupBox2.Controls.Add(this.numericPaddingLeft);
			groupBox2.Controls.Add(this.labelPaddingLeft);
			groupBox2.Controls.Add(this.numericPaddingBottom);
			groupBox2.Controls.Add(this.labelPaddingDown);
			groupBox2.Controls.Add(this.numericPaddingTop);
			groupBox2.Controls.Add(this.labelPaddingTop);
			groupBox2.Controls.Add(this.chkPadding);
			groupBox2.Controls.Add(this.lblRow);
			groupBox2.Controls.Add(this.numericUpDownNumsOfRows);
			groupBox2.Controls.Add(this.numericUpDownLimitMax);
			groupBox2.Controls.Add(this.numericUpDownNumsPerRow);
			groupBox2.Controls.Add(this.numericUpDownLimitMin);
			groupBox2.Controls.Add(this.labelOfRows);
			groupBox2.Controls.Add(this.label24);
			groupBox2.Controls.Add(this.labelPerRow);
			groupBox2.Controls.Add(this.label23);
			groupBox2.Controls.Add(this.checkBoxFixCharNum);
			groupBox2.Controls.Add(this.checkBoxFontSizeAutoLimit);
			groupBox2.Controls.Add(label5);
			groupBox2.Controls.Add(this.checkBoxFontStrike);
			groupBox2.Controls.Add(this.checkBoxUnderline);
			groupBox2.Controls.Add(this.checkBoxFontItalic);
			groupBox2.Controls.Add(this.checkBoxFontBold);
			groupBox2.Controls.Add(this.checkBoxFontSizeAuto);
			groupBox2.Controls.Add(this.labelFontColor);
			groupBox2.Controls.Add(this.comboBoxFontSize);
			groupBox2.Controls.Add(this.comboBoxFontName);
			groupBox2.Location = new System.Drawing.Point(9, 19);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(400, 207);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "フォントの設定";
			// 
			// numericPaddingRight
			// 
			this.numericPaddingRight.DecimalPlaces = 1;
			this.numericPaddingRight.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericPaddingRight.Location = new System.Drawing.Point(310, 181);
			this.numericPaddingRight.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericPaddingRight.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericPaddingRight.Name = "numericPaddingRight";
			this.numericPaddingRight.Size = new System.Drawing.Size(54, 20);
			this.numericPaddingRight.TabIndex = 28;
			this.numericPaddingRight.Text = "0";
			this.numericPaddingRight.UnitString = "px";
			this.numericPaddingRight.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// labelPaddingRight
			// 
			this.labelPaddingRight.AutoSize = true;
			this.labelPaddingRight.Location = new System.Drawing.Point(288, 184);
			this.labelPaddingRight.Name = "labelPaddingRight";
			this.labelPaddingRight.Size = new System.Drawing.Size(19, 13);
			this.labelPaddingRight.TabIndex = 27;
			this.labelPaddingRight.Text = "右";
			// 
			// numericPaddingLeft
			// 
			this.numericPaddingLeft.DecimalPlaces = 1;
			this.numericPaddingLeft.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericPaddingLeft.Location = new System.Drawing.Point(227, 181);
			this.numericPaddingLeft.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericPaddingLeft.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericPaddingLeft.Name = "numericPaddingLeft";
			this.numericPaddingLeft.Size = new System.Drawing.Size(54, 20);
			this.numericPaddingLeft.TabIndex = 26;
			this.numericPaddingLeft.Text = "0";
			this.numericPaddingLeft.UnitString = "px";
			this.numericPaddingLeft.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// labelPaddingLeft
			// 
			this.labelPaddingLeft.AutoSize = true;
			this.labelPaddingLeft.Location = new System.Drawing.Point(205, 184);
			this.labelPaddingLeft.Name = "labelPaddingLeft";
			this.labelPaddingLeft.Size = new System.Drawing.Size(19, 13);
			this.labelPaddingLeft.TabIndex = 25;
			this.labelPaddingLeft.Text = "左";
			// 
			// numericPaddingBottom
			// 
			this.numericPaddingBottom.DecimalPlaces = 1;
			this.numericPaddingBottom.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericPaddingBottom.Location = new System.Drawing.Point(144, 181);
			this.numericPaddingBottom.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericPaddingBottom.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericPaddingBottom.Name = "numericPaddingBottom";
			this.numericPaddingBottom.Size = new System.Drawing.Size(54, 20);
			this.numericPaddingBottom.TabIndex = 24;
			this.numericPaddingBottom.Text = "0";
			this.numericPaddingBottom.UnitString = "px";
			this.numericPaddingBottom.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// labelPaddingDown
			// 
			this.labelPaddingDown.AutoSize = true;
			this.labelPaddingDown.Location = new System.Drawing.Point(122, 184);
			this.labelPaddingDown.Name = "labelPaddingDown";
			this.labelPaddingDown.Size = new System.Drawing.Size(19, 13);
			this.labelPaddingDown.TabIndex = 23;
			this.labelPaddingDown.Text = "下";
			// 
			// numericPaddingTop
			// 
			this.numericPaddingTop.DecimalPlaces = 1;
			this.numericPaddingTop.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericPaddingTop.Location = new System.Drawing.Point(61, 181);
			this.numericPaddingTop.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericPaddingTop.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericPaddingTop.Name = "numericPaddingTop";
			this.numericPaddingTop.Size = new System.Drawing.Size(54, 20);
			this.numericPaddingTop.TabIndex = 22;
			this.numericPaddingTop.Text = "0";
			this.numericPaddingTop.UnitString = "px";
			this.numericPaddingTop.Value = new decimal(new int[] { 0, 0, 0, 0 });
			// 
			// labelPaddingTop
			// 
			this.labelPaddingTop.AutoSize = true;
			this.labelPaddingTop.Location = new System.Drawing.Point(39, 184);
			this.labelPaddingTop.Name = "labelPaddingTop";
			this.labelPaddingTop.Size = new System.Drawing.Size(19, 13);
			this.labelPaddingTop.TabIndex = 21;
			this.labelPaddingTop.Text = "上";
			// 
			// chkPadding
			// 
			this.chkPadding.AutoSize = true;
			this.chkPadding.Location = new System.Drawing.Point(9, 161);
			this.chkPadding.Name = "chkPadding";
			this.chkPadding.Size = new System.Drawing.Size(74, 17);
			this.chkPadding.TabIndex = 20;
			this.chkPadding.Text = "余白設定";
			this.chkPadding.UseVisualStyleBackColor = true;
			this.chkPadding.CheckedChanged += new System.EventHandler(this.chkPadding_CheckedChanged);
			// 
			// lblRow
			// 
			this.lblRow.AutoSize = true;
			this.lblRow.BackColor = System.Drawing.Color.Transparent;
			this.lblRow.Location = new System.Drawing.Point(313, 139);
			this.lblRow.Name = "lblRow";
			this.lblRow.Size = new System.Drawing.Size(19, 13);
			this.lblRow.TabIndex = 19;
			this.lblRow.Text = "行";
			this.lblRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numericUpDownNumsOfRows
			// 
			this.numericUpDownNumsOfRows.DecimalPlaces = 0;
			this.numericUpDownNumsOfRows.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsOfRows.Location = new System.Drawing.Point(250, 136);
			this.numericUpDownNumsOfRows.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownNumsOfRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsOfRows.Name = "numericUpDownNumsOfRows";
			this.numericUpDownNumsOfRows.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownNumsOfRows.TabIndex = 18;
			this.numericUpDownNumsOfRows.Text = "1";
			this.numericUpDownNumsOfRows.UnitString = "px";
			this.numericUpDownNumsOfRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsOfRows.ValueChanged += new System.EventHandler(this.numericUpDownLimitMax_ValueChanged);
			// 
			// numericUpDownLimitMax
			// 
			this.numericUpDownLimitMax.DecimalPlaces = 0;
			this.numericUpDownLimitMax.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMax.Location = new System.Drawing.Point(250, 93);
			this.numericUpDownLimitMax.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownLimitMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMax.Name = "numericUpDownLimitMax";
			this.numericUpDownLimitMax.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownLimitMax.TabIndex = 13;
			this.numericUpDownLimitMax.Text = "1";
			this.numericUpDownLimitMax.UnitString = "px";
			this.numericUpDownLimitMax.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMax.ValueChanged += new System.EventHandler(this.numericUpDownLimitMax_ValueChanged);
			// 
			// numericUpDownNumsPerRow
			// 
			this.numericUpDownNumsPerRow.DecimalPlaces = 0;
			this.numericUpDownNumsPerRow.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsPerRow.Location = new System.Drawing.Point(103, 136);
			this.numericUpDownNumsPerRow.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownNumsPerRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsPerRow.Name = "numericUpDownNumsPerRow";
			this.numericUpDownNumsPerRow.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownNumsPerRow.TabIndex = 16;
			this.numericUpDownNumsPerRow.Text = "1";
			this.numericUpDownNumsPerRow.UnitString = "px";
			this.numericUpDownNumsPerRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownNumsPerRow.ValueChanged += new System.EventHandler(this.numericUpDownLimitMin_ValueChanged);
			// 
			// numericUpDownLimitMin
			// 
			this.numericUpDownLimitMin.DecimalPlaces = 0;
			this.numericUpDownLimitMin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMin.Location = new System.Drawing.Point(103, 93);
			this.numericUpDownLimitMin.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownLimitMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMin.Name = "numericUpDownLimitMin";
			this.numericUpDownLimitMin.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownLimitMin.TabIndex = 11;
			this.numericUpDownLimitMin.Text = "1";
			this.numericUpDownLimitMin.UnitString = "px";
			this.numericUpDownLimitMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLimitMin.ValueChanged += new System.EventHandler(this.numericUpDownLimitMin_ValueChanged);
			// 
			// labelOfRows
			// 
			this.labelOfRows.AutoSize = true;
			this.labelOfRows.Location = new System.Drawing.Point(179, 139);
			this.labelOfRows.Name = "labelOfRows";
			this.labelOfRows.Size = new System.Drawing.Size(31, 13);
			this.labelOfRows.TabIndex = 17;
			this.labelOfRows.Text = "文字";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(179, 96);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(67, 13);
			this.label24.TabIndex = 12;
			this.label24.Text = "最大サイズ";
			// 
			// labelPerRow
			// 
			this.labelPerRow.AutoSize = true;
			this.labelPerRow.Location = new System.Drawing.Point(32, 139);
			this.labelPerRow.Name = "labelPerRow";
			this.labelPerRow.Size = new System.Drawing.Size(61, 13);
			this.labelPerRow.TabIndex = 15;
			this.labelPerRow.Text = "1行あたり";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(32, 96);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(67, 13);
			this.label23.TabIndex = 10;
			this.label23.Text = "最小サイズ";
			// 
			// checkBoxFixCharNum
			// 
			this.checkBoxFixCharNum.AutoSize = true;
			this.checkBoxFixCharNum.Location = new System.Drawing.Point(9, 117);
			this.checkBoxFixCharNum.Name = "checkBoxFixCharNum";
			this.checkBoxFixCharNum.Size = new System.Drawing.Size(134, 17);
			this.checkBoxFixCharNum.TabIndex = 14;
			this.checkBoxFixCharNum.Text = "文字数と行数を固定";
			this.checkBoxFixCharNum.UseVisualStyleBackColor = true;
			this.checkBoxFixCharNum.CheckedChanged += new System.EventHandler(this.checkBoxFixCharNum_CheckedChanged);
			// 
			// checkBoxFontSizeAutoLimit
			// 
			this.checkBoxFontSizeAutoLimit.AutoSize = true;
			this.checkBoxFontSizeAutoLimit.Location = new System.Drawing.Point(9, 73);
			this.checkBoxFontSizeAutoLimit.Name = "checkBoxFontSizeAutoLimit";
			this.checkBoxFontSizeAutoLimit.Size = new System.Drawing.Size(254, 17);
			this.checkBoxFontSizeAutoLimit.TabIndex = 9;
			this.checkBoxFontSizeAutoLimit.Text = "自動フォントサイズ設定の範囲を指定する";
			this.checkBoxFontSizeAutoLimit.UseVisualStyleBackColor = true;
			this.checkBoxFontSizeAutoLimit.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAutoLimit_CheckedChanged);
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(255, 22);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(19, 13);
			label5.TabIndex = 2;
			label5.Text = "色";
			// 
			// checkBoxFontStrike
			// 
			this.checkBoxFontStrike.AutoSize = true;
			this.checkBoxFontStrike.Location = new System.Drawing.Point(281, 50);
			this.checkBoxFontStrike.Name = "checkBoxFontStrike";
			this.checkBoxFontStrike.Size = new System.Drawing.Size(86, 17);
			this.checkBoxFontStrike.TabIndex = 8;
			this.checkBoxFontStrike.Text = "取り消し線";
			this.checkBoxFontStrike.UseVisualStyleBackColor = true;
			this.checkBoxFontStrike.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxUnderline
			// 
			this.checkBoxUnderline.AutoSize = true;
			this.checkBoxUnderline.Location = new System.Drawing.Point(225, 50);
			this.checkBoxUnderline.Name = "checkBoxUnderline";
			this.checkBoxUnderline.Size = new System.Drawing.Size(50, 17);
			this.checkBoxUnderline.TabIndex = 7;
			this.checkBoxUnderline.Text = "下線";
			this.checkBoxUnderline.UseVisualStyleBackColor = true;
			this.checkBoxUnderline.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxFontItalic
			// 
			this.checkBoxFontItalic.AutoSize = true;
			this.checkBoxFontItalic.Location = new System.Drawing.Point(169, 50);
			this.checkBoxFontItalic.Name = "checkBoxFontItalic";
			this.checkBoxFontItalic.Size = new System.Drawing.Size(50, 17);
			this.checkBoxFontItalic.TabIndex = 6;
			this.checkBoxFontItalic.Text = "斜体";
			this.checkBoxFontItalic.UseVisualStyleBackColor = true;
			this.checkBoxFontItalic.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxFontBold
			// 
			this.checkBoxFontBold.AutoSize = true;
			this.checkBoxFontBold.Location = new System.Drawing.Point(113, 50);
			this.checkBoxFontBold.Name = "checkBoxFontBold";
			this.checkBoxFontBold.Size = new System.Drawing.Size(50, 17);
			this.checkBoxFontBold.TabIndex = 5;
			this.checkBoxFontBold.Text = "太字";
			this.checkBoxFontBold.UseVisualStyleBackColor = true;
			this.checkBoxFontBold.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxFontSizeAuto
			// 
			this.checkBoxFontSizeAuto.AutoSize = true;
			this.checkBoxFontSizeAuto.Location = new System.Drawing.Point(9, 50);
			this.checkBoxFontSizeAuto.Name = "checkBoxFontSizeAuto";
			this.checkBoxFontSizeAuto.Size = new System.Drawing.Size(110, 17);
			this.checkBoxFontSizeAuto.TabIndex = 4;
			this.checkBoxFontSizeAuto.Text = "サイズ自動設定";
			this.checkBoxFontSizeAuto.UseVisualStyleBackColor = true;
			this.checkBoxFontSizeAuto.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// labelFontColor
			// 
			this.labelFontColor.BackColor = System.Drawing.SystemColors.ControlText;
			this.labelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelFontColor.Location = new System.Drawing.Point(277, 19);
			this.labelFontColor.Name = "labelFontColor";
			this.labelFontColor.Size = new System.Drawing.Size(59, 21);
			this.labelFontColor.TabIndex = 3;
			this.labelFontColor.Text = "                                     ";
			this.labelFontColor.Click += new System.EventHandler(this.labelFontColor_Click);
			// 
			// comboBoxFontSize
			// 
			this.comboBoxFontSize.FormattingEnabled = true;
			this.comboBoxFontSize.Location = new System.Drawing.Point(181, 19);
			this.comboBoxFontSize.Name = "comboBoxFontSize";
			this.comboBoxFontSize.Size = new System.Drawing.Size(65, 21);
			this.comboBoxFontSize.TabIndex = 1;
			this.comboBoxFontSize.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxFontSize.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			this.comboBoxFontSize.GotFocus += new System.EventHandler(this.comboBoxFontSize_GotFocus);
			this.comboBoxFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxFontSize_KeyDown);
			this.comboBoxFontSize.LostFocus += new System.EventHandler(this.comboBoxFontSize_LostFocus);
			// 
			// comboBoxFontName
			// 
			this.comboBoxFontName.FormattingEnabled = true;
			this.comboBoxFontName.Location = new System.Drawing.Point(9, 19);
			this.comboBoxFontName.Name = "comboBoxFontName";
			this.comboBoxFontName.Size = new System.Drawing.Size(166, 21);
			this.comboBoxFontName.TabIndex = 0;
			this.comboBoxFontName.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxFontName.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(43, 45);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(55, 13);
			label11.TabIndex = 2;
			label11.Text = "端数処理";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(6, 21);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(91, 13);
			label9.TabIndex = 0;
			label9.Text = "小数点以下桁数";
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(this.numericUpDownTransparency);
			groupBox1.Controls.Add(this.label22);
			groupBox1.Controls.Add(this.groupBox5);
			groupBox1.Controls.Add(groupBox3);
			groupBox1.Controls.Add(groupBox4);
			groupBox1.Controls.Add(groupBox2);
			groupBox1.Controls.Add(this.checkBoxNoWrap);
			groupBox1.Controls.Add(this.checkBoxTypography);
			groupBox1.Controls.Add(this.checkBoxNoBackInPrint);
			groupBox1.Location = new System.Drawing.Point(6, 32);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(414, 488);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			// 
			// numericUpDownTransparency
			// 
			this.numericUpDownTransparency.DecimalPlaces = 0;
			this.numericUpDownTransparency.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownTransparency.Location = new System.Drawing.Point(98, 433);
			this.numericUpDownTransparency.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownTransparency.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownTransparency.Name = "numericUpDownTransparency";
			this.numericUpDownTransparency.Size = new System.Drawing.Size(62, 20);
			this.numericUpDownTransparency.TabIndex = 6;
			this.numericUpDownTransparency.Text = "0";
			this.numericUpDownTransparency.UnitString = "px";
			this.numericUpDownTransparency.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownTransparency.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(9, 436);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(79, 13);
			this.label22.TabIndex = 5;
			this.label22.Text = "表示の透明度";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.numericUpDownLetterDistance);
			this.groupBox5.Controls.Add(this.numericUpDownLineSpace);
			this.groupBox5.Controls.Add(this.comboBoxAlignVer);
			this.groupBox5.Controls.Add(this.comboBoxAlignHor);
			this.groupBox5.Controls.Add(label4);
			this.groupBox5.Controls.Add(label3);
			this.groupBox5.Controls.Add(label2);
			this.groupBox5.Controls.Add(label1);
			this.groupBox5.Location = new System.Drawing.Point(9, 233);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(297, 70);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "文字の整列";
			// 
			// numericUpDownLetterDistance
			// 
			this.numericUpDownLetterDistance.DecimalPlaces = 0;
			this.numericUpDownLetterDistance.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLetterDistance.Location = new System.Drawing.Point(225, 42);
			this.numericUpDownLetterDistance.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownLetterDistance.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownLetterDistance.Name = "numericUpDownLetterDistance";
			this.numericUpDownLetterDistance.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownLetterDistance.TabIndex = 7;
			this.numericUpDownLetterDistance.Text = "0";
			this.numericUpDownLetterDistance.UnitString = "px";
			this.numericUpDownLetterDistance.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownLetterDistance.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
			// 
			// numericUpDownLineSpace
			// 
			this.numericUpDownLineSpace.DecimalPlaces = 0;
			this.numericUpDownLineSpace.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownLineSpace.Location = new System.Drawing.Point(225, 19);
			this.numericUpDownLineSpace.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownLineSpace.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownLineSpace.Name = "numericUpDownLineSpace";
			this.numericUpDownLineSpace.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownLineSpace.TabIndex = 3;
			this.numericUpDownLineSpace.Text = "0";
			this.numericUpDownLineSpace.UnitString = "px";
			this.numericUpDownLineSpace.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.numericUpDownLineSpace.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
			// 
			// comboBoxAlignVer
			// 
			this.comboBoxAlignVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlignVer.FormattingEnabled = true;
			this.comboBoxAlignVer.Items.AddRange(new object[] {
			"上詰め",
			"中央揃え",
			"下詰め",
			"均等割り付け"});
			this.comboBoxAlignVer.Location = new System.Drawing.Point(60, 41);
			this.comboBoxAlignVer.Name = "comboBoxAlignVer";
			this.comboBoxAlignVer.Size = new System.Drawing.Size(91, 21);
			this.comboBoxAlignVer.TabIndex = 5;
			this.comboBoxAlignVer.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignVer_SelectedValueChanged);
			this.comboBoxAlignVer.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// comboBoxAlignHor
			// 
			this.comboBoxAlignHor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlignHor.FormattingEnabled = true;
			this.comboBoxAlignHor.Items.AddRange(new object[] {
			"左詰め",
			"中央揃え",
			"右詰め",
			"均等割り付け"});
			this.comboBoxAlignHor.Location = new System.Drawing.Point(60, 18);
			this.comboBoxAlignHor.Name = "comboBoxAlignHor";
			this.comboBoxAlignHor.Size = new System.Drawing.Size(91, 21);
			this.comboBoxAlignHor.TabIndex = 1;
			this.comboBoxAlignHor.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxAlignHor.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(164, 45);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(55, 13);
			label4.TabIndex = 6;
			label4.Text = "文字間隔";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(176, 23);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(43, 13);
			label3.TabIndex = 2;
			label3.Text = "行間隔";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 45);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(43, 13);
			label2.TabIndex = 4;
			label2.Text = "縦位置";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 23);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(43, 13);
			label1.TabIndex = 0;
			label1.Text = "横位置";
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(this.radioButtonFontDirectVertical);
			groupBox3.Controls.Add(this.radioButtonFontDirectNormal);
			groupBox3.Location = new System.Drawing.Point(312, 233);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(97, 70);
			groupBox3.TabIndex = 2;
			groupBox3.TabStop = false;
			groupBox3.Text = "文字の方向";
			// 
			// radioButtonFontDirectVertical
			// 
			this.radioButtonFontDirectVertical.AutoSize = true;
			this.radioButtonFontDirectVertical.Location = new System.Drawing.Point(13, 46);
			this.radioButtonFontDirectVertical.Name = "radioButtonFontDirectVertical";
			this.radioButtonFontDirectVertical.Size = new System.Drawing.Size(61, 17);
			this.radioButtonFontDirectVertical.TabIndex = 1;
			this.radioButtonFontDirectVertical.Text = "縦書き";
			this.radioButtonFontDirectVertical.UseVisualStyleBackColor = true;
			this.radioButtonFontDirectVertical.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// radioButtonFontDirectNormal
			// 
			this.radioButtonFontDirectNormal.AutoSize = true;
			this.radioButtonFontDirectNormal.Location = new System.Drawing.Point(13, 23);
			this.radioButtonFontDirectNormal.Name = "radioButtonFontDirectNormal";
			this.radioButtonFontDirectNormal.Size = new System.Drawing.Size(61, 17);
			this.radioButtonFontDirectNormal.TabIndex = 0;
			this.radioButtonFontDirectNormal.Text = "横書き";
			this.radioButtonFontDirectNormal.UseVisualStyleBackColor = true;
			this.radioButtonFontDirectNormal.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(this.chkHideZero);
			groupBox4.Controls.Add(this.comboBoxCurrencySymbol);
			groupBox4.Controls.Add(label11);
			groupBox4.Controls.Add(this.checkBoxIsUsingCurrencySign);
			groupBox4.Controls.Add(this.checkBoxSign1000);
			groupBox4.Controls.Add(this.comboBoxRoundMethod);
			groupBox4.Controls.Add(this.comboBoxNumOfDecimalPoint);
			groupBox4.Controls.Add(label9);
			groupBox4.Location = new System.Drawing.Point(9, 310);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(400, 90);
			groupBox4.TabIndex = 3;
			groupBox4.TabStop = false;
			groupBox4.Text = "フォーマット";
			// 
			// chkHideZero
			// 
			this.chkHideZero.AutoSize = true;
			this.chkHideZero.Location = new System.Drawing.Point(232, 68);
			this.chkHideZero.Name = "chkHideZero";
			this.chkHideZero.Size = new System.Drawing.Size(98, 17);
			this.chkHideZero.TabIndex = 7;
			this.chkHideZero.Text = "ゼロを非表示";
			this.chkHideZero.UseVisualStyleBackColor = true;
			this.chkHideZero.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// comboBoxCurrencySymbol
			// 
			this.comboBoxCurrencySymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCurrencySymbol.FormattingEnabled = true;
			this.comboBoxCurrencySymbol.Items.AddRange(new object[] {
			"\\",
			"$",
			"£",
			"€"});
			this.comboBoxCurrencySymbol.Location = new System.Drawing.Point(310, 18);
			this.comboBoxCurrencySymbol.Name = "comboBoxCurrencySymbol";
			this.comboBoxCurrencySymbol.Size = new System.Drawing.Size(65, 21);
			this.comboBoxCurrencySymbol.TabIndex = 5;
			this.comboBoxCurrencySymbol.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxCurrencySymbol.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// checkBoxIsUsingCurrencySign
			// 
			this.checkBoxIsUsingCurrencySign.AutoSize = true;
			this.checkBoxIsUsingCurrencySign.Location = new System.Drawing.Point(232, 20);
			this.checkBoxIsUsingCurrencySign.Name = "checkBoxIsUsingCurrencySign";
			this.checkBoxIsUsingCurrencySign.Size = new System.Drawing.Size(74, 17);
			this.checkBoxIsUsingCurrencySign.TabIndex = 4;
			this.checkBoxIsUsingCurrencySign.Text = "通貨記号";
			this.checkBoxIsUsingCurrencySign.UseVisualStyleBackColor = true;
			this.checkBoxIsUsingCurrencySign.CheckedChanged += new System.EventHandler(this.checkBoxIsUsingCurrencySign_CheckedChanged);
			// 
			// checkBoxSign1000
			// 
			this.checkBoxSign1000.AutoSize = true;
			this.checkBoxSign1000.Location = new System.Drawing.Point(232, 44);
			this.checkBoxSign1000.Name = "checkBoxSign1000";
			this.checkBoxSign1000.Size = new System.Drawing.Size(158, 17);
			this.checkBoxSign1000.TabIndex = 6;
			this.checkBoxSign1000.Text = "桁区切り記号を表示する";
			this.checkBoxSign1000.UseVisualStyleBackColor = true;
			this.checkBoxSign1000.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// comboBoxRoundMethod
			// 
			this.comboBoxRoundMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRoundMethod.FormattingEnabled = true;
			this.comboBoxRoundMethod.Items.AddRange(new object[] {
			"四捨五入",
			"切り捨て",
			"切り上げ"});
			this.comboBoxRoundMethod.Location = new System.Drawing.Point(100, 42);
			this.comboBoxRoundMethod.Name = "comboBoxRoundMethod";
			this.comboBoxRoundMethod.Size = new System.Drawing.Size(121, 21);
			this.comboBoxRoundMethod.TabIndex = 3;
			this.comboBoxRoundMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxRoundMethod.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// comboBoxNumOfDecimalPoint
			// 
			this.comboBoxNumOfDecimalPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNumOfDecimalPoint.FormattingEnabled = true;
			this.comboBoxNumOfDecimalPoint.Items.AddRange(new object[] {
			"0桁",
			"1桁",
			"2桁",
			"3桁",
			"自動"});
			this.comboBoxNumOfDecimalPoint.Location = new System.Drawing.Point(100, 18);
			this.comboBoxNumOfDecimalPoint.Name = "comboBoxNumOfDecimalPoint";
			this.comboBoxNumOfDecimalPoint.Size = new System.Drawing.Size(121, 21);
			this.comboBoxNumOfDecimalPoint.TabIndex = 1;
			this.comboBoxNumOfDecimalPoint.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
			this.comboBoxNumOfDecimalPoint.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
			// 
			// checkBoxNoWrap
			// 
			this.checkBoxNoWrap.AutoSize = true;
			this.checkBoxNoWrap.Location = new System.Drawing.Point(9, 411);
			this.checkBoxNoWrap.Name = "checkBoxNoWrap";
			this.checkBoxNoWrap.Size = new System.Drawing.Size(146, 17);
			this.checkBoxNoWrap.TabIndex = 4;
			this.checkBoxNoWrap.Text = "文章を自動で改行する";
			this.checkBoxNoWrap.UseVisualStyleBackColor = true;
			this.checkBoxNoWrap.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxTypography
			// 
			this.checkBoxTypography.AutoSize = true;
			this.checkBoxTypography.Location = new System.Drawing.Point(173, 434);
			this.checkBoxTypography.Name = "checkBoxTypography";
			this.checkBoxTypography.Size = new System.Drawing.Size(134, 17);
			this.checkBoxTypography.TabIndex = 8;
			this.checkBoxTypography.Text = "禁則処理を使用する";
			this.checkBoxTypography.UseVisualStyleBackColor = true;
			this.checkBoxTypography.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// checkBoxNoBackInPrint
			// 
			this.checkBoxNoBackInPrint.AutoSize = true;
			this.checkBoxNoBackInPrint.Location = new System.Drawing.Point(173, 411);
			this.checkBoxNoBackInPrint.Name = "checkBoxNoBackInPrint";
			this.checkBoxNoBackInPrint.Size = new System.Drawing.Size(254, 17);
			this.checkBoxNoBackInPrint.TabIndex = 7;
			this.checkBoxNoBackInPrint.Text = "印刷時に文字オブジェクト下の背景を消去";
			this.checkBoxNoBackInPrint.UseVisualStyleBackColor = true;
			this.checkBoxNoBackInPrint.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
			// 
			// groupBox6
			// 
			groupBox6.Controls.Add(groupBox7);
			groupBox6.Controls.Add(this.lalSelectColor);
			groupBox6.Controls.Add(label10);
			groupBox6.Controls.Add(this.label_grid_v);
			groupBox6.Controls.Add(this.label_grid_h);
			groupBox6.Controls.Add(this.num_grid_v);
			groupBox6.Controls.Add(this.num_grid_h);
			groupBox6.Controls.Add(label7);
			groupBox6.Controls.Add(label8);
			groupBox6.Location = new System.Drawing.Point(6, 136);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(414, 115);
			groupBox6.TabIndex = 2;
			groupBox6.TabStop = false;
			groupBox6.Text = "グリッド設定";
			// 
			// groupBox7
			// 
			groupBox7.Controls.Add(this.radioButtonGridToBack);
			groupBox7.Controls.Add(this.radioButtonGridToFront);
			groupBox7.Location = new System.Drawing.Point(6, 63);
			groupBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox7.Name = "groupBox7";
			groupBox7.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox7.Size = new System.Drawing.Size(402, 46);
			groupBox7.TabIndex = 21;
			groupBox7.TabStop = false;
			groupBox7.Text = "グリッドの表示位置";
			// 
			// radioButtonGridToBack
			// 
			this.radioButtonGridToBack.AutoSize = true;
			this.radioButtonGridToBack.Location = new System.Drawing.Point(166, 21);
			this.radioButtonGridToBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radioButtonGridToBack.Name = "radioButtonGridToBack";
			this.radioButtonGridToBack.Size = new System.Drawing.Size(97, 17);
			this.radioButtonGridToBack.TabIndex = 1;
			this.radioButtonGridToBack.TabStop = true;
			this.radioButtonGridToBack.Text = "画面の最背面";
			this.radioButtonGridToBack.UseVisualStyleBackColor = true;
			this.radioButtonGridToBack.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// radioButtonGridToFront
			// 
			this.radioButtonGridToFront.AutoSize = true;
			this.radioButtonGridToFront.Location = new System.Drawing.Point(26, 21);
			this.radioButtonGridToFront.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radioButtonGridToFront.Name = "radioButtonGridToFront";
			this.radioButtonGridToFront.Size = new System.Drawing.Size(97, 17);
			this.radioButtonGridToFront.TabIndex = 0;
			this.radioButtonGridToFront.TabStop = true;
			this.radioButtonGridToFront.Text = "画面の最前面";
			this.radioButtonGridToFront.UseVisualStyleBackColor = true;
			this.radioButtonGridToFront.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// lalSelectColor
			// 
			this.lalSelectColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lalSelectColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lalSelectColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lalSelectColor.Location = new System.Drawing.Point(288, 11);
			this.lalSelectColor.Name = "lalSelectColor";
			this.lalSelectColor.Size = new System.Drawing.Size(64, 21);
			this.lalSelectColor.TabIndex = 20;
			this.lalSelectColor.Click += new System.EventHandler(this.lalSelectColor_Click);
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(254, 15);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(19, 13);
			label10.TabIndex = 19;
			label10.Text = "色";
			// 
			// label_grid_v
			// 
			this.label_grid_v.AutoSize = true;
			this.label_grid_v.Location = new System.Drawing.Point(169, 40);
			this.label_grid_v.Name = "label_grid_v";
			this.label_grid_v.Size = new System.Drawing.Size(23, 13);
			this.label_grid_v.TabIndex = 8;
			this.label_grid_v.Text = "mm";
			// 
			// label_grid_h
			// 
			this.label_grid_h.AutoSize = true;
			this.label_grid_h.Location = new System.Drawing.Point(169, 16);
			this.label_grid_h.Name = "label_grid_h";
			this.label_grid_h.Size = new System.Drawing.Size(23, 13);
			this.label_grid_h.TabIndex = 8;
			this.label_grid_h.Text = "mm";
			// 
			// num_grid_v
			// 
			this.num_grid_v.DecimalPlaces = 2;
			this.num_grid_v.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.num_grid_v.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.num_grid_v.Location = new System.Drawing.Point(93, 36);
			this.num_grid_v.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
			this.num_grid_v.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.num_grid_v.Name = "num_grid_v";
			this.num_grid_v.Size = new System.Drawing.Size(70, 20);
			this.num_grid_v.TabIndex = 1;
			this.num_grid_v.Text = "0.01";
			this.num_grid_v.UnitString = "px";
			this.num_grid_v.Value = new decimal(new int[] { 1, 0, 0, 131072 });
			this.num_grid_v.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
			this.num_grid_v.GotFocus += new System.EventHandler(this.num_grid_h_GotFocus);
			this.num_grid_v.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_grid_h_KeyDown);
			this.num_grid_v.LostFocus += new System.EventHandler(this.num_grid_h_LostFocus);
			// 
			// num_grid_h
			// 
			this.num_grid_h.DecimalPlaces = 2;
			this.num_grid_h.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.num_grid_h.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.num_grid_h.Location = new System.Drawing.Point(93, 12);
			this.num_grid_h.Maximum = new decimal(new int[] { 1215752192, 23, 0, 0 });
			this.num_grid_h.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.num_grid_h.Name = "num_grid_h";
			this.num_grid_h.Size = new System.Drawing.Size(70, 20);
			this.num_grid_h.TabIndex = 0;
			this.num_grid_h.Text = "0.01";
			this.num_grid_h.UnitString = "px";
			this.num_grid_h.Value = new decimal(new int[] { 1, 0, 0, 131072 });
			this.num_grid_h.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
			this.num_grid_h.GotFocus += new System.EventHandler(this.num_grid_h_GotFocus);
			this.num_grid_h.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_grid_h_KeyDown);
			this.num_grid_h.LostFocus += new System.EventHandler(this.num_grid_h_LostFocus);
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label7.Location = new System.Drawing.Point(9, 40);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(62, 13);
			label7.TabIndex = 4;
			label7.Text = "Y方向間隔";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label8.Location = new System.Drawing.Point(9, 16);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(62, 13);
			label8.TabIndex = 5;
			label8.Text = "X方向間隔";
			// 
			// groupBox8
			// 
			groupBox8.Controls.Add(this.groupBox9);
			groupBox8.Controls.Add(groupBox10);
			groupBox8.Location = new System.Drawing.Point(6, 261);
			groupBox8.Name = "groupBox8";
			groupBox8.Size = new System.Drawing.Size(414, 144);
			groupBox8.TabIndex = 3;
			groupBox8.TabStop = false;
			groupBox8.Text = "オブジェクト整列設定";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.chk_show_size_ref);
			this.groupBox9.Controls.Add(this.radioEqualLast);
			this.groupBox9.Controls.Add(this.radioEqualFirst);
			this.groupBox9.Location = new System.Drawing.Point(213, 19);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(195, 119);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "幅合わせの基準";
			// 
			// chk_show_size_ref
			// 
			this.chk_show_size_ref.AutoSize = true;
			this.chk_show_size_ref.Location = new System.Drawing.Point(7, 88);
			this.chk_show_size_ref.Name = "chk_show_size_ref";
			this.chk_show_size_ref.Size = new System.Drawing.Size(170, 17);
			this.chk_show_size_ref.TabIndex = 2;
			this.chk_show_size_ref.Text = "基準点を画面上に表示する";
			this.chk_show_size_ref.UseVisualStyleBackColor = true;
			this.chk_show_size_ref.CheckedChanged += new System.EventHandler(this.chk_show_size_ref_CheckedChanged);
			// 
			// radioEqualLast
			// 
			this.radioEqualLast.AutoSize = true;
			this.radioEqualLast.Location = new System.Drawing.Point(16, 42);
			this.radioEqualLast.Name = "radioEqualLast";
			this.radioEqualLast.Size = new System.Drawing.Size(181, 17);
			this.radioEqualLast.TabIndex = 1;
			this.radioEqualLast.TabStop = true;
			this.radioEqualLast.Text = "最後に選択したオブジェクト";
			this.radioEqualLast.UseVisualStyleBackColor = true;
			this.radioEqualLast.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// radioEqualFirst
			// 
			this.radioEqualFirst.AutoSize = true;
			this.radioEqualFirst.Location = new System.Drawing.Point(16, 19);
			this.radioEqualFirst.Name = "radioEqualFirst";
			this.radioEqualFirst.Size = new System.Drawing.Size(181, 17);
			this.radioEqualFirst.TabIndex = 0;
			this.radioEqualFirst.TabStop = true;
			this.radioEqualFirst.Text = "最初に選択したオブジェクト";
			this.radioEqualFirst.UseVisualStyleBackColor = true;
			this.radioEqualFirst.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// groupBox10
			// 
			groupBox10.Controls.Add(this.chk_show_location_ref);
			groupBox10.Controls.Add(this.radioAlignLast);
			groupBox10.Controls.Add(this.radioAlignFirst);
			groupBox10.Controls.Add(this.radioAlignMost);
			groupBox10.Location = new System.Drawing.Point(6, 19);
			groupBox10.Name = "groupBox10";
			groupBox10.Size = new System.Drawing.Size(195, 119);
			groupBox10.TabIndex = 0;
			groupBox10.TabStop = false;
			groupBox10.Text = "位置揃えの基準";
			// 
			// chk_show_location_ref
			// 
			this.chk_show_location_ref.AutoSize = true;
			this.chk_show_location_ref.Location = new System.Drawing.Point(7, 94);
			this.chk_show_location_ref.Name = "chk_show_location_ref";
			this.chk_show_location_ref.Size = new System.Drawing.Size(170, 17);
			this.chk_show_location_ref.TabIndex = 3;
			this.chk_show_location_ref.Text = "基準点を画面上に表示する";
			this.chk_show_location_ref.UseVisualStyleBackColor = true;
			this.chk_show_location_ref.CheckedChanged += new System.EventHandler(this.chk_show_location_ref_CheckedChanged);
			// 
			// radioAlignLast
			// 
			this.radioAlignLast.AutoSize = true;
			this.radioAlignLast.Location = new System.Drawing.Point(16, 65);
			this.radioAlignLast.Name = "radioAlignLast";
			this.radioAlignLast.Size = new System.Drawing.Size(181, 17);
			this.radioAlignLast.TabIndex = 2;
			this.radioAlignLast.TabStop = true;
			this.radioAlignLast.Text = "最後に選択したオブジェクト";
			this.radioAlignLast.UseVisualStyleBackColor = true;
			this.radioAlignLast.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// radioAlignFirst
			// 
			this.radioAlignFirst.AutoSize = true;
			this.radioAlignFirst.Location = new System.Drawing.Point(16, 42);
			this.radioAlignFirst.Name = "radioAlignFirst";
			this.radioAlignFirst.Size = new System.Drawing.Size(181, 17);
			this.radioAlignFirst.TabIndex = 1;
			this.radioAlignFirst.TabStop = true;
			this.radioAlignFirst.Text = "最初に選択したオブジェクト";
			this.radioAlignFirst.UseVisualStyleBackColor = true;
			this.radioAlignFirst.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// radioAlignMost
			// 
			this.radioAlignMost.AutoSize = true;
			this.radioAlignMost.Location = new System.Drawing.Point(16, 19);
			this.radioAlignMost.Name = "radioAlignMost";
			this.radioAlignMost.Size = new System.Drawing.Size(157, 17);
			this.radioAlignMost.TabIndex = 0;
			this.radioAlignMost.TabStop = true;
			this.radioAlignMost.Text = "選択オブジェクトの先端";
			this.radioAlignMost.UseVisualStyleBackColor = true;
			this.radioAlignMost.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// groupBox11
			// 
			groupBox11.Controls.Add(label12);
			groupBox11.Controls.Add(this.btnImportString);
			groupBox11.Controls.Add(this.btnExportString);
			groupBox11.Location = new System.Drawing.Point(6, 132);
			groupBox11.Name = "groupBox11";
			groupBox11.Size = new System.Drawing.Size(414, 73);
			groupBox11.TabIndex = 4;
			groupBox11.TabStop = false;
			groupBox11.Text = "定型文";
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(10, 22);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(391, 13);
			label12.TabIndex = 0;
			label12.Text = "定型文に登録されたデータの書き出し、および、読み込みを行います。";
			// 
			// btnImportString
			// 
			this.btnImportString.Location = new System.Drawing.Point(166, 44);
			this.btnImportString.Name = "btnImportString";
			this.btnImportString.Size = new System.Drawing.Size(138, 23);
			this.btnImportString.TabIndex = 2;
			this.btnImportString.Text = "定型文のインポート";
			this.btnImportString.UseVisualStyleBackColor = true;
			this.btnImportString.Click += new System.EventHandler(this.btnImportString_Click);
			// 
			// btnExportString
			// 
			this.btnExportString.Location = new System.Drawing.Point(15, 44);
			this.btnExportString.Name = "btnExportString";
			this.btnExportString.Size = new System.Drawing.Size(138, 23);
			this.btnExportString.TabIndex = 1;
			this.btnExportString.Text = "定型文のエクスポート";
			this.btnExportString.UseVisualStyleBackColor = true;
			this.btnExportString.Click += new System.EventHandler(this.btnExportString_Click);
			// 
			// groupBox12
			// 
			groupBox12.Controls.Add(label14);
			groupBox12.Controls.Add(this.rdPrintTableInTable);
			groupBox12.Controls.Add(this.rdPrintTableInShow);
			groupBox12.Location = new System.Drawing.Point(6, 211);
			groupBox12.Name = "groupBox12";
			groupBox12.Size = new System.Drawing.Size(414, 101);
			groupBox12.TabIndex = 5;
			groupBox12.TabStop = false;
			groupBox12.Text = "表オブジェクトまたはラベルオブジェクト使用時の印刷設定";
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.ForeColor = System.Drawing.Color.Green;
			label14.Location = new System.Drawing.Point(10, 23);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(487, 26);
			label14.TabIndex = 0;
			label14.Text = "表オブジェクトまたはラベルオブジェクトと、表データとリンクしたオブジェクトが混在\r\nしている際の印刷時の動作を設定します。";
			// 
			// rdPrintTableInTable
			// 
			this.rdPrintTableInTable.AutoSize = true;
			this.rdPrintTableInTable.Location = new System.Drawing.Point(6, 76);
			this.rdPrintTableInTable.Name = "rdPrintTableInTable";
			this.rdPrintTableInTable.Size = new System.Drawing.Size(397, 17);
			this.rdPrintTableInTable.TabIndex = 2;
			this.rdPrintTableInTable.TabStop = true;
			this.rdPrintTableInTable.Text = "表データとリンクした文字オブジェクトを現在の表示で固定して印刷";
			this.rdPrintTableInTable.UseVisualStyleBackColor = true;
			this.rdPrintTableInTable.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// rdPrintTableInShow
			// 
			this.rdPrintTableInShow.AutoSize = true;
			this.rdPrintTableInShow.Location = new System.Drawing.Point(6, 55);
			this.rdPrintTableInShow.Name = "rdPrintTableInShow";
			this.rdPrintTableInShow.Size = new System.Drawing.Size(409, 17);
			this.rdPrintTableInShow.TabIndex = 1;
			this.rdPrintTableInShow.TabStop = true;
			this.rdPrintTableInShow.Text = "表オブジェクトまたはラベルオブジェクトを現在の表示で固定して印刷";
			this.rdPrintTableInShow.UseVisualStyleBackColor = true;
			this.rdPrintTableInShow.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// groupBox13
			// 
			groupBox13.Controls.Add(this.rdSelectBack);
			groupBox13.Controls.Add(this.rdSelectFront);
			groupBox13.Location = new System.Drawing.Point(6, 318);
			groupBox13.Name = "groupBox13";
			groupBox13.Size = new System.Drawing.Size(414, 44);
			groupBox13.TabIndex = 6;
			groupBox13.TabStop = false;
			groupBox13.Text = "Tabキーの動作設定";
			// 
			// rdSelectBack
			// 
			this.rdSelectBack.AutoSize = true;
			this.rdSelectBack.Location = new System.Drawing.Point(207, 19);
			this.rdSelectBack.Name = "rdSelectBack";
			this.rdSelectBack.Size = new System.Drawing.Size(241, 17);
			this.rdSelectBack.TabIndex = 1;
			this.rdSelectBack.TabStop = true;
			this.rdSelectBack.Text = "前面から背面のオブジェクトに移動する";
			this.rdSelectBack.UseVisualStyleBackColor = true;
			this.rdSelectBack.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// rdSelectFront
			// 
			this.rdSelectFront.AutoSize = true;
			this.rdSelectFront.Location = new System.Drawing.Point(6, 19);
			this.rdSelectFront.Name = "rdSelectFront";
			this.rdSelectFront.Size = new System.Drawing.Size(241, 17);
			this.rdSelectFront.TabIndex = 0;
			this.rdSelectFront.TabStop = true;
			this.rdSelectFront.Text = "背面から前面のオブジェクトに移動する";
			this.rdSelectFront.UseVisualStyleBackColor = true;
			this.rdSelectFront.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// groupBox14
			// 
			groupBox14.Controls.Add(this.rdCreateBack);
			groupBox14.Controls.Add(this.rdCreateFront);
			groupBox14.Location = new System.Drawing.Point(6, 368);
			groupBox14.Name = "groupBox14";
			groupBox14.Size = new System.Drawing.Size(414, 44);
			groupBox14.TabIndex = 7;
			groupBox14.TabStop = false;
			groupBox14.Text = "オブジェクト新規作成時の追加位置設定";
			// 
			// rdCreateBack
			// 
			this.rdCreateBack.AutoSize = true;
			this.rdCreateBack.Location = new System.Drawing.Point(211, 19);
			this.rdCreateBack.Name = "rdCreateBack";
			this.rdCreateBack.Size = new System.Drawing.Size(169, 17);
			this.rdCreateBack.TabIndex = 1;
			this.rdCreateBack.TabStop = true;
			this.rdCreateBack.Text = "重ね合わせの最背面に作成";
			this.rdCreateBack.UseVisualStyleBackColor = true;
			this.rdCreateBack.CheckedChanged += new System.EventHandler(this.rdCreateBack_CheckedChanged);
			// 
			// rdCreateFront
			// 
			this.rdCreateFront.AutoSize = true;
			this.rdCreateFront.Location = new System.Drawing.Point(6, 19);
			this.rdCreateFront.Name = "rdCreateFront";
			this.rdCreateFront.Size = new System.Drawing.Size(169, 17);
			this.rdCreateFront.TabIndex = 0;
			this.rdCreateFront.TabStop = true;
			this.rdCreateFront.Text = "重ね合わせの最前面に作成";
			this.rdCreateFront.UseVisualStyleBackColor = true;
			this.rdCreateFront.CheckedChanged += new System.EventHandler(this.rdCreateFront_CheckedChanged);
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label19.Location = new System.Drawing.Point(208, 51);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(175, 13);
			label19.TabIndex = 4;
			label19.Text = "ファイルを保持する期間（日）";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Location = new System.Drawing.Point(6, 82);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(235, 13);
			label18.TabIndex = 6;
			label18.Text = "バックアップファイルの保存先フォルダー";
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label17.Location = new System.Drawing.Point(208, 25);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(151, 13);
			label17.TabIndex = 1;
			label17.Text = "自動保存される間隔（分）";
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.checkAutosaveClean);
			this.groupBox17.Controls.Add(this.numericUpDownAutoSaveCleanTime);
			this.groupBox17.Controls.Add(label19);
			this.groupBox17.Controls.Add(label18);
			this.groupBox17.Controls.Add(this.btnAutoSavePathBrowse);
			this.groupBox17.Controls.Add(this.textAutoSavePath);
			this.groupBox17.Controls.Add(this.checkAutoSave);
			this.groupBox17.Controls.Add(this.numericUpDownAutoSaveTime);
			this.groupBox17.Controls.Add(label17);
			this.groupBox17.Location = new System.Drawing.Point(6, 18);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(414, 131);
			this.groupBox17.TabIndex = 0;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "自動データバックアップ設定";
			// 
			// checkAutosaveClean
			// 
			this.checkAutosaveClean.AutoSize = true;
			this.checkAutosaveClean.Location = new System.Drawing.Point(6, 51);
			this.checkAutosaveClean.Name = "checkAutosaveClean";
			this.checkAutosaveClean.Size = new System.Drawing.Size(254, 17);
			this.checkAutosaveClean.TabIndex = 3;
			this.checkAutosaveClean.Text = "バックアップファイルを自動的に削除する";
			this.checkAutosaveClean.UseVisualStyleBackColor = true;
			this.checkAutosaveClean.CheckedChanged += new System.EventHandler(this.CheckAutosaveClean_CheckedChanged);
			// 
			// numericUpDownAutoSaveCleanTime
			// 
			this.numericUpDownAutoSaveCleanTime.DecimalPlaces = 0;
			this.numericUpDownAutoSaveCleanTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.numericUpDownAutoSaveCleanTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownAutoSaveCleanTime.Location = new System.Drawing.Point(342, 48);
			this.numericUpDownAutoSaveCleanTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.numericUpDownAutoSaveCleanTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownAutoSaveCleanTime.Name = "numericUpDownAutoSaveCleanTime";
			this.numericUpDownAutoSaveCleanTime.Size = new System.Drawing.Size(45, 20);
			this.numericUpDownAutoSaveCleanTime.TabIndex = 5;
			this.numericUpDownAutoSaveCleanTime.Text = "10";
			this.numericUpDownAutoSaveCleanTime.UnitString = "分";
			this.numericUpDownAutoSaveCleanTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownAutoSaveCleanTime.ValueChanged += new System.EventHandler(this.NumericUpDownAutoSaveCleanTime_ValueChanged);
			// 
			// btnAutoSavePathBrowse
			// 
			this.btnAutoSavePathBrowse.Location = new System.Drawing.Point(333, 99);
			this.btnAutoSavePathBrowse.Name = "btnAutoSavePathBrowse";
			this.btnAutoSavePathBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnAutoSavePathBrowse.TabIndex = 8;
			this.btnAutoSavePathBrowse.Text = "参照";
			this.btnAutoSavePathBrowse.UseVisualStyleBackColor = true;
			this.btnAutoSavePathBrowse.Click += new System.EventHandler(this.btnAutoSavePathBrowse_Click);
			// 
			// textAutoSavePath
			// 
			this.textAutoSavePath.Location = new System.Drawing.Point(6, 101);
			this.textAutoSavePath.Name = "textAutoSavePath";
			this.textAutoSavePath.Size = new System.Drawing.Size(322, 20);
			this.textAutoSavePath.TabIndex = 7;
			this.textAutoSavePath.TextChanged += new System.EventHandler(this.textAutoSavePath_TextChanged);
			// 
			// checkAutoSave
			// 
			this.checkAutoSave.AutoSize = true;
			this.checkAutoSave.Location = new System.Drawing.Point(6, 25);
			this.checkAutoSave.Name = "checkAutoSave";
			this.checkAutoSave.Size = new System.Drawing.Size(158, 17);
			this.checkAutoSave.TabIndex = 0;
			this.checkAutoSave.Text = "自動バックアップを行う";
			this.checkAutoSave.UseVisualStyleBackColor = true;
			this.checkAutoSave.CheckedChanged += new System.EventHandler(this.checkAutoSave_CheckedChanged);
			// 
			// numericUpDownAutoSaveTime
			// 
			this.numericUpDownAutoSaveTime.DecimalPlaces = 0;
			this.numericUpDownAutoSaveTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.numericUpDownAutoSaveTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownAutoSaveTime.Location = new System.Drawing.Point(342, 22);
			this.numericUpDownAutoSaveTime.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.numericUpDownAutoSaveTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownAutoSaveTime.Name = "numericUpDownAutoSaveTime";
			this.numericUpDownAutoSaveTime.Size = new System.Drawing.Size(45, 20);
			this.numericUpDownAutoSaveTime.TabIndex = 2;
			this.numericUpDownAutoSaveTime.Text = "10";
			this.numericUpDownAutoSaveTime.UnitString = "分";
			this.numericUpDownAutoSaveTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownAutoSaveTime.ValueChanged += new System.EventHandler(this.numericUpDownAutoSaveTime_ValueChanged);
			// 
			// chkBPProcOpt
			// 
			this.chkBPProcOpt.AutoSize = true;
			this.chkBPProcOpt.Location = new System.Drawing.Point(6, 57);
			this.chkBPProcOpt.Name = "chkBPProcOpt";
			this.chkBPProcOpt.Size = new System.Drawing.Size(158, 17);
			this.chkBPProcOpt.TabIndex = 3;
			this.chkBPProcOpt.Text = "画像の最適化処理を行う";
			this.chkBPProcOpt.UseVisualStyleBackColor = true;
			this.chkBPProcOpt.CheckedChanged += new System.EventHandler(this.chk_BPProcOpt_CheckedChanged);
			// 
			// checkSaveNoReplace
			// 
			this.checkSaveNoReplace.AutoSize = true;
			this.checkSaveNoReplace.Location = new System.Drawing.Point(12, 166);
			this.checkSaveNoReplace.Name = "checkSaveNoReplace";
			this.checkSaveNoReplace.Size = new System.Drawing.Size(242, 17);
			this.checkSaveNoReplace.TabIndex = 1;
			this.checkSaveNoReplace.Text = "データファイルの上書き保存を禁止する";
			this.checkSaveNoReplace.UseVisualStyleBackColor = true;
			this.checkSaveNoReplace.CheckedChanged += new System.EventHandler(this.checkSaveNoReplace_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(263, 559);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 24);
			this.buttonCancel.TabIndex = 26;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(177, 559);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 24);
			this.btn_ok.TabIndex = 25;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// radioButtonAutoSettings
			// 
			this.radioButtonAutoSettings.AutoSize = true;
			this.radioButtonAutoSettings.Checked = true;
			this.radioButtonAutoSettings.Location = new System.Drawing.Point(15, 9);
			this.radioButtonAutoSettings.Name = "radioButtonAutoSettings";
			this.radioButtonAutoSettings.Size = new System.Drawing.Size(283, 17);
			this.radioButtonAutoSettings.TabIndex = 0;
			this.radioButtonAutoSettings.TabStop = true;
			this.radioButtonAutoSettings.Text = "自動設定(最後に入力した値が初期値となります)";
			this.radioButtonAutoSettings.UseVisualStyleBackColor = true;
			this.radioButtonAutoSettings.CheckedChanged += new System.EventHandler(this.radioButtonAutoSettings_CheckedChanged);
			// 
			// radioButtonManualSettings
			// 
			this.radioButtonManualSettings.AutoSize = true;
			this.radioButtonManualSettings.Location = new System.Drawing.Point(15, 30);
			this.radioButtonManualSettings.Name = "radioButtonManualSettings";
			this.radioButtonManualSettings.Size = new System.Drawing.Size(73, 17);
			this.radioButtonManualSettings.TabIndex = 1;
			this.radioButtonManualSettings.Text = "手動設定";
			this.radioButtonManualSettings.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Controls.Add(this.tabPage4);
			this.tabControl.Controls.Add(this.tabPage5);
			this.tabControl.Controls.Add(this.tabPage6);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(434, 552);
			this.tabControl.TabIndex = 3;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.radioButtonManualSettings);
			this.tabPage1.Controls.Add(groupBox1);
			this.tabPage1.Controls.Add(this.radioButtonAutoSettings);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(426, 526);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "属性初期値設定";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.chkUseVirtualGuide);
			this.tabPage2.Controls.Add(this.checkBoxShowSize);
			this.tabPage2.Controls.Add(this.groupBox15);
			this.tabPage2.Controls.Add(groupBox8);
			this.tabPage2.Controls.Add(groupBox6);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(426, 526);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "表示・整列";
			// 
			// chkUseVirtualGuide
			// 
			this.chkUseVirtualGuide.AutoSize = true;
			this.chkUseVirtualGuide.Location = new System.Drawing.Point(12, 411);
			this.chkUseVirtualGuide.Name = "chkUseVirtualGuide";
			this.chkUseVirtualGuide.Size = new System.Drawing.Size(170, 17);
			this.chkUseVirtualGuide.TabIndex = 4;
			this.chkUseVirtualGuide.Text = "仮想ガイド機能を使用する";
			this.chkUseVirtualGuide.UseVisualStyleBackColor = true;
			this.chkUseVirtualGuide.CheckedChanged += new System.EventHandler(this.chkUseVirtualGuide_CheckedChanged);
			// 
			// checkBoxShowSize
			// 
			this.checkBoxShowSize.AutoSize = true;
			this.checkBoxShowSize.Location = new System.Drawing.Point(12, 17);
			this.checkBoxShowSize.Name = "checkBoxShowSize";
			this.checkBoxShowSize.Size = new System.Drawing.Size(206, 17);
			this.checkBoxShowSize.TabIndex = 0;
			this.checkBoxShowSize.Text = "画面上に用紙サイズの表示を行う";
			this.checkBoxShowSize.UseVisualStyleBackColor = true;
			this.checkBoxShowSize.CheckedChanged += new System.EventHandler(this.checkBoxShowSize_CheckedChanged);
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.comboBoxPUnit);
			this.groupBox15.Controls.Add(this.label6);
			this.groupBox15.Controls.Add(this.label13);
			this.groupBox15.Controls.Add(this.comboBoxUnit);
			this.groupBox15.Location = new System.Drawing.Point(6, 43);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(414, 82);
			this.groupBox15.TabIndex = 1;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "単位設定";
			// 
			// comboBoxPUnit
			// 
			this.comboBoxPUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPUnit.FormattingEnabled = true;
			this.comboBoxPUnit.Location = new System.Drawing.Point(271, 47);
			this.comboBoxPUnit.Name = "comboBoxPUnit";
			this.comboBoxPUnit.Size = new System.Drawing.Size(99, 21);
			this.comboBoxPUnit.TabIndex = 1;
			this.comboBoxPUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxPUnit_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(19, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(241, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "定規・グリッドの表示、オブジェクトの情報";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(19, 55);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(139, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "属性設定の各種設定項目";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.FormattingEnabled = true;
			this.comboBoxUnit.Location = new System.Drawing.Point(271, 19);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.Size = new System.Drawing.Size(99, 21);
			this.comboBoxUnit.TabIndex = 0;
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.chkBPProcOpt);
			this.tabPage3.Controls.Add(this.chk_AutoShowConfirmLabelObj);
			this.tabPage3.Controls.Add(this.chk_AutoShowScannerDriverUI);
			this.tabPage3.Controls.Add(this.chk_NoneShow_AutoUpdate);
			this.tabPage3.Controls.Add(this.groupBox16);
			this.tabPage3.Controls.Add(this.btnClearHistory);
			this.tabPage3.Controls.Add(groupBox14);
			this.tabPage3.Controls.Add(groupBox13);
			this.tabPage3.Controls.Add(groupBox12);
			this.tabPage3.Controls.Add(groupBox11);
			this.tabPage3.Controls.Add(this.chk_InputStringWithKeyDown);
			this.tabPage3.Controls.Add(this.chk_Show_StartWindow);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(426, 526);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "その他";
			// 
			// chk_AutoShowConfirmLabelObj
			// 
			this.chk_AutoShowConfirmLabelObj.AutoSize = true;
			this.chk_AutoShowConfirmLabelObj.Location = new System.Drawing.Point(6, 102);
			this.chk_AutoShowConfirmLabelObj.Name = "chk_AutoShowConfirmLabelObj";
			this.chk_AutoShowConfirmLabelObj.Size = new System.Drawing.Size(290, 17);
			this.chk_AutoShowConfirmLabelObj.TabIndex = 2;
			this.chk_AutoShowConfirmLabelObj.Text = "ラベルオブジェクト作成時に注意事項を表示する";
			this.chk_AutoShowConfirmLabelObj.UseVisualStyleBackColor = true;
			this.chk_AutoShowConfirmLabelObj.CheckedChanged += new System.EventHandler(this.chk_AutoShowScannerDriverUI_CheckedChanged);
			// 
			// chk_AutoShowScannerDriverUI
			// 
			this.chk_AutoShowScannerDriverUI.AutoSize = true;
			this.chk_AutoShowScannerDriverUI.Location = new System.Drawing.Point(6, 79);
			this.chk_AutoShowScannerDriverUI.Name = "chk_AutoShowScannerDriverUI";
			this.chk_AutoShowScannerDriverUI.Size = new System.Drawing.Size(254, 17);
			this.chk_AutoShowScannerDriverUI.TabIndex = 2;
			this.chk_AutoShowScannerDriverUI.Text = "スキャン時にカンタン設定画面を表示する";
			this.chk_AutoShowScannerDriverUI.UseVisualStyleBackColor = true;
			this.chk_AutoShowScannerDriverUI.CheckedChanged += new System.EventHandler(this.chk_AutoShowScannerDriverUI_CheckedChanged);
			// 
			// chk_NoneShow_AutoUpdate
			// 
			this.chk_NoneShow_AutoUpdate.AutoSize = true;
			this.chk_NoneShow_AutoUpdate.Location = new System.Drawing.Point(6, 57);
			this.chk_NoneShow_AutoUpdate.Name = "chk_NoneShow_AutoUpdate";
			this.chk_NoneShow_AutoUpdate.Size = new System.Drawing.Size(254, 17);
			this.chk_NoneShow_AutoUpdate.TabIndex = 2;
			this.chk_NoneShow_AutoUpdate.Text = "起動時に自動更新ウィンドウを表示しない";
			this.chk_NoneShow_AutoUpdate.UseVisualStyleBackColor = true;
			this.chk_NoneShow_AutoUpdate.Visible = false;
			this.chk_NoneShow_AutoUpdate.CheckedChanged += new System.EventHandler(this.chk_NoneShow_AutoUpdate_CheckedChanged);
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.btnBrowseDefaultPath);
			this.groupBox16.Controls.Add(this.txtDefaultPath);
			this.groupBox16.Controls.Add(this.radioDefaultToSave);
			this.groupBox16.Controls.Add(this.radioDefaultToLast);
			this.groupBox16.Location = new System.Drawing.Point(6, 418);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(414, 71);
			this.groupBox16.TabIndex = 8;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "データファイル保存先の設定";
			// 
			// btnBrowseDefaultPath
			// 
			this.btnBrowseDefaultPath.Location = new System.Drawing.Point(333, 40);
			this.btnBrowseDefaultPath.Name = "btnBrowseDefaultPath";
			this.btnBrowseDefaultPath.Size = new System.Drawing.Size(75, 23);
			this.btnBrowseDefaultPath.TabIndex = 3;
			this.btnBrowseDefaultPath.Text = "参照";
			this.btnBrowseDefaultPath.UseVisualStyleBackColor = true;
			this.btnBrowseDefaultPath.Click += new System.EventHandler(this.btnBrowseDefaultPath_Click);
			// 
			// txtDefaultPath
			// 
			this.txtDefaultPath.Location = new System.Drawing.Point(6, 42);
			this.txtDefaultPath.Name = "txtDefaultPath";
			this.txtDefaultPath.Size = new System.Drawing.Size(322, 20);
			this.txtDefaultPath.TabIndex = 2;
			this.txtDefaultPath.TextChanged += new System.EventHandler(this.txtDefaultPath_TextChanged);
			// 
			// radioDefaultToSave
			// 
			this.radioDefaultToSave.AutoSize = true;
			this.radioDefaultToSave.Location = new System.Drawing.Point(211, 19);
			this.radioDefaultToSave.Name = "radioDefaultToSave";
			this.radioDefaultToSave.Size = new System.Drawing.Size(181, 17);
			this.radioDefaultToSave.TabIndex = 1;
			this.radioDefaultToSave.TabStop = true;
			this.radioDefaultToSave.Text = "保存を行うフォルダーを指定";
			this.radioDefaultToSave.UseVisualStyleBackColor = true;
			this.radioDefaultToSave.CheckedChanged += new System.EventHandler(this.radioDefaultToSave_CheckedChanged);
			// 
			// radioDefaultToLast
			// 
			this.radioDefaultToLast.AutoSize = true;
			this.radioDefaultToLast.Location = new System.Drawing.Point(6, 19);
			this.radioDefaultToLast.Name = "radioDefaultToLast";
			this.radioDefaultToLast.Size = new System.Drawing.Size(205, 17);
			this.radioDefaultToLast.TabIndex = 0;
			this.radioDefaultToLast.TabStop = true;
			this.radioDefaultToLast.Text = "最後に使用したフォルダーに保存";
			this.radioDefaultToLast.UseVisualStyleBackColor = true;
			this.radioDefaultToLast.CheckedChanged += new System.EventHandler(this.radioDefaultToLast_CheckedChanged);
			// 
			// btnClearHistory
			// 
			this.btnClearHistory.Location = new System.Drawing.Point(12, 495);
			this.btnClearHistory.Name = "btnClearHistory";
			this.btnClearHistory.Size = new System.Drawing.Size(195, 23);
			this.btnClearHistory.TabIndex = 9;
			this.btnClearHistory.Text = "ファイルの使用履歴を削除する";
			this.btnClearHistory.UseVisualStyleBackColor = true;
			this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
			// 
			// chk_InputStringWithKeyDown
			// 
			this.chk_InputStringWithKeyDown.AutoSize = true;
			this.chk_InputStringWithKeyDown.Location = new System.Drawing.Point(6, 34);
			this.chk_InputStringWithKeyDown.Name = "chk_InputStringWithKeyDown";
			this.chk_InputStringWithKeyDown.Size = new System.Drawing.Size(326, 17);
			this.chk_InputStringWithKeyDown.TabIndex = 1;
			this.chk_InputStringWithKeyDown.Text = "文字オブジェクトをクリックで即時入力状態へ移行する";
			this.chk_InputStringWithKeyDown.UseVisualStyleBackColor = true;
			this.chk_InputStringWithKeyDown.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// chk_Show_StartWindow
			// 
			this.chk_Show_StartWindow.AutoSize = true;
			this.chk_Show_StartWindow.Location = new System.Drawing.Point(6, 11);
			this.chk_Show_StartWindow.Name = "chk_Show_StartWindow";
			this.chk_Show_StartWindow.Size = new System.Drawing.Size(242, 17);
			this.chk_Show_StartWindow.TabIndex = 0;
			this.chk_Show_StartWindow.Text = "起動時にスタートウィンドウを表示する";
			this.chk_Show_StartWindow.UseVisualStyleBackColor = true;
			this.chk_Show_StartWindow.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.buttonDefaultTypography);
			this.tabPage4.Controls.Add(this.textBoxCantEndLine);
			this.tabPage4.Controls.Add(this.textBoxCantStartLine);
			this.tabPage4.Controls.Add(this.label16);
			this.tabPage4.Controls.Add(this.label15);
			this.tabPage4.Controls.Add(this.checkBoxTypography1);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(426, 526);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "禁則処理";
			// 
			// buttonDefaultTypography
			// 
			this.buttonDefaultTypography.Location = new System.Drawing.Point(267, 131);
			this.buttonDefaultTypography.Name = "buttonDefaultTypography";
			this.buttonDefaultTypography.Size = new System.Drawing.Size(115, 22);
			this.buttonDefaultTypography.TabIndex = 5;
			this.buttonDefaultTypography.Text = "初期状態に戻す";
			this.buttonDefaultTypography.UseVisualStyleBackColor = true;
			this.buttonDefaultTypography.Click += new System.EventHandler(this.buttonDefaultTypography_Click);
			// 
			// textBoxCantEndLine
			// 
			this.textBoxCantEndLine.Location = new System.Drawing.Point(33, 86);
			this.textBoxCantEndLine.Name = "textBoxCantEndLine";
			this.textBoxCantEndLine.Size = new System.Drawing.Size(371, 20);
			this.textBoxCantEndLine.TabIndex = 4;
			this.textBoxCantEndLine.TextChanged += new System.EventHandler(this.textBoxCantEndLine_TextChanged);
			// 
			// textBoxCantStartLine
			// 
			this.textBoxCantStartLine.Location = new System.Drawing.Point(33, 38);
			this.textBoxCantStartLine.Name = "textBoxCantStartLine";
			this.textBoxCantStartLine.Size = new System.Drawing.Size(371, 20);
			this.textBoxCantStartLine.TabIndex = 2;
			this.textBoxCantStartLine.TextChanged += new System.EventHandler(this.textBoxCantStartLine_TextChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(30, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(79, 13);
			this.label16.TabIndex = 3;
			this.label16.Text = "行末禁則文字";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(30, 22);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 13);
			this.label15.TabIndex = 1;
			this.label15.Text = "行頭禁則文字";
			// 
			// checkBoxTypography1
			// 
			this.checkBoxTypography1.AutoSize = true;
			this.checkBoxTypography1.Location = new System.Drawing.Point(47, 217);
			this.checkBoxTypography1.Name = "checkBoxTypography1";
			this.checkBoxTypography1.Size = new System.Drawing.Size(242, 17);
			this.checkBoxTypography1.TabIndex = 6;
			this.checkBoxTypography1.Text = "起動時にスタートウィンドウを表示する";
			this.checkBoxTypography1.UseVisualStyleBackColor = true;
			this.checkBoxTypography1.Visible = false;
			this.checkBoxTypography1.CheckedChanged += new System.EventHandler(this.checkBoxTypography_CheckedChanged);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox17);
			this.tabPage5.Controls.Add(this.checkSaveNoReplace);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(426, 526);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "データ保存";
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage6.Controls.Add(this.comboBoxUseDateFormat);
			this.tabPage6.Controls.Add(this.label28);
			this.tabPage6.Controls.Add(this.txtOther3);
			this.tabPage6.Controls.Add(this.label27);
			this.tabPage6.Controls.Add(this.txtOther1);
			this.tabPage6.Controls.Add(this.label26);
			this.tabPage6.Controls.Add(this.txtOther2);
			this.tabPage6.Controls.Add(this.label25);
			this.tabPage6.Controls.Add(this.txtNumber);
			this.tabPage6.Controls.Add(this.label21);
			this.tabPage6.Controls.Add(this.txtName);
			this.tabPage6.Controls.Add(this.label20);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(426, 526);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "インボイス";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(30, 149);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(67, 13);
			this.label28.TabIndex = 13;
			this.label28.Text = "取引年月日";
			// 
			// txtOther3
			// 
			this.txtOther3.Location = new System.Drawing.Point(29, 344);
			this.txtOther3.Name = "txtOther3";
			this.txtOther3.Size = new System.Drawing.Size(371, 20);
			this.txtOther3.TabIndex = 12;
			this.txtOther3.TextChanged += new System.EventHandler(this.Invoice_TextChanged);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(26, 328);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(112, 13);
			this.label27.TabIndex = 11;
			this.label27.Text = "他、任意の文字列 3";
			// 
			// txtOther1
			// 
			this.txtOther1.Location = new System.Drawing.Point(29, 222);
			this.txtOther1.Name = "txtOther1";
			this.txtOther1.Size = new System.Drawing.Size(371, 20);
			this.txtOther1.TabIndex = 10;
			this.txtOther1.TextChanged += new System.EventHandler(this.Invoice_TextChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(26, 206);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(112, 13);
			this.label26.TabIndex = 9;
			this.label26.Text = "他、任意の文字列 1";
			// 
			// txtOther2
			// 
			this.txtOther2.Location = new System.Drawing.Point(29, 280);
			this.txtOther2.Name = "txtOther2";
			this.txtOther2.Size = new System.Drawing.Size(371, 20);
			this.txtOther2.TabIndex = 8;
			this.txtOther2.TextChanged += new System.EventHandler(this.Invoice_TextChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(26, 264);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(112, 13);
			this.label25.TabIndex = 7;
			this.label25.Text = "他、任意の文字列 2";
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(33, 106);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(371, 20);
			this.txtNumber.TabIndex = 6;
			this.txtNumber.TextChanged += new System.EventHandler(this.Invoice_TextChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(30, 90);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(55, 13);
			this.label21.TabIndex = 5;
			this.label21.Text = "登録番号";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(33, 52);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(371, 20);
			this.txtName.TabIndex = 4;
			this.txtName.TextChanged += new System.EventHandler(this.Invoice_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(30, 36);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(67, 13);
			this.label20.TabIndex = 3;
			this.label20.Text = "発行者名称";
			// 
			// btn_apply
			// 
			this.btn_apply.Location = new System.Drawing.Point(349, 559);
			this.btn_apply.Name = "btn_apply";
			this.btn_apply.Size = new System.Drawing.Size(75, 24);
			this.btn_apply.TabIndex = 1;
			this.btn_apply.Text = "適\u3000用";
			this.btn_apply.UseVisualStyleBackColor = true;
			this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
			// 
			// comboBoxUseDateFormat
			// 
			this.comboBoxUseDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUseDateFormat.FormattingEnabled = true;
			this.comboBoxUseDateFormat.ItemHeight = 13;
			this.comboBoxUseDateFormat.Location = new System.Drawing.Point(33, 165);
			this.comboBoxUseDateFormat.Name = "comboBoxUseDateFormat";
			this.comboBoxUseDateFormat.Size = new System.Drawing.Size(234, 21);
			this.comboBoxUseDateFormat.TabIndex = 14;
			this.comboBoxUseDateFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxUseDateFormat_SelectedIndexChanged);
			// 
			// SetDefaultProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 592);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.btn_apply);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetDefaultProperty";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "環境設定";
			this.Load += new System.EventHandler(this.SetDefaultProperty_Load);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPaddingTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsOfRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsPerRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox7.ResumeLayout(false);
			groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_v)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_h)).EndInit();
			groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			groupBox10.ResumeLayout(false);
			groupBox10.PerformLayout();
			groupBox11.ResumeLayout(false);
			groupBox11.PerformLayout();
			groupBox12.ResumeLayout(false);
			groupBox12.PerformLayout();
			groupBox13.ResumeLayout(false);
			groupBox13.PerformLayout();
			groupBox14.ResumeLayout(false);
			groupBox14.PerformLayout();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveCleanTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
