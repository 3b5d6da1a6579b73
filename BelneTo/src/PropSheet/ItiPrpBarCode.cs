/*
 * Shows and edits the settings of the barcode objects selected in the main view. RestoreProperties
 * rebuilds m_listSelectedBarCode from the view's selection and copies one barcode's values into
 * the m_cur* fields and the controls. Each control handler updates an m_cur* field, usually pushes
 * an undo snapshot through ItiUndoRedoAction.Add, and calls ReloadBarCodeObject, which copies
 * every m_cur* field onto every selected barcode. IsLoading is the shared guard: while it is true
 * the handlers return at once, so code can fill controls without writing back to the objects.
 * Sizes are kept in pixels and shown in document units through convertHResolution and
 * convertVResolution, and the table-link controls work only when the spreadsheet has exactly one
 * sheet.
 */
using Itipro.dialogs;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ItiProLib.Types;

namespace BelneTo.PropSheet
{
    public partial class ItiPrpBarCode : BelneTo.Extension.Form4Prop, InterfaceObjectProperty
    {
        #region Class Variables

        /// <summary>
        /// Filled on GotFocus of the name box in the fixed sub form, so that txt_name_LostFocus can
        /// put the old name back when the document rejects the new one.
        /// </summary>
        private string strTxtName;          // テキストボックスの変更前文字列を保存する文字列
        /// <summary>
        /// Filled on GotFocus of the font combo; cmbBarcodeFontName_LostFocus puts it back when the
        /// typed text matches no item in the list.
        /// </summary>
        private string strFontName;         // テキストボックスの変更前文字列を保存する文字列

        // ダイアログ内で保持するカレント値
        public int m_curnType = 0;

        /// <summary>
        /// Set from the selected item text of cmbBarcodeSelect and written to each object's
        /// m_BarCodeType. InitBarcodeType branches on the combo's text, not on this field.
        /// </summary>
        public string m_curBarCodeType = "JAN13";               // 文字種

        /// <summary>
        /// BarCodeTextChanged compares this value with each object's m_BarCodeText to decide
        /// whether anything changed. For a linked barcode the value is also written into the
        /// spreadsheet cell.
        /// </summary>
        public string m_curBarCodeText = "1234567890128";       // バーコード文字列

        /// <summary>
        /// A value of -1 means no row. RestoreProperties copies it from a single selected barcode.
        /// BarCodeTextChanged writes it back to the object only after a key press in the text box,
        /// and only when one barcode is selected and the value is 0 or more.
        /// </summary>
        private int m_nTableRowIndex = -1;                      // 表データの行番号

        /// <summary>
        /// 0 puts the text on top, 1 below and 2 separated; the pos_tp, pos_bt and pos_sp buttons
        /// mirror it. InitBarcodeType changes 2 to 1 for every type except JAN13, because only
        /// JAN13 enables pos_sp.
        /// </summary>
        public int m_curCodePosition = 2;       // バーコードの文字位置

        /// <summary>
        /// trans_showtext_selectionChanged also uses it to enable the position buttons, the
        /// distance spinner and the check-digit button.
        /// </summary>
        public bool m_curShowText = true;       // バーコードの文字を表示する

        /// <summary>
        /// Stored in pixels. spin_distance shows it in document units through convertVResolution
        /// with bReal set to true.
        /// </summary>
        public float m_curDistance = 0;         // バーと文字列の間隔

        /// <summary>
        /// Kept in step with m_curnCheckDigit: the text is the selected combo item and the index is
        /// its position in the items that InitBarcodeType loaded for the current type.
        /// </summary>
        public string m_curCheckDigit = "なし";     // バーコード検査符

        /// <summary>
        /// Index into cmb_checkDigit.Items. The list is refilled per type, so an index is only
        /// meaningful together with the type it was chosen under.
        /// </summary>
        public int m_curnCheckDigit = 0;            // バーコード検査符

        /// <summary>
        /// Also enables or disables the start and end character combos in
        /// trans_checkdigit_selectionChanged.
        /// </summary>
        public bool m_curShowCheckDigit = true;     // バーコードにバーコード検査符を印刷する

        /// <summary>
        /// Empty until InitBarcodeType or RestoreProperties fills it. It stays empty for JAN13,
        /// whose start combo gets no items.
        /// </summary>
        public string m_curStartCharacter = "";     // スタート文字

        /// <summary>
        /// Index into cmb_startCharacter.Items. For CODE128 the default is 3, the "Auto" entry.
        /// </summary>
        public int m_curnStartCharacter = 0;        // スタート文字

        /// <summary>
        /// Filled only for NW-7 and CODE39. For CODE128 and JAN13 the end combo stays empty, so
        /// InitBarcodeType leaves this value as it was.
        /// </summary>
        public string m_curEndCharacter = "";     // エンド文字

        /// <summary>
        /// Index into cmb_endCharacter.Items, set alongside m_curEndCharacter.
        /// </summary>
        public int m_curnEndCharacter = 0;        // エンド文字

        /// <summary>
        /// Changed only through cmbBarcodeFontName_SelectedIndexChanged. That handler accepts only
        /// names that are items in the font combo.
        /// </summary>
        public string m_curFontName = "ＭＳ ゴシック";     // フォント名

        /// <summary>
        /// Used as the fixed size when automatic sizing is off. setCmbBarcodeFontSize keeps it a
        /// whole number from 1 to 999.
        /// </summary>
        public float m_curFontSize = 48f;     // フォントサイズ

        /// <summary>
        /// When true, the size combo and the plus and minus buttons are disabled, and
        /// checkBoxBarcodeFontSizeAuto_selectionChanged copies each object's m_nAutoFontSize into
        /// the size.
        /// </summary>
        public bool m_curFontSizeAuto = true;       // フォントサイズ自動

        /// <summary>
        /// Holds pixels after InitBarcodeType has converted the per-type default from document
        /// units.
        /// </summary>
        public float m_curBarHeight = 15;           // バーの高さ

        /// <summary>
        /// Holds pixels. numericUpDown_Narrow_ValueChanged also copies it into m_curCharacterSpace.
        /// </summary>
        public float m_curNarrow = 0.254f;          // バーの最小幅

        /// <summary>
        /// Holds pixels. It is overwritten whenever the narrow width or the preview percent
        /// changes.
        /// </summary>
        public float m_curCharacterSpace = 0.254f;  // 文字間のスペース

        /// <summary>
        /// A plain multiplier with no unit conversion. The spinner limits it to 2.0 to 3.0 in steps
        /// of 0.1.
        /// </summary>
        public float m_curRatio = 2.5f;             // 太いバーの倍率

        /// <summary>
        /// The spinner limits it to 80 to 200. numericUpDown_ratioPercent_ValueChanged derives the
        /// bar height and narrow width from it.
        /// </summary>
        public float m_curPercent = 100;            // プレビュー表示率

        /// <summary>
        /// Set to true by the font-size and bar-dimension handlers and copied onto each object.
        /// Nothing here sets it back to false.
        /// </summary>
        public bool m_curValueChanged = false;      // 値の変更判定

        /// <summary>
        /// Rebuilt by RestoreProperties and read by every handler. Several methods index element 0,
        /// so they expect at least one barcode to be selected.
        /// </summary>
        private List<ItiBarCode> m_listSelectedBarCode = new List<ItiBarCode>();

        /// <summary>
        /// Last font size that setCmbBarcodeFontSize accepted. It is restored whenever a typed or
        /// stepped size is rejected.
        /// </summary>
        private float fPrevFontSize = 48f;

        /// <summary>
        /// Compared with the link flag worked out near the end of RestoreProperties.
        /// EnableLinkTableControls runs only when the two differ, and this field then takes the new
        /// value.
        /// </summary>
        [NonSerialized]
        private bool lastNoLink = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Layout must exist before InitForm, the localisation calls and the list fills touch the
        /// controls, so InitializeComponent runs first. The font-name combo is not filled here;
        /// VisibleChanged fills it the first time the panel is shown.
        /// </summary>
        public ItiPrpBarCode()
        {
            InitializeComponent();

            // 各コントロールにプロパティを割り当てる
            InitForm("tmpPanelMain");

            // ローカライズ
            BelneToLib.ResetControlFont(this);

            // コントロールの配置
            BelneToLib.ResetControlPosition(this);

            // デフォルトの文字表示
            trans_showtext.Selected = true;

            // フォントサイズのリストデータをコピーする
            foreach (int number in ItiObjectView.m_nlistFontSize)
            {
                // The sizes are stored as strings, and setCmbBarcodeFontSize later parses the
                // combo text back with Convert.ToSingle.
                cmbBarcodeFontSize.Items.Add(Convert.ToString(number));
            }

            // Start markers for the trace log. ItiPrpBarCode_InitFontCombo writes the matching end
            // marker for IPR-1-3-4.
            ItiApp.WriteBJYLogFile("<< IPR-1-3(S)");
            ItiApp.WriteBJYLogFile("<< IPR-1-3-4(S)");
            ItiApp.WriteBJYLogFile("<< IPR-1-3-9(S)");

            // リンクテーブルの列名をコンボボックスに登録する
            LoadTableColumnLabel();

            // Previewを更新する
            RefreshPreview();
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns null when the fixed sub form does not exist. UpdateControls and
        /// RestoreProperties use the result without checking it, so they rely on that form being
        /// present.
        /// </summary>
        private BelneTo.Extension.NumericUpDownEx num_curl
        {
            get
            {
                return ItiApp.MainFrame.form_view_fixsub != null ? ItiApp.MainFrame.form_view_fixsub.num_curl : null;
            }
        }

        /// <summary>
        /// Like num_curl, this borrows a control from the fixed sub form and returns null when that
        /// form is absent.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_CW
        {
            get
            {
                return ItiApp.MainFrame.form_view_fixsub != null ? ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW : null;
            }
        }

        /// <summary>
        /// Counterpart of btn_rotate_CW. UpdateControls sets both buttons in a single chained
        /// assignment.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_W
        {
            get
            {
                return ItiApp.MainFrame.form_view_fixsub != null ? ItiApp.MainFrame.form_view_fixsub.btn_rotate_W : null;
            }
        }

        /// <summary>
        /// While true, every change handler here returns at once. Code that sets control values
        /// sets it first, so the controls and the objects do not feed back into each other.
        /// </summary>
        public bool IsLoading
        {
            get;
            set;
        }

        #endregion

        #region InterfaceObjectProperty

        /// <summary>
        /// 設定ダイアログのコントールの配置用パネル
        /// </summary>
        public Control PropertyContainer
        {
            // The host places this panel's contents; the form itself serves only as the designer
            // surface.
            get { return panel1; }
        }

        /// <summary>
        /// 選択中のバーコードに合わせてコントロールの有効/無効を更新する
        /// </summary>
        public void UpdateControls()
        {
            // Nothing is selected, so there is no element 0 to read below.
            if (m_listSelectedBarCode.Count == 0) return;

            // The name box can be edited only when exactly one barcode is selected. It is never
            // editable while ForcedEdit_LabelTable is set.
            if (ItiApp.MainFrame.form_view_fixsub != null)
            {
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = false;
                else
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = m_listSelectedBarCode.Count == 1;
            }

            bool bNoLink = false;
            foreach (ItiBarCode r in m_listSelectedBarCode)
            {
                if (r.IsLink)
                {
                    bNoLink = false;
                    break;
                }
            }

            // Here the spreadsheet is only checked for its sheet count. Linking is offered only
            // for exactly one sheet.
            FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
            // The two flags are ANDed over each neighbouring pair, so they stay true only when
            // every selected barcode has the same IsLink and TableFieldIndex. With a single
            // selection the loop does not run and both stay true.
            bool bSameLink = true;
            bool bSameField = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                bSameLink = bSameLink && m_listSelectedBarCode[i].IsLink == m_listSelectedBarCode[i - 1].IsLink;
                bSameField = bSameField && m_listSelectedBarCode[i].TableFieldIndex == m_listSelectedBarCode[i - 1].TableFieldIndex;
            }

            // No spreadsheet, or more than one sheet, turns both link controls off whatever the
            // objects hold.
            if (spread == null || spread.Sheets.Count != 1)
            {
                chkBarLinkTable.Enabled = false;
                cmbBarLinkTable.Enabled = false;
            }
            else
            {
                // Changing Selected and SelectedIndex would otherwise run
                // barLinkTable_selectionChanged and cmbBarLinkTable_SelectedIndexChanged and
                // rewrite the objects.
                IsLoading = true;
                if (bSameLink)
                {
                    chkBarLinkTable.Enabled = !bNoLink;
                    chkBarLinkTable.Selected = m_listSelectedBarCode[0].IsLink;
                    cmbBarLinkTable.Enabled = m_listSelectedBarCode[0].IsLink;
                    // Combo items start at sheet column 1, so the index is TableFieldIndex minus
                    // 1. For example, field 3 shows item 2, and a field of 0 or -1 shows item 0.
                    if (bSameField)
                        cmbBarLinkTable.SelectedIndex = m_listSelectedBarCode[0].TableFieldIndex > 0 ? m_listSelectedBarCode[0].TableFieldIndex - 1 : 0;
                    else
                        cmbBarLinkTable.SelectedIndex = -1;
                }
                else
                {
                    // Mixed link states among the selection: the link button shows as on and no
                    // column is selected.
                    chkBarLinkTable.Enabled = !bNoLink;
                    cmbBarLinkTable.Enabled = true;
                    chkBarLinkTable.Selected = true;
                    cmbBarLinkTable.SelectedIndex = -1;
                }
                IsLoading = false;
            }

            // 回転の操作は固定・グループ時は無効
            IsLoading = true;
            // Rotation is allowed only when chk_fix is off and the first selected barcode is not a
            // group member. The chained assignment gives both rotate buttons and bRotate the same
            // value.
            BelneTo.Extension.NumericUpDownEx numCurl = num_curl;
            bool bRotate = btn_rotate_CW.Enabled = btn_rotate_W.Enabled = !chk_fix.Checked && !m_listSelectedBarCode[0].m_bIsGroupMember;
            numCurl.Enabled = bRotate;
            IsLoading = false;
        }

        /// <summary>
        /// フォント名のコンボボックスを初期化する
        /// </summary>
        private void ItiPrpBarCode_InitFontCombo()
        {
            // The combo is filled once; later calls through VisibleChanged return here.
            if (cmbBarcodeFontName.Items.Count > 0) return;

            // True when the shared font-name and charset lists already hold entries. If reading
            // their counts throws, for example because a list is null, both lists are replaced
            // with empty ones and the system enumeration below runs.
            bool bLoaded = false;
            try
            {
                bLoaded = ItiApp.m_listFontNames.Count > 0 && ItiApp.m_listCharset.Count > 0;
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
                ItiApp.m_listFontNames = new List<string>();
                ItiApp.m_listCharset = new List<byte>();
            }
            ItiApp.WriteBJYLogFile(">> IPR-1-3-4(E)");

            if (bLoaded)
            {
                // 取得済みのフォント名を登録する
                ItiApp.WriteBJYLogFile("<< IPR-1-3-5(S)");
                try
                {
                    // The cached names are copied into the combo directly, with no new font
                    // objects created.
                    foreach (string sName in ItiApp.m_listFontNames)
                    {
                        cmbBarcodeFontName.Items.Add(sName);
                    }
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                ItiApp.WriteBJYLogFile(">> IPR-1-3-5(E)");
            }
            else
            {
                // システムのフォント一覧を取得して登録する
                ItiApp.WriteBJYLogFile("<< IPR-1-3-6(S)");
                try
                {
                    ItiApp.WriteBJYLogFile("<< IPR-1-3-7(S)");
                    // GetEnumFontFamilies returns one string of lines separated by "\r\n", each in
                    // the form "name:charset".
                    string sFonts = ItiApp.GetEnumFontFamilies();
                    ItiApp.WriteBJYLogFile(">> IPR-1-3-7(E)");

                    ItiApp.WriteBJYLogFile("<< IPR-1-3-8(S)");
                    int nPos = 0;
                    // Each pass takes one line off the front of sFonts until nothing is left.
                    while (sFonts.Length > 0)
                    {
                        nPos = sFonts.IndexOf("\r\n");
                        // The last line has no trailing "\r\n", so the rest of the string is used
                        // as the line.
                        if (nPos < 0) nPos = sFonts.Length;

                        string sLine = sFonts.Substring(0, nPos);
                        // Empty lines, such as those between two consecutive separators, are
                        // skipped.
                        if (sLine.Length > 0)
                        {
                            // 「フォント名:文字セット」の形式
                            int nIndex = sLine.LastIndexOf(":");
                            // LastIndexOf splits at the final colon, so a font name that contains
                            // a colon stays whole. Lines with no colon are ignored.
                            if (nIndex >= 0)
                            {
                                try
                                {
                                    string sFontName = sLine.Substring(0, nIndex);
                                    string sCharset = sLine.Substring(nIndex + 1);
                                    nIndex = ItiApp.m_listFontNames.IndexOf(sFontName);
                                    // For a new name the charset is parsed before either list is
                                    // changed. A charset that is not a number or is over 255
                                    // throws, and then neither list gets an entry, so the two
                                    // lists stay the same length and index for index.
                                    if (nIndex == -1)
                                    {
                                        try
                                        {
                                            byte charset = Convert.ToByte(sCharset);
                                            ItiApp.m_listFontNames.Add(sFontName);
                                            ItiApp.m_listCharset.Add(charset);
                                            ItiFont font = ItiFont.CreateItiFont(sFontName, 8, FontStyle.Regular);
                                            font = ItiFont.CreateItiFont(sFontName, 8, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                                            cmbBarcodeFontName.Items.Add(font.lfFaceName);
                                        }
                                        catch (Exception ex)
                                        {
                                            ItiApp.WriteBJYLogFile(ex.ToString());
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // For a name already listed, the stored charset is
                                            // replaced only when it is 0 or 1; any higher stored
                                            // value is kept.
                                            if (ItiApp.m_listCharset[nIndex] <= 1)
                                                ItiApp.m_listCharset[nIndex] = Convert.ToByte(sCharset);
                                        }
                                        catch (Exception ex)
                                        {
                                            ItiApp.WriteBJYLogFile(ex.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ItiApp.WriteBJYLogFile(ex.ToString());
                                }
                            }
                        }

                        // Skips the line and its two-character separator. For example,
                        // "A:0\r\nB:1" has nPos 3, so the next pass sees "B:1"; that pass finds no
                        // separator, sets nPos to 3 and empties the string.
                        if (nPos != sFonts.Length)
                            sFonts = sFonts.Substring(nPos + 2);
                        else
                            sFonts = "";
                    }
                    ItiApp.WriteBJYLogFile(">> IPR-1-3-8(E)");
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                ItiApp.WriteBJYLogFile(">> IPR-1-3-6(E)");
            }
        }

        #region メソッド

        /// <summary>
        /// フォームが表示されたときの処理
        /// </summary>
        public void VisibleChanged(bool bShow)
        {
            // The font list is built the first time the panel becomes visible, not in the
            // constructor.
            if (bShow)
            {
                ItiPrpBarCode_InitFontCombo();
            }
        }

        /// <summary>
        /// Hooked up as a handler but does nothing.
        /// </summary>
        public void txt_name_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// テキストボックスの値の変更を判定するためにフォーカスが合ったときに変更前の文字列を保存する
        /// </summary>
        public void txt_name_GotFocus(object sender, EventArgs e)
        {
            // Saves the current name so txt_name_LostFocus can revert it.
            if (ItiApp.MainFrame.form_view_fixsub != null)
            {
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
            }
        }

        /// <summary>
		/// テキストボックスのフォーカスが外れたときの処理 
		/// </summary>
		public void txt_name_LostFocus(object sender, EventArgs e)
        {
            // Without the main frame or the fixed sub form there is no name box to check.
            if (ItiApp.MainFrame == null)
            {
                return;
            }

            if (ItiApp.MainFrame.form_view_fixsub == null)
            {
                return;
            }

            // The new name is checked against the first selected barcode only. A rejected name is
            // replaced with the text saved on focus.
            bool bRetVal = ItiApp.MainFrame.Document.IsNameChangable(m_listSelectedBarCode[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);

            if (!bRetVal)
            {
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
            }
        }

        /// <summary>
        /// Setting Handled to false leaves the Return key to the control's normal processing.
        /// </summary>
        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = false;
            }
        }
        #endregion

        /// <summary>
        /// IsLoading is set around the change so enabling the controls starts none of their
        /// handlers.
        /// </summary>
        private void EnableLinkTableControls(bool bState)
        {
            IsLoading = true;

            // リンクテーブルの有効/無効制御
            chkBarLinkTable.Enabled = bState;

            // リンクテーブルの列の制御
            cmbBarLinkTable.Enabled = bState;

            IsLoading = false;
        }

        /// <summary>
        /// コントロールをアクティブオブジェクトのプロパティの値に更新する
        /// </summary>
        public void RestoreProperties()
        {
            // IsLoading stays true for the whole refresh, so the many control assignments below
            // write nothing back to the objects.
            IsLoading = true;

            // Only ItiBarCode items from the view's selection are kept, in selection order.
            m_listSelectedBarCode.Clear();

            // 下書きアイテムを追加する
            foreach (ItiDrawObject item in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (item is ItiBarCode)
                    m_listSelectedBarCode.Add((ItiBarCode)item);
            }

            // Several barcodes show a blank name; a single one shows its own name.
            if (m_listSelectedBarCode.Count > 1)
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = "";
            }
            else if (m_listSelectedBarCode.Count == 1)
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_listSelectedBarCode[0].Name;
            }

            if (m_listSelectedBarCode.Count > 0)
            {
                // シートが複数あるならリンク機能の操作はできない
                FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
                // Linking is possible only with exactly one sheet. Otherwise the link button is
                // cleared and both link controls are disabled.
                if (spread == null || spread.Sheets.Count != 1)
                {
                    // 表データとリンク
                    chkBarLinkTable.Selected = false;
                    chkBarLinkTable.Enabled = false;
                    cmbBarLinkTable.Enabled = false;
                }
                else
                {
                    chkBarLinkTable.Enabled = true;
                    cmbBarLinkTable.Enabled = true;

                    // TableFieldIndex above -1 counts as linked; barLinkTable_selectionChanged
                    // sets it to -1 when the link is removed.
                    if (m_listSelectedBarCode[0].TableFieldIndex > -1)
                    {
                        chkBarLinkTable.Selected = true;
                    }
                    else
                    {
                        chkBarLinkTable.Selected = false;
                    }
                }

                // Controls are filled only for a single barcode that is not being created. With
                // several selected, the m_cur* fields keep their earlier values, and the next edit
                // copies all of them onto every selected barcode through ReloadBarCodeObject.
                if (!m_listSelectedBarCode[0].m_bIsCreating && m_listSelectedBarCode.Count == 1)
                {
                    // The type index is set first because InitBarcodeType reads the combo text,
                    // reloads the dependent combos and resets the size defaults. The object's own
                    // values assigned after it then replace those defaults.
                    cmbBarcodeSelect.SelectedIndex = m_curnType = m_listSelectedBarCode[0].m_nType;
                    InitBarcodeType();

                    // 文字種の制御
                    m_curBarCodeType = m_listSelectedBarCode[0].m_BarCodeType;

                    // バーコードの文字列
                    txtBarCodeText.Text = m_curBarCodeText = m_listSelectedBarCode[0].m_BarCodeText;

                    // 文字列印刷を行うか
                    trans_showtext.Selected = m_curShowText = m_listSelectedBarCode[0].m_showText;

                    // 表データに保存する時に使う
                    m_nTableRowIndex = m_listSelectedBarCode[0].TableRowIndex;

                    // 文字の位置制御
                    if (m_listSelectedBarCode[0].m_codePosition == 0)  //上
                    {
                        // A stored position other than 0, 1 or 2 matches none of these blocks, so
                        // the buttons and m_curCodePosition keep their previous state.
                        m_curCodePosition = 0;
                        pos_tp.Selected = true;
                        pos_bt.Selected = false;
                        pos_sp.Selected = false;
                    }
                    if (m_listSelectedBarCode[0].m_codePosition == 1)  //下
                    {
                        m_curCodePosition = 1;
                        pos_tp.Selected = false;
                        pos_bt.Selected = true;
                        pos_sp.Selected = false;
                    }
                    if (m_listSelectedBarCode[0].m_codePosition == 2)  //セパレート 
                    {
                        m_curCodePosition = 2;
                        pos_tp.Selected = false;
                        pos_bt.Selected = false;
                        pos_sp.Selected = true;
                    }

                    // バーと文字列の間隔
                    m_curDistance = m_listSelectedBarCode[0].m_distance;
                    // The stored distance is in pixels, and bReal set to true turns it into
                    // document units for display.
                    spin_distance.setValue((decimal)convertVResolution(m_curDistance, true));

                    // 検査符の種類
                    cmb_checkDigit.SelectedIndex = m_curnCheckDigit = m_listSelectedBarCode[0].m_nCheckDigit;
                    // The index must exist among the items InitBarcodeType just loaded. JAN13 and
                    // CODE128 each get one check-digit item, so for them only index 0 is valid.
                    cmb_checkDigit.Text = m_curCheckDigit = m_listSelectedBarCode[0].m_checkDigit;

                    // スタート文字の種類
                    if (cmb_startCharacter.Items.Count > 0)
                    {
                        // Skipped when the type loaded no start characters, as for JAN13; only the
                        // string is copied then.
                        cmb_startCharacter.SelectedIndex = m_curnStartCharacter = m_listSelectedBarCode[0].m_nStartCharacter;
                    }
                    m_curStartCharacter = m_listSelectedBarCode[0].m_startCharacter;

                    // エンド文字の種類
                    if (cmb_endCharacter.Items.Count > 0)
                    {
                        cmb_endCharacter.SelectedIndex = m_curnEndCharacter = m_listSelectedBarCode[0].m_nEndCharacter;
                    }
                    m_curEndCharacter = m_listSelectedBarCode[0].m_endCharacter;

                    // 検査符を使用するか
                    trans_checkdigit.Selected = m_curShowCheckDigit = m_listSelectedBarCode[0].m_showCheckDigit;

                    // テストボックスとプレビュー用ボックスの文字を一致させる
                    txtBarCodeText.Text = m_curBarCodeText = m_listSelectedBarCode[0].m_BarCodeText;

                    // フォントの種類
                    cmbBarcodeFontName.Text = m_curFontName = m_listSelectedBarCode[0].m_strFontName;

                    // フォントサイズ
                    m_curFontSize = m_listSelectedBarCode[0].m_fontSize;
                    // The size text is shown even when automatic sizing has disabled the combo.
                    cmbBarcodeFontSize.Text = Convert.ToString(m_listSelectedBarCode[0].m_fontSize);

                    // 自動フォントサイズ
                    m_curFontSizeAuto = m_listSelectedBarCode[0].m_bFontSizeAuto;
                    // The size combo and both step buttons are enabled only when automatic sizing
                    // is off.
                    checkBoxBarcodeFontSizeAuto.Checked = m_curFontSizeAuto;
                    cmbBarcodeFontSize.Enabled = !m_curFontSizeAuto;
                    btnBarcodeFontSizeIncrease.Enabled = !m_curFontSizeAuto;
                    btnBarcodeFontSizeDecrease.Enabled = !m_curFontSizeAuto;

                    // バーの高さ
                    m_curBarHeight = m_listSelectedBarCode[0].m_fBarHeight;
                    // Pixels are turned into document units and rounded to two decimals to match
                    // the spinner. For example, with millimetres at 300 dpi, 270 px becomes 270 ×
                    // 25.4 / 300 = 22.86.
                    numericUpDown_barHeight.setValue((decimal)Math.Round((double)convertVResolution(m_curBarHeight, true), 2));

                    // 細いバーの高さ
                    m_curNarrow = m_listSelectedBarCode[0].m_fNarrowWidth;
                    // Uses the horizontal resolution. For example, 3.9 px at 300 dpi in
                    // millimetres shows as 3.9 × 25.4 / 300 ≈ 0.33.
                    numericUpDown_Narrow.setValue((decimal)Math.Round((double)convertHResolution(m_curNarrow, true), 2));

                    // 文字間のスペース
                    m_curCharacterSpace = m_listSelectedBarCode[0].m_fCharacterSpace;
                    numericUpDown_TextSpace.setValue((decimal)Math.Round((double)convertHResolution(m_curCharacterSpace, true), 2));

                    // 太いバーの倍率
                    m_curRatio = m_listSelectedBarCode[0].m_fRatio;
                    // The thick-bar ratio has no unit, so it goes to the spinner unconverted.
                    numericUpDown_ratio.setValue((decimal)m_curRatio);

                    // プレビュー表示率
                    m_curPercent = m_listSelectedBarCode[0].m_fViewPercent;
                    // Rounded to one decimal to match the percent spinner.
                    numericUpDown_ratioPercent.setValue((decimal)Math.Round((double)m_curPercent, 1));

                    // Previewを更新する
                    RefreshPreview();
                }

            }
            else
            {
                // With nothing selected the refresh ends here, skipping the shared-state checks
                // and UpdateControls.
                IsLoading = false;
                return;
            }

            // 共通プロパティを更新


            // 「印刷」ボタンの快乐制御
            bool bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i].IsPrinted != m_listSelectedBarCode[i - 1].IsPrinted)
                {
                    bFlag = false;
                    break;
                }
            }

            // 「リンク」ボタンの快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i].IsLink != m_listSelectedBarCode[i - 1].IsLink)
                {
                    bFlag = false;
                    break;
                }
            }

            // 「固定」ボタンの快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].SetLockRegion != m_listSelectedBarCode[i].SetLockRegion)
                {
                    bFlag = false;
                    break;
                }
            }
            // Assigning CheckState raises chk_fix_CheckedChanged, which returns at once because
            // IsLoading is still true. The box changes only when every selected barcode has the
            // same lock state.
            if (bFlag) chk_fix.CheckState = (m_listSelectedBarCode[0].SetLockRegion ? CheckState.Checked : CheckState.Unchecked);

            // 背景色無しの快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].IsNoBackColor != m_listSelectedBarCode[i].IsNoBackColor)
                {
                    bFlag = false;
                    break;
                }
            }

            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].m_colorTrans != m_listSelectedBarCode[i].m_colorTrans)
                {
                    bFlag = false;
                    break;
                }
            }

            // 模様の快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].m_shapClip != m_listSelectedBarCode[i].m_shapClip)
                {
                    bFlag = false;
                    break;
                }
            }


            // 本数の快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].m_nNumStar != m_listSelectedBarCode[i].m_nNumStar)
                {
                    bFlag = false;
                    break;
                }
            }

            // 固定ボタンの快乐制御
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
            {
                if (m_listSelectedBarCode[i - 1].SetLockRegion != m_listSelectedBarCode[i].SetLockRegion)
                {
                    bFlag = false;
                    break;
                }
            }

            // When every selected barcode has the same Curl value, the rotation spinner shows it.
            // With mixed values and several barcodes, the spinner takes the first one's value and
            // its text is cleared.
            bFlag = true;
            for (int i = 1; i < m_listSelectedBarCode.Count; i++)
                if (m_listSelectedBarCode[i].Curl != m_listSelectedBarCode[i - 1].Curl)
                {
                    bFlag = false;
                    break;
                }
            if (bFlag)
            {
                num_curl.Value = Convert.ToDecimal(m_listSelectedBarCode[0].Curl);
                IsLoading = true;
                num_curl.Text = num_curl.Value.ToString();
            }

            else
            {
                if (m_listSelectedBarCode.Count > 1)
                {
                    IsLoading = true;
                    num_curl.Value = Convert.ToDecimal(m_listSelectedBarCode[0].Curl);
                    IsLoading = true;
                    num_curl.Text = "";
                }
            }

            // The column names are reloaded on every refresh, so the link combo follows the
            // current sheet's columns.
            LoadTableColumnLabel();

            bool bLink = false;
            if (chkBarLinkTable.Enabled)
            {
                foreach (var barcode in m_listSelectedBarCode)
                {
                    if (barcode.IsLink)
                    {
                        bLink = false; //発注番号QRCODE対応　エクセル関連チェック時　エラーにする
                        break;
                    }
                }
            }

            if (lastNoLink == bLink)
            {
            }
            else if (bLink == true)
            {
                lastNoLink = bLink;
                // リンク有無に応じて操作を有効・無効にする
                EnableLinkTableControls(false);
            }

            if (lastNoLink == bLink)
            {
            }
            else
            {
                lastNoLink = bLink;
                // リンク有無に応じて操作を有効・無効にする
                EnableLinkTableControls(true);
            }

            // Cleared before UpdateControls, which sets and clears IsLoading itself around its own
            // control changes.
            IsLoading = false;

            UpdateControls();
        }

        /// <summary>
        /// Refills the link combo from sheet 0, starting at column 1, so combo item i-1 stands for
        /// sheet column i. This matches the SelectedIndex + 1 that the link handlers store as
        /// TableFieldIndex.
        /// </summary>
        private void LoadTableColumnLabel()
        {
            cmbBarLinkTable.Items.Clear();

            FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
            if (spread == null || spread.Sheets.Count != 1)
            {
                chkBarLinkTable.Enabled = false;
                cmbBarLinkTable.Enabled = false;
            }
            else
            {
                chkBarLinkTable.Enabled = true;
                cmbBarLinkTable.Enabled = true;

                string sName = "";
                for (int i = 1; i < spread.Sheets[0].ColumnCount; i++)
                {
                    sName = spread.Sheets[0].Columns.Get(i).Label;

                    // 取得したラベルが空欄なら列ヘッダの値を取得する
                    if (sName.Length < 1)
                    {
                        // A column with an empty Label uses the value of its first header cell
                        // instead.
                        sName = (string)spread.Sheets[0].ColumnHeader.Cells.Get(0, i).Value;
                    }

                    // 同名があれば名前の重複が別途回避されてはいるが、ここでも(数値)を追加して別名とする
                    int count = 0;
                    for (int j = 0; j < cmbBarLinkTable.Items.Count; j++)
                        if (cmbBarLinkTable.Items[j].ToString() == sName) count++;
                    // A name that exactly matches items already in the list gets their count
                    // added, so columns named A, B, A are listed as A, B, A(1).
                    if (count > 0)
                        sName += "(" + count + ")";

                    cmbBarLinkTable.Items.Add(sName);
                }
            }
        }

        /// <summary>
        /// 遂行するオブジェクトの型を取得する
        /// </summary>
        /// <returns>遂行するオブジェクトの型</returns>
        public Type GetOwnerItiDrawObjectType()
        {
            // Tells the caller that this panel edits ItiBarCode objects.
            return typeof(ItiBarCode);
        }

        #region コントロールの快乐制御

        /// <summary>
        /// カーブの数値を変更したとき
        /// </summary>
        public void num_curl_ValueChanged(Object sender, EventArgs e)
        {
            // Ignored while the panel is being filled. The angle is wrapped into 0 to 360: 370
            // becomes 10 and -30 becomes 330.
            if (IsLoading) return;
            if (num_curl.Value >= 360)
                num_curl.Value -= 360;
            if (num_curl.Value < 0)
                num_curl.Value = 360 + num_curl.Value;

            ItiDrawObject od = null;

            foreach (ItiBarCode r in m_listSelectedBarCode)
            {
                od = r;
                // Every selected barcode gets the same angle as a float. The workspace and
                // property views are then redrawn and the save button is enabled.
                od.Curl = Convert.ToSingle(num_curl.Value);
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.UpdateSaveBtn(true);
            // 値変更時にフォーカスを num_curl へ戻す
            num_curl.Focus();
        }

        /// <summary>
        /// 「印刷」ステイタスの値を変更したとき
        /// </summary>
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while IsLoading is set, for example by RestoreProperties, are not
            // written to the objects.
            if (IsLoading)
                return;

            // The print flag goes to every selected barcode. The object list and the fixed sub
            // form are then reloaded to show it.
            foreach (ItiBarCode r in m_listSelectedBarCode)
                r.IsPrinted = chk_print.Checked;

            if (ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();

            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();
            ItiApp.MainFrame.Workspace.Invalidate();

            // 変更ありフラグを true へ
            ItiApp.MainFrame._iti6document.IsModified = true;
            // ツールバーを更新する
            ItiApp.MainFrame.UpdateToolStrip();

        }

        /// <summary>
        /// 「固定」ステイタスの値を変更したとき
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while loading, like the other handlers.
            if (IsLoading)
                return;

            // The lock flag is applied to the whole selection. ShowProperty and UpdateControls
            // then run again because a locked barcode may not be rotated.
            foreach (ItiBarCode r in m_listSelectedBarCode)
                r.SetLockRegion = chk_fix.Checked;

            if (ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();

            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();

            ItiApp.MainFrame.Workspace.Invalidate();

            // 変更ありフラグを true へ
            ItiApp.MainFrame._iti6document.IsModified = true;
            // ツールバーを更新する
            ItiApp.MainFrame.UpdateToolStrip();

            ItiApp.MainFrame.ShowProperty();

            UpdateControls();
        }

        #endregion
        #endregion

        #region Others
        /// <summary>
        /// バーコードのデータが変更された
        /// </summary>
        private void BarCodeTextChanged()
        {
            // A change is reported when any selected barcode's text differs from m_curBarCodeText.
            // Only the first linked barcode supplies the row and column for the spreadsheet
            // write-back.
            bool change = false;

            bool linked = false;
            int rowIndex = 0;
            int fieldIndex = 0;

            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                if (o.m_BarCodeText != m_curBarCodeText)
                {
                    change = true;
                }
                if (o.IsLink && !linked)
                {
                    linked = true;

                    // 表データに保存する時だけ使用する
                    if (m_bCodeText_KeyDown)
                    {
                        // After a key press with one barcode selected, the row saved by
                        // RestoreProperties is put back on the object. The key flag is cleared
                        // once it has been used.
                        if (m_listSelectedBarCode.Count == 1 && m_nTableRowIndex >= 0)
                            o.TableRowIndex = m_nTableRowIndex;
                        m_bCodeText_KeyDown = false;
                    }

                    rowIndex = o.TableRowIndex;
                    fieldIndex = o.TableFieldIndex;
                }
            }

            if (change)
            {
                // The undo snapshot is taken before the objects change. ReloadBarCodeObject then
                // copies every m_cur* field, not only the text.
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);

                if (linked)
                {
                    FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
                    // The cell is written only when the row and column lie inside sheet 0. For
                    // example, field index 3 needs at least four columns.
                    if (spread != null && spread.Sheets.Count > 0 && spread.Sheets[0].ColumnCount > fieldIndex && spread.Sheets[0].RowCount > rowIndex)
                    {
                        // オブジェクトの値を固定項目リストに反映させる
                        spread.Sheets[0].Cells[rowIndex, fieldIndex].Value = m_curBarCodeText;
                    }

                }

                ReloadBarCodeObject();
            }
            else
            {
                // Text unchanged, so the objects are left alone and only redrawn.
                ItiApp.MainFrame.Workspace.Invalidate();
            }
        }

        #region label1

        /// <summary>
        /// Hooked to the form's Load event but does nothing.
        /// </summary>
        private void ItiPrpBarCode_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region プロパティ反映

        /// <summary>
        /// プレビューの画像再描画
        /// </summary>
        private void RefreshPreview()
        {

        }

        /// <summary>
        /// 対象オブジェクトにツール画面に値を反映させる
        /// </summary>
        private void ReloadBarCodeObject()
        {
            // Copies every m_cur* field onto each selected barcode, so one handler's edit also
            // carries all the other current values to the whole selection.
            foreach (ItiBarCode od in m_listSelectedBarCode)
            {
                od.m_BarCodeType = m_curBarCodeType;
                od.m_nType = m_curnType;
                od.m_BarCodeText = m_curBarCodeText;
                od.m_showText = m_curShowText;
                od.m_codePosition = m_curCodePosition;
                od.m_distance = m_curDistance;
                od.m_showCheckDigit = m_curShowCheckDigit;
                od.m_checkDigit = m_curCheckDigit;
                od.m_nCheckDigit = m_curnCheckDigit;
                od.m_startCharacter = m_curStartCharacter;
                od.m_nStartCharacter = m_curnStartCharacter;
                od.m_endCharacter = m_curEndCharacter;
                od.m_nEndCharacter = m_curnEndCharacter;
                od.m_strFontName = m_curFontName;
                od.m_fontSize = m_curFontSize;
                od.m_bFontSizeAuto = m_curFontSizeAuto;
                od.m_fBarHeight = m_curBarHeight;
                od.m_fNarrowWidth = m_curNarrow;
                od.m_fCharacterSpace = m_curCharacterSpace;
                od.m_fRatio = m_curRatio;
                od.m_fViewPercent = m_curPercent;
                od.m_ValueChanged = m_curValueChanged;

                // The cached barcode image reflects the old settings, so it is disposed and
                // cleared.
                if (od.m_BarCodeImage != null)
                    od.m_BarCodeImage.Dispose();
                od.m_BarCodeImage = null;
            }

            // Redraws the workspace and refreshes the object views after all barcodes are updated.
            ItiApp.MainFrame.Workspace.Invalidate();

            ItiApp.MainFrame.RefreshObjects();
        }

        #endregion

        #region キーイベント

        /// <summary>
        /// パネルがアクティブになりフォーカスを持った時の処理
        /// </summary>
        private void tabBarCode_Enter(Object sender, EventArgs e)
        {
            // Entering the panel sets both focus flags on the main frame, and leaving clears them.
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;

            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }

        /// <summary>
        /// パネルのアクティブが非アクティブになりフォーカスを失った時の処理
        /// </summary>
        private void tabBarCode_Leave(Object sender, EventArgs e)
        {
            // Cleared together, just as tabBarCode_Enter sets them together.
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;

            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        #endregion

        #region 各種ボタン

        /// <summary>
        /// バーコードプロパティで文字色を変更
        /// </summary>
        /// <remarks>最初から作るあるタイプでなく、アイツープロの仕組みに合わせるため。</remarks>
        private void Btn_Color_Bar_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current label colour and the main frame's saved custom
            // colours. The custom colours are saved back after the dialog closes, whether or not
            // OK was pressed.
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = labelFontColor.BackColor;
            colorDialog.CustomColors = ItiApp.MainFrame.userCustomColors;
            if (colorDialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                // While text is being edited, the colour goes to the editor's selection and the
                // edited text object is updated with the editor's first font size, style, name and
                // colour.
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.SetSelectionFontColor(colorDialog.Color);
                    // テキストオブジェクトの変更後の文字サイズをメンバに反映させる
                    if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                    {
                        ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(ItiApp.MainFrame.TextEditor.GetFirstFontSize(), ItiApp.MainFrame.TextEditor.GetFirstFontStyle(), ItiApp.MainFrame.TextEditor.GetFirstFontName(), ItiApp.MainFrame.TextEditor.GetFirstFontColor());
                    }
                    // 文字色（アイコン）を削除もしくは新たに入力した文字色で更新する
                    labelFontColor.BackColor = colorDialog.Color;
                    // この文字色を標準値とし、以後新しく作成する文字オブジェクトで使用する 
                    ItiRegistry.AutoValue.FontColor = colorDialog.Color;
                }
                else
                {
                    // A Region built with no arguments covers the whole plane, so the Invalidate
                    // below redraws the entire workspace.
                    Region r = new System.Drawing.Region();
                    labelFontColor.BackColor = colorDialog.Color;
                    // この文字色を標準値とし、以後新しく作成する文字オブジェクトで使用する 
                    ItiRegistry.AutoValue.FontColor = colorDialog.Color;

                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();

                    ItiApp.MainFrame.Workspace.Invalidate(r);
                }
            }
            // Color Dialogの作業用パレットレジストリを保存する
            ItiApp.MainFrame.userCustomColors = colorDialog.CustomColors;
        }

        #endregion

        /// <summary>
        /// バーコードテキスト
        /// </summary>
        private void txtBarCodeText_TextChanged(object sender, EventArgs e)
        {
            // Text set by code during loading is ignored. Typed text updates the current value and
            // then goes through BarCodeTextChanged.
            if (IsLoading) return;
            m_curBarCodeText = txtBarCodeText.Text;
            RefreshPreview();
            BarCodeTextChanged();
        }
        /// <summary>
        /// Return is left to the text box's normal processing.
        /// </summary>
        private void txtBarCodeText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Set on any key press and cleared by BarCodeTextChanged once it has put the saved row
        /// index back.
        /// </summary>
        bool m_bCodeText_KeyDown = false;
        private void txtBarCodeText_KeyDown(object sender, KeyEventArgs e)
        {
            // 表データに保存する時に使用する
            m_bCodeText_KeyDown = true;
        }
        /// <summary>
        /// Copies the text into the current value without updating the objects; BarCodeTextChanged
        /// has already done that on each edit.
        /// </summary>
        private void txtBarCodeText_Leave(object sender, EventArgs e)
        {
            m_curBarCodeText = txtBarCodeText.Text;
        }

        /// <summary>
        /// バーコードの文字種の切り替えを初期化する
        /// </summary>
        public void InitBarcodeType()
        {
            // All three option lists are emptied and the length limit is reset to 50 before the
            // selected type rebuilds them.
            cmb_checkDigit.Items.Clear();
            cmb_startCharacter.Items.Clear();
            cmb_endCharacter.Items.Clear();
            txtBarCodeText.MaxLength = 50;

            // The branch is chosen by the combo text, so these labels must match the items that
            // the designer adds to cmbBarcodeSelect.
            switch (cmbBarcodeSelect.Text)
            {
                case "NW-7":
                    cmb_checkDigit.Items.AddRange(new object[] { "なし", "モジュラス 10 ウェイト 3", "モジュラス 16" });
                    // NW-7 offers A to D for both start and end characters and allows the check
                    // digit to be printed.
                    cmb_startCharacter.Enabled = true;
                    cmb_startCharacter.Items.AddRange(new object[] { "A", "B", "C", "D" });
                    cmb_endCharacter.Enabled = true;
                    cmb_endCharacter.Items.AddRange(new object[] { "A", "B", "C", "D" });
                    trans_checkdigit.Enabled = true;    // 検査符を印刷する

                    // バーコード各項目のローカライズ値の初期値
                    m_curBarHeight = (float)5;      // バーの高さ
                    m_curNarrow = (float)0.4;       // バーの最小幅
                    m_curCharacterSpace = (float)0.4;   // 文字間のスペース
                    m_curRatio = (float)2.5;        // 太いバーの倍率

                    // バーコードの文字位置
                    if (m_curCodePosition == 2)
                    {
                        // Separated text is JAN13 only, so a separated layout falls back to text
                        // below the bars.
                        m_curCodePosition = 1;
                        pos_bt.Selected = true;
                        pos_sp.Selected = false;
                    }

                    // 区切って表示
                    pos_sp.Enabled = false;

                    // 以下、自動フォントサイズでの作成
                    numericUpDown_ratioPercent.Enabled = false;      // バーコードプレビューの表示率の選択を無効に
                    transButton_100Percent.Enabled = true;          // バーコードプレビューの表示率の 100% ボタンを有効に

                    // バーの高さの選択を無効に
                    numericUpDown_barHeight.Enabled = false;

                    // バーの最小幅の選択を有効に
                    numericUpDown_Narrow.Enabled = true;

                    // 太いバーの倍率の選択を有効に
                    numericUpDown_ratio.Enabled = true;

                    // 文字間のスペースの選択を有効に
                    numericUpDown_TextSpace.Enabled = true;
                    break;
                case "CODE39":
                    // CODE39 offers "*" as its only start and end character.
                    cmb_checkDigit.Items.AddRange(new object[] { "なし", "モジュラス 43" });
                    cmb_startCharacter.Enabled = true;
                    cmb_startCharacter.Items.AddRange(new object[] { "*" });
                    cmb_endCharacter.Enabled = true;
                    cmb_endCharacter.Items.AddRange(new object[] { "*" });
                    trans_checkdigit.Enabled = true;    // 検査符を印刷する

                    // バーコード各項目のローカライズ値の初期値
                    m_curBarHeight = (float)6.35;        // バーの高さ
                    m_curNarrow = (float)0.4;       // バーの最小幅
                    m_curCharacterSpace = (float)0.4;   // 文字間のスペース
                    m_curRatio = (float)2.5;        // 太いバーの倍率

                    // バーコードの文字位置
                    if (m_curCodePosition == 2)
                    {
                        m_curCodePosition = 1;
                        pos_bt.Selected = true;
                        pos_sp.Selected = false;
                    }

                    // 区切って表示
                    pos_sp.Enabled = false;

                    // 以下、自動フォントサイズでの作成
                    // バーコードプレビューの表示率の選択を無効に
                    numericUpDown_ratioPercent.Enabled = false;

                    // バーコードプレビューの表示率の 100% ボタンを有効に
                    transButton_100Percent.Enabled = true;

                    // バーの高さの選択を無効に
                    numericUpDown_barHeight.Enabled = false;

                    // バーの最小幅の選択を有効に
                    numericUpDown_Narrow.Enabled = true;

                    // 太いバーの倍率の選択を有効に
                    numericUpDown_ratio.Enabled = true;

                    // 文字間のスペースの選択を有効に
                    numericUpDown_TextSpace.Enabled = true;
                    break;
                case "CODE128":
                    // CODE128 has a single check-digit item and an "Auto" start choice. Its end
                    // combo is disabled and left empty.
                    cmb_checkDigit.Items.AddRange(new object[] { "モジュラス 103" });
                    cmb_startCharacter.Enabled = true;
                    cmb_startCharacter.Items.AddRange(new object[] { "A", "B", "C", "Auto" });
                    // Leaving the end list empty means the end-character defaults further down are
                    // skipped for this type.
                    cmb_endCharacter.Enabled = false;
                    trans_checkdigit.Enabled = true;    // 検査符を印刷する

                    // バーコード各項目のローカライズ値の初期値
                    m_curBarHeight = (float)5;      // バーの高さ
                    m_curNarrow = (float)0.4;       // バーの最小幅
                    m_curCharacterSpace = (float)0.4;   // 文字間のスペース
                    m_curRatio = (float)2.5;        // 太いバーの倍率

                    // バーコードの文字位置
                    if (m_curCodePosition == 2)
                    {
                        m_curCodePosition = 1;
                        pos_bt.Selected = true;
                        pos_sp.Selected = false;
                    }

                    // 区切って表示
                    pos_sp.Enabled = false;

                    // 以下、自動フォントサイズでの作成
                    // バーコードプレビューの表示率の選択を無効に
                    numericUpDown_ratioPercent.Enabled = false;

                    // バーコードプレビューの表示率の 100% ボタンを有効に
                    transButton_100Percent.Enabled = true;

                    // バーの高さの選択を無効に
                    numericUpDown_barHeight.Enabled = false;

                    // バーの最小幅の選択を有効に
                    numericUpDown_Narrow.Enabled = true;

                    // 太いバーの倍率の選択を無効に
                    numericUpDown_ratio.Enabled = false;

                    // 文字間のスペースの選択を無効に
                    numericUpDown_TextSpace.Enabled = false;
                    break;
                // JAN13 is the only type that enables the bar-height and preview-percent spinners
                // while disabling narrow width, ratio and character space.
                case "JAN13":
                    cmb_checkDigit.Items.AddRange(new object[] { "モジュラス 10 ウェイト 3" });
                    cmb_startCharacter.Enabled = false;
                    cmb_endCharacter.Enabled = false;

                    // バーコード各項目のローカライズ値の初期値
                    m_curBarHeight = (float)22.86;      // バーの高さ
                    m_curNarrow = (float)0.33;       // バーの最小幅
                    m_curCharacterSpace = (float)0.33;   // 文字間のスペース
                    m_curRatio = (float)2.5;        // 太いバーの倍率

                    // SEPARATEの項目を有効に
                    pos_sp.Enabled = true;

                    // JAN13 is the only symbology that narrows the limit from the 50 set above.
                    // Assigning `Text` below raises TextChanged, and that handler returns early
                    // while IsLoading is set.
                    txtBarCodeText.MaxLength = 13;
                    // レジストリのリストバーコードで切り替えると13桁以上の値を入れた項目が存在すると煩わしいので切り捨て
                    if (txtBarCodeText.Text.Length > 13)
                        m_curBarCodeText = txtBarCodeText.Text = txtBarCodeText.Text.Substring(0, 13);

                    // バーコードプレビューの表示率の選択を有効に
                    numericUpDown_ratioPercent.Enabled = true;

                    // バーコードプレビューの表示率の 100% ボタンを有効に
                    transButton_100Percent.Enabled = true;

                    // バーの高さの選択を有効に
                    numericUpDown_barHeight.Enabled = true;

                    // バーの最小幅の選択を無効に
                    numericUpDown_Narrow.Enabled = false;

                    // 太いバーの倍率の選択を無効に
                    numericUpDown_ratio.Enabled = false;

                    // 文字間のスペースの選択を無効に
                    numericUpDown_TextSpace.Enabled = false;
                    break;
            }

            // 表示単位からピクセルへ変換
            m_curBarHeight = convertHResolution(m_curBarHeight);
            m_curNarrow = convertHResolution(m_curNarrow);
            m_curCharacterSpace = convertHResolution(m_curCharacterSpace);

            // Set before the default selections so the combo handlers return at once. It is left
            // true on return, and both callers shown clear it afterwards.
            IsLoading = true;

            // 各種初期設定
            if (cmb_checkDigit.Items.Count > 0)
            {
                // NW-7 defaults to the third check-digit item and CODE39 to the second. Every
                // other type uses item 0.
                switch (cmbBarcodeSelect.Text)
                {
                    case "NW-7":
                        cmb_checkDigit.SelectedIndex = 2;
                        break;
                    case "CODE39":
                        cmb_checkDigit.SelectedIndex = 1;
                        break;
                    default:
                        cmb_checkDigit.SelectedIndex = 0;
                        break;
                }
                m_curnCheckDigit = cmb_checkDigit.SelectedIndex;
                m_curCheckDigit = cmb_checkDigit.SelectedItem.ToString();
            }

            if (cmb_startCharacter.Items.Count > 0)
            {
                // CODE128 defaults to "Auto" at index 3; NW-7 and CODE39 take their first start
                // character.
                switch (cmbBarcodeSelect.Text)
                {
                    case "CODE128":
                        cmb_startCharacter.SelectedIndex = 3;
                        break;
                    default:
                        cmb_startCharacter.SelectedIndex = 0;
                        break;
                }
                m_curnStartCharacter = cmb_startCharacter.SelectedIndex;
                m_curStartCharacter = cmb_startCharacter.SelectedItem.ToString();
            }

            // Runs only for NW-7 and CODE39, whose end lists have items; the first one becomes the
            // default.
            if (cmb_endCharacter.Items.Count > 0)
            {
                cmb_endCharacter.SelectedIndex = 0;
                m_curnEndCharacter = cmb_endCharacter.SelectedIndex;
                m_curEndCharacter = cmb_endCharacter.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// バーコードの種類
        /// <para />
        /// No：条件
        /// 0：JAN13
        /// 1：NW-7
        /// 2：CODE39
        /// 3：CODE128
        /// </summary>
        private void cmbBarcodeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while loading. InitBarcodeType runs with IsLoading set, so its default
            // selections write nothing back.
            if (IsLoading) return;

            IsLoading = true;

            InitBarcodeType();
            // IsLoading is cleared first, so if the percent spinner was not already 100 this
            // assignment runs numericUpDown_ratioPercent_ValueChanged. That handler recomputes the
            // bar sizes and updates the objects before the undo snapshot below.
            if (cmbBarcodeSelect.SelectedIndex > -1)
            {
                IsLoading = false;

                m_curnType = cmbBarcodeSelect.SelectedIndex;
                m_curBarCodeType = cmbBarcodeSelect.SelectedItem.ToString();
                m_curPercent = 100;
                numericUpDown_ratioPercent.Value = 100;

                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);

                // オブジェクトに値を反映させる
                ReloadBarCodeObject();
            }
            IsLoading = false;
        }

        /// <summary>
        /// Clicking the link button either clears the link on every selected barcode or links them
        /// all to the chosen column at the active row.
        /// </summary>
        private void barLinkTable_selectionChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            bool bRetVal = false;

            if (chkBarLinkTable.Checked == false)
            {
                if (cmbBarLinkTable.Items.Count > 0)
                {
                    // This assignment is not guarded by IsLoading, so
                    // cmbBarLinkTable_SelectedIndexChanged can run first. The loop below then sets
                    // the field index back to -1.
                    cmbBarLinkTable.SelectedIndex = 0;
                }

                Region clipregion = new Region();
                foreach (ItiBarCode bar in m_listSelectedBarCode)
                {
                    // An undo snapshot is taken only if at least one barcode was linked before.
                    if (bar.IsLink) bRetVal = true;
                    bar.TableFieldIndex = -1;
                    bar.IsLink = false;
                    clipregion.Union(bar.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(clipregion);
            }
            else
            {
                IsLoading = false;
                // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

                // シートが１つ以上あるならリンク機能の操作が可能
                if (ItiApp.MainFrame.GetSpread().ActiveSheet != null)
                {
                    Region clipregion = new Region();
                    foreach (ItiBarCode bar in m_listSelectedBarCode)
                    {
                        if (bar.IsLink != chkBarLinkTable.Checked) bRetVal = true;
                        bar.IsLink = chkBarLinkTable.Checked;
                        // The row comes from the main frame's active row, raised to 0 if negative.
                        // The field is SelectedIndex + 1, so combo item 2 links to sheet column 3,
                        // and no selection (-1) gives field 0.
                        bar.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                        if (bar.TableRowIndex < 0) bar.TableRowIndex = 0;
                        bar.TableFieldIndex = cmbBarLinkTable.SelectedIndex + 1; // 行番号列を含んでいるので追加する
                        clipregion.Union(bar.ClipRegion());
                    }

                    ItiApp.MainFrame.Workspace.Invalidate(clipregion);
                }
            }

            // アンドゥバッファーへデータを書き込む
            if (bRetVal)
            {
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            }

            // 変更ありフラグを true へ
            ItiApp.MainFrame._iti6document.IsModified = true;
            // ツールバーを更新する
            ItiApp.MainFrame.UpdateToolStrip();

            // オブジェクトリストへ反映させる
            ItiApp.MainFrame.RefreshObjectRectList();

            // 画面反映時にプロパティ画面を復元する
            RestoreProperties();
            if (chkBarLinkTable.Checked)
            {
                // An operation log entry is written only when a link is made.
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_BARCODE_associate_with_table_data);
            }
        }

        /// <summary>
        /// リンクテーブルで持っている列情報が変更された
        /// </summary>
        private void cmbBarLinkTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while loading, so the combo refills in UpdateControls and
            // LoadTableColumnLabel do not relink the objects.
            if (IsLoading) return;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            bool bRetVal = false;

            Region clipregion = new Region();
            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                // Every selected barcode moves to the chosen column and the active row. An undo
                // snapshot and a full refresh follow only if some barcode's column actually
                // changed.
                if (o.TableFieldIndex != cmbBarLinkTable.SelectedIndex + 1) bRetVal = true;
                o.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                if (o.TableRowIndex < 0) o.TableRowIndex = 0;
                o.TableFieldIndex = cmbBarLinkTable.SelectedIndex + 1; // 行番号列を含んでいるので追加する
                clipregion.Union(o.ClipRegion());
            }

            ItiApp.MainFrame.Workspace.Invalidate(clipregion);
            // オブジェクトリストへ反映させる
            ItiApp.MainFrame.RefreshObjectRectList();

            if (bRetVal)
            {
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);

                // 画面反映時にプロパティ画面を復元する
                RestoreProperties();

                RefreshPreview();
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// 
        /// 文字状態・位置の設定
        /// (ID:PROP010-1-2 PROP010-3~6)
        /// 

        /// <summary>
        /// ボタンを使い、文字を印刷するかを設定するとき 
		/// </summary>
		private void trans_showtext_selectionChanged(object sender, EventArgs e)
        {
            // Ignored while loading. The show-text toggle also drives the position buttons, the
            // distance spinner and the check-digit button.
            if (IsLoading) return;

            m_curShowText = trans_showtext.Selected;

            pos_bt.Enabled = m_curShowText;
            pos_tp.Enabled = m_curShowText;
            pos_sp.Enabled = false;
            // The separated position stays disabled for every type except JAN13, matching
            // InitBarcodeType.
            if (cmbBarcodeSelect.Text == "JAN13") pos_sp.Enabled = m_curShowText;

            spin_distance.Enabled = m_curShowText;

            trans_checkdigit.Enabled = trans_showtext.Selected; //文字列印刷

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 選択オブジェクトのバーコードオブジェクトに印刷文字を印刷するかを設定する
            bool change = false;
            // An undo snapshot and write-back happen only if some barcode's show-text flag
            // differs; otherwise the views are just redrawn.
            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                if (o.m_showText != m_curShowText)
                {
                    change = true;
                }
            }

            if (change)
            {
                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                ReloadBarCodeObject();
            }
            else
            {
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.RefreshObjects();
            }
        }

        /// <summary>
        /// 上に表示
        /// </summary>
        private void pos_tp_Click(object sender, EventArgs e)
        {
            // The three position buttons act as one choice: this sets the top position and clears
            // the other two.
            if (IsLoading) return;

            pos_tp.Selected = true;
            pos_bt.Selected = false;
            pos_sp.Selected = false;
            m_curCodePosition = 0;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 選択オブジェクトのバーコードオブジェクトの文字位置を設定する
            bool change = false;
            // As in the other position handlers, an undo snapshot is taken only when some barcode
            // had a different position.
            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                if (o.m_codePosition != 0)
                {
                    change = true;
                }
            }

            if (change)
            {
                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                ReloadBarCodeObject();
            }
            else
            {
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.RefreshObjects();
            }

        }

        /// <summary>
        /// 下に表示
        /// </summary>
        private void pos_bt_Click(object sender, EventArgs e)
        {
            // Selects the bottom position (1). The undo snapshot and write-back happen only when a
            // barcode changes.
            if (IsLoading) return;

            pos_tp.Selected = false;
            pos_bt.Selected = true;
            pos_sp.Selected = false;
            m_curCodePosition = 1;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 選択オブジェクトのバーコードオブジェクトの文字位置を設定する
            bool change = false;
            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                if (o.m_codePosition != 1)
                {
                    change = true;
                }
            }

            if (change)
            {
                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                ReloadBarCodeObject();
            }
            else
            {
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.RefreshObjects();
            }
        }

        /// <summary>
        /// 区切って表示
        /// </summary>
        private void pos_sp_Click(object sender, EventArgs e)
        {
            // Selects the separated position (2). Only JAN13 enables this button.
            if (IsLoading) return;

            pos_tp.Selected = false;
            pos_bt.Selected = false;
            pos_sp.Selected = true;
            m_curCodePosition = 2;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 選択オブジェクトのバーコードオブジェクトの文字位置を設定する
            bool change = false;
            foreach (ItiBarCode o in m_listSelectedBarCode)
            {
                if (o.m_codePosition != 2)
                {
                    change = true;
                }
            }

            if (change)
            {
                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                ReloadBarCodeObject();
            }
            else
            {
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.RefreshObjects();
            }
        }

        /// <summary>
        /// バーと文字列の間隔
        /// </summary>
        private void spin_distance_ValueChanged(object sender, EventArgs e)
        {
            // The spinner value in document units becomes pixels with the vertical resolution. For
            // example, 1 mm at 300 dpi gives about 11.81 px. An undo snapshot is taken even if the
            // value is unchanged.
            if (IsLoading) return;

            m_curDistance = convertVResolution((float)spin_distance.Value);

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        #region

        /// <summary>
        /// 検査数字を印刷するかしないか
        /// </summary>
        private void trans_checkdigit_selectionChanged(object sender, EventArgs e)
        {
            // Turning off check-digit printing also disables the start and end character combos.
            if (IsLoading) return;

            m_curShowCheckDigit = trans_checkdigit.Selected;

            // スタート文字
            cmb_startCharacter.Enabled = m_curShowCheckDigit;
            // エンド文字
            cmb_endCharacter.Enabled = m_curShowCheckDigit;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// バーコードの検査符を変更する
        /// </summary>
        private void cmb_checkDigit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores both the text and the index of the chosen check digit, then writes them to
            // the objects.
            if (IsLoading) return;

            this.m_curCheckDigit = cmb_checkDigit.SelectedItem.ToString();
            this.m_curnCheckDigit = cmb_checkDigit.SelectedIndex;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// スタート文字
        /// </summary>
        private void cmb_startCharacter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen start character and its index, then writes them to the selection.
            if (IsLoading) return;

            this.m_curStartCharacter = cmb_startCharacter.SelectedItem.ToString();
            this.m_curnStartCharacter = cmb_startCharacter.SelectedIndex;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// エンド文字
        /// </summary>
        private void cmb_endCharacter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen end character and its index, then writes them to the selection.
            if (IsLoading) return;

            this.m_curEndCharacter = cmb_endCharacter.SelectedItem.ToString();
            this.m_curnEndCharacter = cmb_endCharacter.SelectedIndex;

            // 入力途中の文字オブジェクトを閉じる（クリックされてもリンク変更後に入力途中文字オブジェクトが残がのを防ぐ）
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// Saves the font name so that invalid typed text can be reverted when focus leaves.
        /// </summary>
        private void cmbBarcodeFontName_GotFocus(object sender, EventArgs e)
        {
            strFontName = cmbBarcodeFontName.Text;
        }

        /// <summary>
        /// Reverts only text that matches no item in the list.
        /// </summary>
        private void cmbBarcodeFontName_LostFocus(object sender, EventArgs e)
        {
            if (!cmbBarcodeFontName.Items.Contains(cmbBarcodeFontName.Text))
                cmbBarcodeFontName.Text = strFontName;
        }

        /// <summary>
        /// フォント種類
        /// </summary>
        private void cmbBarcodeFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text is ignored. A name not in the list shows a message and returns before the
            // objects change; exceptions are logged.
            if (IsLoading) return;

            // リストにない名前が入力された場合による例外対応
            try
            {
                if (cmbBarcodeFontName.Text == "")
                    return;

                if (!cmbBarcodeFontName.Items.Contains(cmbBarcodeFontName.Text))
                {
                    MessageBox.Show(Resources.InvalidFontName, Application.ProductName);
                    return;
                }

                this.m_curFontName = cmbBarcodeFontName.Text;

                // アンドゥバッファーへデータを書き込む
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                ReloadBarCodeObject();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Return applies a typed font name through the same path as choosing it from the list.
        /// </summary>
        private void cmbBarcodeFontName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbBarcodeFontName_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// フォントサイズ
        /// </summary>
        private void cmbBarcodeFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a size from the list applies it with no step and with messages enabled.
            if (IsLoading) return;

            setCmbBarcodeFontSize(0, true);
        }

        /// <summary>
        /// フォントサイズを設定
        /// </summary>
        private void setCmbBarcodeFontSize(float fIncAmount, bool bMessage)
        {
            // A step of 0 parses the combo text; otherwise the step is added to the current size.
            // The result is rounded to a whole number, with halves going to the even neighbour, so
            // "12.5" becomes 12 and 48 + 1 gives 49.
            if (IsLoading) return;

            m_curValueChanged = true;
            IsLoading = true;
            float fValue = fPrevFontSize;

            try
            {
                if (fIncAmount == 0)
                    m_curFontSize = Convert.ToSingle(cmbBarcodeFontSize.Text);

                fValue = (float)Math.Round(Convert.ToDouble(m_curFontSize) + fIncAmount);

                // Accepted sizes run from 1 to 999. For example, "0.4" rounds to 0 and is
                // rejected, and the previous size comes back.
                if (fValue < 1 || fValue >= 1000)
                {
                    if (bMessage)
                    {
                        MessageBox.Show(Resources.InvalidFontSizeRange, Application.ProductName);
                    }
                    fValue = fPrevFontSize;
                }
                fPrevFontSize = fValue;
            }
            catch (FormatException ex)
            {
                // Text that is not a number, such as "abc", shows a message and keeps the previous
                // size.
                string sMessage = ex.Message;
                MessageBox.Show(Resources.InvalidNumberValue, Application.ProductName);
                fValue = fPrevFontSize;
            }
            catch (Exception ex)
            {
                string sMessage = ex.Message;
                MessageBox.Show(ex.Message, Application.ProductName);
                fValue = fPrevFontSize;
            }
            // The combo text is rewritten while IsLoading is set, so this handler is not entered
            // again. The undo snapshot and write-back run even when the input was rejected.
            m_curFontSize = fValue;
            cmbBarcodeFontSize.Text = Convert.ToString(fValue);

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
            IsLoading = false;
        }

        /// <summary>
        /// Return applies a typed size that was not picked from the list.
        /// </summary>
        private void cmbBarcodeFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                setCmbBarcodeFontSize(0, true);
            }
        }

        /// <summary>
        /// ボタン「A」
        /// </summary>
        private void btnBarcodeFontSizeIncrease_Click(object sender, EventArgs e)
        {
            // Adds 1 to the size. The button is enabled only when automatic sizing is off.
            setCmbBarcodeFontSize(1, true);
        }

        /// <summary>
        /// ボタン「a」
        /// </summary>
        private void btnBarcodeFontSizeDecrease_Click(object sender, EventArgs e)
        {
            // Subtracts 1 from the size. A result below 1 is rejected and the previous size is
            // kept.
            setCmbBarcodeFontSize(-1, true);
        }

        /// <summary>
        /// 自動フォントサイズ変更
        /// </summary>
        private void checkBoxBarcodeFontSizeAuto_selectionChanged(object sender, EventArgs e)
        {
            // Switching to automatic sizing copies each barcode's positive m_nAutoFontSize into
            // its font size. The last such barcode decides m_curFontSize and the combo text.
            if (IsLoading) return;

            m_curFontSizeAuto = checkBoxBarcodeFontSizeAuto.Checked;

            IsLoading = true;

            if (m_curFontSizeAuto)
            {
                foreach (ItiBarCode o in m_listSelectedBarCode)
                {
                    if (o.m_nAutoFontSize > 0)
                    {
                        cmbBarcodeFontSize.Text = Convert.ToString(o.m_nAutoFontSize);
                        o.m_fontSize = (Single)(o.m_nAutoFontSize);

                        m_curFontSize = (Single)o.m_nAutoFontSize;
                    }
                }
            }

            IsLoading = false;
            // The manual size controls are enabled only while automatic sizing is off. An undo
            // snapshot and write-back follow in both directions.
            cmbBarcodeFontSize.Enabled = !m_curFontSizeAuto;
            btnBarcodeFontSizeIncrease.Enabled = !m_curFontSizeAuto;
            btnBarcodeFontSizeDecrease.Enabled = !m_curFontSizeAuto;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// The spinner's document-unit value becomes pixels before it is stored and written to the
        /// selection.
        /// </summary>
        private void numericUpDown_barHeight_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            this.m_curBarHeight = convertHResolution((float)numericUpDown_barHeight.Value);

            m_curValueChanged = true;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// The character space is set equal to the new narrow width. The text-space spinner itself
        /// is not updated here.
        /// </summary>
        private void numericUpDown_Narrow_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            this.m_curNarrow = convertHResolution((float)numericUpDown_Narrow.Value);
            this.m_curCharacterSpace = this.m_curNarrow;

            m_curValueChanged = true;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// Sets only the character space; the narrow width is left as it is.
        /// </summary>
        private void numericUpDown_TextSpace_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            this.m_curCharacterSpace = convertHResolution((float)numericUpDown_TextSpace.Value);

            m_curValueChanged = true;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// The ratio is used as shown, with no unit conversion.
        /// </summary>
        private void numericUpDown_ratio_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            this.m_curRatio = (float)numericUpDown_ratio.Value;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        private void numericUpDown_ratioPercent_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_ratioPercent.Value < 80 &&
                numericUpDown_ratioPercent.Value > 200) return;
            if (IsLoading) return;

            // The box width of the first selected barcode is converted to document units and
            // scaled. narrowWidth ends up as the bar height and barHeight as the narrow width.
            this.m_curPercent = (float)numericUpDown_ratioPercent.Value;
            SizeF sizef = m_listSelectedBarCode[0].Size; // バーコードボックスのサイズ
            Single barHeight = 0;
            Single narrowWidth = convertHResolution(sizef.Width, true) * (0.15f / 100) * (Single)m_curPercent; // デフォルトのバーの高さ
            switch (cmbBarcodeSelect.Text)
            {
                case "NW-7":
                    // For NW-7 and CODE128 the bar height is at least 5, and for CODE39 at least
                    // 6.35. For example, a width of 100 at 100% gives 100 × 0.0015 × 100 = 15.
                    narrowWidth = Math.Max(5, narrowWidth);
                    barHeight = 0.4f; //バーの最小幅
                    break;
                case "CODE39":
                    narrowWidth = Math.Max(6.35f, narrowWidth);
                    barHeight = 0.4f; //バーの最小幅
                    break;
                case "CODE128":
                    narrowWidth = Math.Max(5, narrowWidth);
                    barHeight = 0.4f; //バーの最小幅
                    break;
                case "JAN13":
                    // For JAN13 the height is 0.2286 times the percent, so 22.86 at 100% and
                    // 18.288 at 80%. The narrow width is 0.33 × percent / 100, but never below
                    // 0.191.
                    narrowWidth = 0.2286f * (Single)m_curPercent;
                    barHeight = (Single)(0.33); //バーの最小幅
                    break;
            }

            this.m_curNarrow = convertHResolution(Math.Max(0.191f, (barHeight * (Single)m_curPercent) / 100f));
            // IsLoading is false here, so each assignment that changes a spinner runs that
            // spinner's handler. The handler reads the rounded value back into its m_cur* field
            // and takes its own undo snapshot.
            numericUpDown_Narrow.Value = (decimal)Math.Round(convertHResolution(m_curNarrow, true), 2);
            this.m_curCharacterSpace = this.m_curNarrow;
            numericUpDown_TextSpace.Value = (decimal)Math.Round(convertHResolution(m_curCharacterSpace, true), 2);

            this.m_curBarHeight = convertVResolution(narrowWidth);
            numericUpDown_barHeight.Value = (decimal)Math.Round(convertVResolution(m_curBarHeight, true), 2);

            IsLoading = false;

            // アンドゥバッファーへデータを書き込む
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
            ReloadBarCodeObject();
        }

        /// <summary>
        /// Sets the percent back to 100. The percent handler runs, and recomputes the bar sizes,
        /// only if the spinner was not already at 100.
        /// </summary>
        private void transButton_100Percent_Click(object sender, EventArgs e)
        {
            IsLoading = false;

            m_curPercent = 100;
            numericUpDown_ratioPercent.Value = (decimal)m_curPercent;
        }

        #endregion

        # region バーコードオブジェクトのプロパティで使用する関数

        /// <summary>
        /// バーコードプロパティの各値を画面の縮尺に応じて変換する
        /// </summary>
        public Single convertHResolution(Single fHRes, Boolean bReal = false)
        {
            // With bReal false, document units become pixels; with bReal true, pixels become
            // document units. The conversion uses the background image's horizontal DPI. For
            // example, 0.4 mm at 300 dpi gives 0.4 / 25.4 × 300 ≈ 4.72 px. Pixel units pass
            // through unchanged, and any unit not listed gives 0.
            Single retVal = 0;

            // 水平方向
            switch (ItiApp.MainFrame._iti6document.m_enumUnit)
            {
                case ItiUnit.Centimeter:
                    retVal = bReal ? fHRes * (Single)2.54 / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / (Single)2.54 * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case ItiUnit.Inch:
                    retVal = bReal ? fHRes / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case ItiUnit.Milimeter:
                    retVal = bReal ? fHRes * (Single)25.4 / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / (Single)25.4 * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case ItiUnit.Pixel:
                    retVal = fHRes;
                    break;
                case ItiUnit.Point:
                    retVal = bReal ? fHRes * 72 / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / 72 * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// バーコードプロパティの各値を画面の縮尺に応じて変換する
        /// </summary>
        public Single convertVResolution(Single fVRes, Boolean bReal = false)
        {
            // Works like convertHResolution but uses the background image's vertical DPI. For
            // example, 72 points at 300 dpi gives 72 / 72 × 300 = 300 px.
            Single retVal = 0;

            // 垂直方向
            switch (ItiApp.MainFrame._iti6document.m_enumUnit)
            {
                case ItiUnit.Centimeter:
                    retVal = bReal ? fVRes * (Single)2.54 / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / (Single)2.54 * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case ItiUnit.Inch:
                    retVal = bReal ? fVRes / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case ItiUnit.Milimeter:
                    retVal = bReal ? fVRes * (Single)25.4 / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / (Single)25.4 * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case ItiUnit.Pixel:
                    retVal = fVRes;
                    break;
                case ItiUnit.Point:
                    retVal = bReal ? fVRes * 72 / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / 72 * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
            }
            return retVal;
        }

        #endregion

        #endregion
    }
}
