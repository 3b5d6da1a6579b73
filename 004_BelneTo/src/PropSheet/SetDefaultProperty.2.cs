using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BelneTo.Extension;
using BelneTo.Objects;
using System.Xml.Linq;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// 属性デフォルトダイアログボックスクラス
    /// </summary>
    public partial class SetDefaultProperty : System.Windows.Forms.Form
    {
        // コンストラクタ
        public SetDefaultProperty() {
            // Windows フォーム デザイナ機能のために必要です。
            InitializeComponent();

            // コントロールのフォント設定
            MainClasses.BelneToLib.ResetControlFont(this);


            for (int i = 0; i < ItiObjectView.m_nlistFontSize.Length; i++) {
                comboBoxFontSize.Items.Add(Convert.ToString(ItiObjectView.m_nlistFontSize[i]));
            }
            try {
                // The font lists on ItiApp are filled once and reused. Enumeration runs only when
                // either list is empty.
                if (ItiApp.m_listFontNames.Count > 0 && ItiApp.m_listCharset.Count > 0) {
                    foreach (string st in ItiApp.m_listFontNames) comboBoxFontName.Items.Add(st);
                } else {
                    string stResult = ItiApp.GetEnumFontFamilies();
                    // Each line of the result is "face,charset" separated by CRLF. The last line
                    // may have no CRLF; nCRLF then becomes the length, which ends the loop.
                    int nCRLF = 0;
                    while (stResult.Length > 0) {
                        nCRLF = stResult.IndexOf("\r\n");
                        if (nCRLF < 0) nCRLF = stResult.Length;
                        string stTmp = stResult.Substring(0, nCRLF);
                        if (stTmp.Length > 0) {
                            int index = stTmp.IndexOf(",");
                            if (index >= 0) {
                                string strFaceName = stTmp.Substring(0, index);
                                string strCharset = stTmp.Substring(index + 1);
                                index = ItiApp.m_listFontNames.IndexOf(strFaceName);
                                if (index == -1) {
                                    ItiApp.m_listFontNames.Add(strFaceName);
                                    // A charset that is not a byte number throws to the outer
                                    // catch. That logs the error and stops parsing, keeping
                                    // entries already added.
                                    ItiApp.m_listCharset.Add(Convert.ToByte(strCharset));
                                    try {
                                        // Only faces for which both the regular and the fully
                                        // styled font can be created are offered. A failing face
                                        // still stays in m_listFontNames.
                                        ItiFont font = ItiFont.CreateItiFont(strFaceName, 8, System.Drawing.FontStyle.Regular);
                                        font = ItiFont.CreateItiFont(strFaceName, 8, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Strikeout);
                                        comboBoxFontName.Items.Add(font.lfFaceName);
                                    }
                                        catch { }
                                } else if (ItiApp.m_listCharset[index] <= 1) ItiApp.m_listCharset[index] = Convert.ToByte(strCharset);
                            }
                        }
                        // Skips the two CRLF characters, e.g. "A,0\r\nB,1" leaves "B,1".
                        if (nCRLF != stResult.Length) stResult = stResult.Substring(nCRLF + 2, stResult.Length - (nCRLF + 2));
                        else stResult = "";
                    }
                }
            } catch (Exception e) {
                ItiApp.WriteBJYLogFile(e.Message);
            }
            // Sorting is switched on after filling, so the list is sorted once.
            comboBoxFontName.Sorted = true;
        }

        private void SetDefaultProperty_Load(object sender, EventArgs e) {
            /// 各設定値の読み込み
            bIsLoad = true;

            // 属性初期値設定
            {
                radioButtonAutoSettings.Checked = ItiRegistry.AutoValue.InitsettingAuto;
                radioButtonManualSettings.Checked = !ItiRegistry.AutoValue.InitsettingAuto;

                numericUpDownLetterDistance.Value = Convert.ToDecimal(ItiRegistry.Default.CharDistance);
                numericUpDownLineSpace.Value = Convert.ToDecimal(ItiRegistry.Default.LineSpace);

                comboBoxAlignVer.SelectedIndex = ItiRegistry.Default.AlignTextVertical;
                comboBoxAlignHor.SelectedIndex = ItiRegistry.Default.AlignTextHorizon;

                checkBoxFontStrike.Checked = false;
                checkBoxUnderline.Checked = false;
                checkBoxFontItalic.Checked = false;
                checkBoxFontBold.Checked = false;

                if ((ItiRegistry.Default.FontStyle & System.Drawing.FontStyle.Strikeout) == System.Drawing.FontStyle.Strikeout) checkBoxFontStrike.Checked = true;
                if ((ItiRegistry.Default.FontStyle & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline) checkBoxUnderline.Checked = true;
                if ((ItiRegistry.Default.FontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic) checkBoxFontItalic.Checked = true;
                if ((ItiRegistry.Default.FontStyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold) checkBoxFontBold.Checked = true;

                checkBoxFontSizeAuto.Checked = ItiRegistry.Default.FontAutoSize;
                labelFontColor.BackColor = ItiRegistry.Default.FontColor;
                comboBoxFontSize.Text = Convert.ToString(ItiRegistry.Default.FontSize);

                // A stored currency of -1 means no sign; SelectedIndex -1 leaves the symbol combo
                // empty.
                checkBoxIsUsingCurrencySign.Checked = (ItiRegistry.Default.Currency != -1);
                checkBoxSign1000.Checked = ItiRegistry.Default.Use1000;
                comboBoxRoundMethod.SelectedIndex = ItiRegistry.Default.DecimalRound;
                comboBoxNumOfDecimalPoint.SelectedIndex = ItiRegistry.Default.DecimalPoint;
                comboBoxCurrencySymbol.SelectedIndex = ItiRegistry.Default.Currency;

                radioButtonFontDirectVertical.Checked = ItiRegistry.Default.StringVertical;
                // Horizontal is always the inverse of vertical.
                radioButtonFontDirectNormal.Checked = !radioButtonFontDirectVertical.Checked;

                checkBoxNoBackInPrint.Checked = ItiRegistry.Default.NoBackInPrint;
                checkBoxNoWrap.Checked = ItiRegistry.Default.NoWrap;

                numericUpDownTransparency.Value = Convert.ToDecimal(ItiRegistry.Default.DecimalTransparent);

                chkHideZero.Checked = ItiRegistry.Default.HideZero;
                //余白設定
                chkPadding.Checked = ItiRegistry.Default.UseCustomizedPadding;
                numericPaddingLeft.Value = (decimal)ItiRegistry.Default.PaddingLeft;
                numericPaddingRight.Value = (decimal)ItiRegistry.Default.PaddingRight;
                numericPaddingTop.Value = (decimal)ItiRegistry.Default.PaddingTop;
                numericPaddingBottom.Value = (decimal)ItiRegistry.Default.PaddingBottom;

                checkBoxTypography.Checked = ItiRegistry.Default.PropTypographyUseState;
                checkBoxFixCharNum.Checked = ItiRegistry.Default.IsFixCharNum;
                numericUpDownNumsPerRow.Value = ItiRegistry.Default.DefaultNumPerRows;
                numericUpDownNumsOfRows.Value = ItiRegistry.Default.DefaultNumOfRows;

                checkBoxTypography1.Checked = ItiRegistry.Default.TypographyUseState;
                textBoxCantStartLine.Text = ItiRegistry.Default.TypographyCantStartLine;
                textBoxCantEndLine.Text = ItiRegistry.Default.TypographyCantEndLine;

                // （例外処理）フォント名がリストに登録されていない
                if (comboBoxFontName.Items.IndexOf(ItiRegistry.Default.FontName) == -1) comboBoxFontName.Items.Add(ItiRegistry.Default.FontName);

                // The stored name was added to the items above if missing. The text therefore
                // always resolves, and the name check in apply_settings passes for it.
                comboBoxFontName.Text = ItiRegistry.Default.FontName;

                checkBoxFontSizeAutoLimit.Checked = ItiRegistry.Default.DefaultFontSizeUseState;
                numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = this.checkBoxFontSizeAutoLimit.Checked;

                // Max is assigned before Min. A stored Min above Max is then pulled down by the
                // LimitMin handler.
                numericUpDownLimitMax.Value = (decimal)ItiRegistry.Default.DefaultFontSizeMax;
                numericUpDownLimitMin.Value = (decimal)ItiRegistry.Default.DefaultFontSizeMin;
            }

            // 表示・整列
            load_tabpage2();

            // その他
            load_tabpage3();

            load_tabpage4();

            // UpdateControl runs while bIsLoad is true, so the Apply button always ends the load
            // disabled. Apply only becomes enabled after the flag is cleared on the next line and
            // the user edits something.
            bIsLoad = true;

            UpdateControl();
            bIsLoad = false;
        }

        private void load_tabpage3() {
            chk_Show_StartWindow.Checked = ItiRegistry.AutoValue.ShowStartUpDialog;
            chk_NoneShow_AutoUpdate.Checked = ItiRegistry.AutoValue.AutoUpdateNotShow;
            chk_InputStringWithKeyDown.Checked = ItiRegistry.AutoValue.InputTextStatus;
            chkUseVirtualGuide.Checked = ItiRegistry.AutoValue.UseVirtualGuide;// 仮想ガイド
            rdPrintTableInShow.Checked = ItiApp.MainFrame.Document.m_bIsBookPrintMode;
            rdPrintTableInTable.Checked = !ItiApp.MainFrame.Document.m_bIsBookPrintMode;
            rdSelectBack.Checked = !ItiRegistry.AutoValue.TabSelectFront;
            rdSelectFront.Checked = ItiRegistry.AutoValue.TabSelectFront;
            rdCreateBack.Checked = !ItiRegistry.AutoValue.CreateObjTopOrder;
            rdCreateFront.Checked = ItiRegistry.AutoValue.CreateObjTopOrder;

            this.radioDefaultToLast.Checked = ItiRegistry.AutoValue.UseLastFolderAsDefault;
            // The path box and browse button are enabled only when a fixed folder is chosen.
            this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = this.radioDefaultToSave.Checked = !ItiRegistry.AutoValue.UseLastFolderAsDefault;
            // Keeps the directory part with its trailing backslash, e.g. "C:\Docs\a.dat" →
            // "C:\Docs\". A path without a backslash gives an empty string.
            this.txtDefaultPath.Text = ItiRegistry.AutoValue.PreviousFilePath.Substring(0, ItiRegistry.AutoValue.PreviousFilePath.LastIndexOf(@"\") + 1);
        }

        private void load_tabpage2() {

            // The document unit is taken from the registry before the combo is filled, so the
            // selection below reflects the stored value.
            ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)ItiRegistry.AutoValue.PrintAdjustUnit;

            // bIsLoad suppresses comboBoxUnit/comboBoxPUnit handlers while their items and
            // selections are rebuilt.
            bIsLoad = true;

            this.comboBoxUnit.Items.Clear();
            this.comboBoxPUnit.Items.Clear();

            for (int i = 0; i < ItiDocument.UNIT_TEXT_JAPAN.Length; i++) {
                this.comboBoxUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);
                this.comboBoxPUnit.Items.Add(ItiDocument.UNIT_TEXT_JAPAN[i]);
            }

            this.comboBoxUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
            this.comboBoxPUnit.SelectedIndex = (int)ItiApp.MainFrame._iti6document.m_enumPUnit;

            this.checkBoxShowSize.Checked = ItiRegistry.Default.ShowPaperScale;
            bIsLoad = false;

            this.radioButtonGridToFront.Checked = ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject;
            this.radioButtonGridToBack.Checked = !ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject;

            label_grid_h.Text = label_grid_v.Text = ItiDocument.UNIT_TEXT_JAPAN[(int)ItiApp.MainFrame._iti6document.m_enumUnit];

            // The grid size is kept in pixels and shown in the current unit. BackgroundImage
            // presence is passed through to the conversion.
            PointF ptTGridSize = ItiDocument.GetValueInCurrentUnit(ItiApp.MainFrame._iti6document.m_ptGridSize.ToPointF(), ItiApp.MainFrame.Document.BackgroundImage != null);
            PointF ptTMin = ItiDocument.GetValueInCurrentUnit(new PointF(1, 1), ItiApp.MainFrame.Document.BackgroundImage != null);
            PointF ptTMax = ItiDocument.GetValueInCurrentUnit(new PointF(999, 999), ItiApp.MainFrame.Document.BackgroundImage != null);

            // The pixel value is kept so later unit changes convert from the original rather than
            // from a rounded displayed value.
            ptTempGridSize = ItiApp.MainFrame._iti6document.m_ptGridSize.ToPointF();
            // The bounds are set before Value for the same reason. 1 and 999 pixels, expressed in
            // the current unit, become the allowed range.
            num_grid_h.Minimum = Convert.ToDecimal(ptTMin.X);
            num_grid_v.Minimum = Convert.ToDecimal(ptTMin.Y);
            num_grid_h.Maximum = Convert.ToDecimal(ptTMax.X);
            num_grid_v.Maximum = Convert.ToDecimal(ptTMax.Y);
            num_grid_h.Value = Convert.ToDecimal(ptTGridSize.X < ptTMin.X ? ptTMin.X : ptTGridSize.X > ptTMax.X ? ptTMax.X : ptTGridSize.X);
            num_grid_v.Value = Convert.ToDecimal(ptTGridSize.Y < ptTMin.Y ? ptTMin.Y : ptTGridSize.Y > ptTMax.Y ? ptTMax.Y : ptTGridSize.Y);

            lalSelectColor.BackColor = ItiApp.MainFrame._iti6document.m_colorGrid;

            BelneTo.ItiAlignLocatin alignLocation = (ItiAlignLocatin)ItiRegistry.AutoValue.AlignLocation;
            BelneTo.ItiEqualSize equalSize = (ItiEqualSize)ItiRegistry.AutoValue.EqualSize;

            radioAlignFirst.Checked = alignLocation == ItiAlignLocatin.First;
            radioAlignLast.Checked = alignLocation == ItiAlignLocatin.Last;
            radioAlignMost.Checked = alignLocation == ItiAlignLocatin.Most;

            radioEqualFirst.Checked = equalSize == ItiEqualSize.First;
            radioEqualLast.Checked = equalSize == ItiEqualSize.Last;

            // The reference checkboxes are set with their handlers suppressed. Their dependent
            // radio buttons are therefore enabled explicitly on the following lines.
            bIsLoad = true;

            this.chk_show_location_ref.Checked = ItiRegistry.AutoValue.ItiShowAlignHandle;
            this.chk_show_size_ref.Checked = ItiRegistry.AutoValue.ItiShowSizeHandle;

            this.radioAlignLast.Enabled = this.radioAlignFirst.Enabled = this.radioAlignMost.Enabled = this.chk_show_location_ref.Checked;
            this.radioEqualLast.Enabled = this.radioEqualFirst.Enabled = this.chk_show_size_ref.Checked;

            bIsLoad = false;
        }

        private void load_tabpage4()
        {
            bIsLoad = true;

            // Setting these values runs the auto-save handlers, which reconfigure
            // MainFrame.autoSaveTimer from the stored settings.
            checkAutoSave.Checked = ItiRegistry.Default.AutoSave;
            numericUpDownAutoSaveTime.Value = Convert.ToInt32(ItiRegistry.Default.AutoSaveTime);
            checkAutosaveClean.Checked = ItiRegistry.Default.AutoSaveClean;
            numericUpDownAutoSaveCleanTime.Value = Convert.ToInt32(ItiRegistry.Default.AutoSaveCleanTime);
            textAutoSavePath.Text = ItiRegistry.Default.AutoSavePath;
            checkSaveNoReplace.Checked = ItiRegistry.Default.SaveNoReplace;

            bIsLoad = false;
        }

        private void UpdateControl() {
            // Auto mode disables everything on the first tab except the two mode radio buttons.
            // Disabling groupBox1 disables all its children.
            if (radioButtonAutoSettings.Checked) {
                foreach (Control ctrl in tabPage1.Controls) {
                    if (ctrl.Name != "radioButtonAutoSettings"
                        && ctrl.Name != "radioButtonManualSettings"
                        && ctrl.Name != "buttonSet"
                        && ctrl.Name != "buttonCancel") ctrl.Enabled = false;
                }
                // Control colour marks "no colour chosen"; apply_settings treats it as a sentinel
                // and skips writing FontColor.
                labelFontColor.BackColor = Color.FromKnownColor(KnownColor.Control);

            } else {
                foreach (Control ctrl in tabPage1.Controls) {
                    if (ctrl.Name != "radioButtonAutoSettings"
                        && ctrl.Name != "radioButtonManualSettings") ctrl.Enabled = true;
                }
                labelFontColor.BackColor = ItiRegistry.Default.FontColor;

                if (checkBoxFontSizeAuto.Checked) {
                    checkBoxNoWrap.Enabled = false;
                    comboBoxFontSize.Enabled = false;
                } else {
                    checkBoxNoWrap.Enabled = true;
                    comboBoxFontSize.Enabled = true;
                    // Without auto size, the size-range limit is unchecked and locked.
                    checkBoxFontSizeAutoLimit.Checked = false;
                    checkBoxFontSizeAutoLimit.Enabled = false;
                }
                label23.Enabled = label24.Enabled = numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = this.checkBoxFontSizeAutoLimit.Checked;

                labelPaddingLeft.Enabled = labelPaddingRight.Enabled = labelPaddingTop.Enabled = labelPaddingDown.Enabled =
                    numericUpDownNumsOfRows.Enabled = numericUpDownNumsPerRow.Enabled =
                    labelPerRow.Enabled = lblRow.Enabled = labelOfRows.Enabled =
                    checkBoxFixCharNum.Checked;

                numericPaddingLeft.Enabled = numericPaddingRight.Enabled = numericPaddingTop.Enabled = numericPaddingBottom.Enabled = chkPadding.Checked;


                // The distributed horizontal alignment (index 3) disables letter spacing.
                if (comboBoxAlignHor.SelectedIndex == 3) numericUpDownLetterDistance.Enabled = false;
                else numericUpDownLetterDistance.Enabled = true;

                comboBoxCurrencySymbol.Enabled = checkBoxIsUsingCurrencySign.Checked;
            }

            UpdateApplyBtn();
        }

        private void UpdateApplyBtn() {
            // While loading, Apply is forced off so programmatic changes do not count as edits.
            if (bIsLoad) {
                btn_apply.Enabled = false;
            } else {
                btn_apply.Enabled = true;
            }
        }


        private bool apply_settings() {
            // These two checks run before anything is written, so a false return here changes no
            // setting.
            if (checkBoxFontSizeAutoLimit.Checked && (int)numericUpDownLimitMin.Value > (int)numericUpDownLimitMax.Value) {
                MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
                return false;
            }
            if (radioDefaultToSave.Checked && !Directory.Exists(txtDefaultPath.Text)) {
                MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
                return false;
            }

            /// 各設定値の書き込み（汎用）
            ItiRegistry.Default.ShowPaperScale = this.checkBoxShowSize.Checked;
            ItiRegistry.Default.CreateObjTopOrder = rdCreateFront.Checked;

            ItiRegistry.Default.UseLastFolderAsDefault = radioDefaultToLast.Checked;
            if (!ItiRegistry.Default.UseLastFolderAsDefault) {
                // Text is non-empty here because the directory check at the top passed. A trailing
                // backslash is added to match the folder form that load_tabpage3 produces.
                if (txtDefaultPath.Text.Last() != '\\') txtDefaultPath.Text += @"\";// パス末の\を補填する
                ItiRegistry.AutoValue.PreviousFilePath = txtDefaultPath.Text;
            }

            ItiRegistry.Default.AutoSave = this.checkAutoSave.Checked;
            ItiRegistry.Default.AutoSaveTime = Convert.ToInt32(numericUpDownAutoSaveTime.Value);
            ItiRegistry.Default.AutoSaveClean = checkAutosaveClean.Checked;
            ItiRegistry.Default.AutoSaveCleanTime = Convert.ToInt32(numericUpDownAutoSaveCleanTime.Value);
            ItiRegistry.Default.AutoSavePath = textAutoSavePath.Text;
            ItiRegistry.Default.SaveNoReplace = checkSaveNoReplace.Checked;


            // 属性初期値設定
            ItiRegistry.AutoValue.InitsettingAuto = radioButtonAutoSettings.Checked;
            // Auto mode copies attributes from the last ItiRect in m_listObjects. Later rectangles
            // overwrite earlier ones in the loop. With no rectangle in the document, every value
            // below falls back to the dialog controls.
            bool bSettingsAuto = ItiRegistry.AutoValue.InitsettingAuto;

            ItiRect rect = null;
            foreach (ItiDrawObject pObj in ItiApp.MainFrame.Document.m_listObjects) {
                if (pObj is ItiRect) rect = (ItiRect)pObj;
            }
            if (rect == null) { bSettingsAuto = false; }


            ItiRegistry.Default.CharDistance = bSettingsAuto ? rect.CharDistance : Convert.ToInt32(numericUpDownLetterDistance.Value);
            ItiRegistry.Default.LineSpace = bSettingsAuto ? rect.LineSpace : Convert.ToInt32(numericUpDownLineSpace.Value);
            ItiRegistry.Default.AlignTextVertical = bSettingsAuto ? (int)rect.AlignTextVertical : comboBoxAlignVer.SelectedIndex;
            ItiRegistry.Default.AlignTextHorizon = bSettingsAuto ? (int)rect.AlignTextHorizon : comboBoxAlignHor.SelectedIndex;

            FontStyle fontStyle = FontStyle.Regular;
            fontStyle = checkBoxFontStrike.Checked ? fontStyle | FontStyle.Strikeout : fontStyle;
            fontStyle = checkBoxUnderline.Checked ? fontStyle | FontStyle.Underline : fontStyle;
            fontStyle = checkBoxFontItalic.Checked ? fontStyle | FontStyle.Italic : fontStyle;
            fontStyle = checkBoxFontBold.Checked ? fontStyle | FontStyle.Bold : fontStyle;

            ItiRegistry.Default.FontAutoSize = bSettingsAuto ? rect.FontAutoSize : checkBoxFontSizeAuto.Checked;

            Color color = bSettingsAuto ? rect.fontColor : labelFontColor.BackColor;
            // Auto mode paints the colour label with the Control system colour as a placeholder
            // (see UpdateControl). This check keeps that placeholder from being saved as the
            // default font colour, so in that case the stored colour is left as it was.
            if (color != Color.FromKnownColor(KnownColor.Control)) ItiRegistry.Default.FontColor = color;


            // The font name and size checks below run after the settings above have already been
            // written. Returning false from here leaves those writes in place.
            string strName = this.comboBoxFontName.Text;
            if (!comboBoxFontName.Items.Contains(strName)) {
                MessageBox.Show(Properties.Resources.InvalidFontName, Application.ProductName);
                return false;
            }
            float fSize = 0;

            // Fractional sizes are truncated before validation, e.g. "10.7" becomes "10". Only
            // whole sizes from 1 up to 999 are accepted below.
            double width = Math.Floor(Convert.ToSingle(comboBoxFontSize.Text));
            comboBoxFontSize.Text = Convert.ToString(width);

            if (!float.TryParse(comboBoxFontSize.Text, out fSize)) {
                MessageBox.Show(Properties.Resources.InvalidFontSize, Application.ProductName);
                return false;
            }

            // Valid sizes are 1 up to but not including 1000. On failure the text is reset to a
            // fallback before returning.
            if (fSize < 1 || fSize >= 1000) {
                MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
                if (rect == null) comboBoxFontSize.Text = Convert.ToString(1);
                else {
                    if (rect.fontSize < 1) comboBoxFontSize.Text = Convert.ToString(1000);
                    else comboBoxFontSize.Text = Convert.ToString(rect.fontSize);
                }
                return false;
            }

            ItiRegistry.Default.FontStyle = bSettingsAuto ? rect.fontStyle : fontStyle;
            ItiRegistry.Default.FontName = bSettingsAuto ? rect.fontName : strName;
            ItiRegistry.Default.FontSize = bSettingsAuto ? rect.fontSize : fSize;
            // -1 means no currency sign is used. Otherwise this is the index of the chosen symbol.
            ItiRegistry.Default.Currency = bSettingsAuto ? (int)rect.m_enumCurrencyIdx : (!checkBoxIsUsingCurrencySign.Checked ? -1 : comboBoxCurrencySymbol.SelectedIndex);
            ItiRegistry.Default.Use1000 = bSettingsAuto ? rect.m_bUseComma : checkBoxSign1000.Checked;
            ItiRegistry.Default.DecimalRound = bSettingsAuto ? (int)rect.m_enumRound : comboBoxRoundMethod.SelectedIndex;
            ItiRegistry.Default.DecimalPoint = bSettingsAuto ? (int)rect.m_enumNumPoint : comboBoxNumOfDecimalPoint.SelectedIndex;
            ItiRegistry.Default.StringVertical = bSettingsAuto ? rect.Vertical : radioButtonFontDirectVertical.Checked;
            ItiRegistry.Default.NoBackInPrint = bSettingsAuto ? rect.m_bNoBackInPrint : checkBoxNoBackInPrint.Checked;
            ItiRegistry.Default.NoWrap = bSettingsAuto ? rect.NoWrap : checkBoxNoWrap.Checked;
            ItiRegistry.Default.DecimalTransparent = bSettingsAuto ? rect.m_nTransparent : Convert.ToInt32(numericUpDownTransparency.Value);
            ItiRegistry.Default.HideZero = bSettingsAuto ? rect.m_bHideZero : chkHideZero.Checked;


            // 表示・整列
            ItiRegistry.AutoValue.PrintAdjustUnit = comboBoxUnit.SelectedIndex;
            // The old unit is compared before it is overwritten, so the rulers below are
            // invalidated only when a unit actually changed.
            bool bIsUnitChanged = ((int)ItiApp.MainFrame._iti6document.m_enumUnit) != ItiRegistry.AutoValue.PrintAdjustUnit;
            ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)ItiRegistry.AutoValue.PrintAdjustUnit;
            ItiRegistry.AutoValue.PrintAdjustPUnit = comboBoxPUnit.SelectedIndex;
            bIsUnitChanged |= ((int)ItiApp.MainFrame._iti6document.m_enumPUnit) != ItiRegistry.AutoValue.PrintAdjustPUnit;
            ItiApp.MainFrame._iti6document.m_enumPUnit = (ItiUnit)ItiRegistry.AutoValue.PrintAdjustPUnit;

            ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject = this.radioButtonGridToFront.Checked;

            // The document unit was set from comboBoxUnit just above. This line must stay after
            // that assignment so the displayed grid numbers are converted to pixels in the unit
            // they are shown in.
            PointF ptTemp = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value)));
            ItiApp.MainFrame._iti6document.m_ptGridSize = new SizeF(ptTemp.X, ptTemp.Y);
            ItiApp.MainFrame._iti6document.m_colorGrid = lalSelectColor.BackColor;

            // The defaults are First. Most is tested after Last, so it wins if both were somehow
            // checked.
            ItiAlignLocatin alignLocation = ItiAlignLocatin.First;
            ItiEqualSize equalSize = ItiEqualSize.First;
            if (radioAlignLast.Checked) alignLocation = ItiAlignLocatin.Last;
            if (radioAlignMost.Checked) alignLocation = ItiAlignLocatin.Most;
            if (radioEqualLast.Checked) equalSize = ItiEqualSize.Last;

            ItiRegistry.AutoValue.AlignLocation = (int)alignLocation;
            ItiRegistry.AutoValue.EqualSize = (int)equalSize;
            ItiRegistry.AutoValue.ItiShowAlignHandle = this.chk_show_location_ref.Checked;
            ItiRegistry.AutoValue.ItiShowSizeHandle = this.chk_show_size_ref.Checked;

            // その他
            ItiRegistry.AutoValue.ShowStartUpDialog = chk_Show_StartWindow.Checked;
            ItiRegistry.AutoValue.AutoUpdateNotShow = chk_NoneShow_AutoUpdate.Checked;
            ItiRegistry.AutoValue.InputTextStatus = chk_InputStringWithKeyDown.Checked;
            ItiRegistry.AutoValue.TabSelectFront = rdSelectFront.Checked;
            ItiRegistry.AutoValue.UseVirtualGuide = chkUseVirtualGuide.Checked;// 仮想ガイド
            ItiApp.MainFrame.Document.m_bIsBookPrintMode = rdPrintTableInShow.Checked;

            //余白設定
            ItiRegistry.Default.UseCustomizedPadding = chkPadding.Checked;
            ItiRegistry.Default.PaddingLeft = (float)numericPaddingLeft.Value;
            ItiRegistry.Default.PaddingRight = (float)numericPaddingRight.Value;
            ItiRegistry.Default.PaddingTop = (float)numericPaddingTop.Value;
            ItiRegistry.Default.PaddingBottom = (float)numericPaddingBottom.Value;

            ItiRegistry.Default.PropTypographyUseState = checkBoxTypography.Checked;
            ItiRegistry.Default.IsFixCharNum = checkBoxFixCharNum.Checked;
            ItiRegistry.Default.DefaultNumPerRows = (int)numericUpDownNumsPerRow.Value;
            ItiRegistry.Default.DefaultNumOfRows = (int)numericUpDownNumsOfRows.Value;
            ItiRegistry.Default.DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
            ItiRegistry.Default.DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
            ItiRegistry.Default.DefaultFontSizeUseState = checkBoxFontSizeAutoLimit.Checked;


            ItiRegistry.AutoValue.TypographyUseState = checkBoxTypography1.Checked;
            ItiRegistry.AutoValue.TypographyCantStartLine = textBoxCantStartLine.Text;
            ItiRegistry.AutoValue.TypographyCantEndLine = textBoxCantEndLine.Text;

            // 再描画
            if (ItiApp.MainFrame.BackgroundImage != null) {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            if (bIsUnitChanged) {
                ItiApp.MainFrame.HorizontalRuler.Invalidate();
                ItiApp.MainFrame.VerticalRuler.Invalidate();
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.UpdateStatusBar();
            return true;
        }

        // 属性初期値設定
        #region "属性初期値設定"
        private void radioButtonAutoSettings_CheckedChanged(object sender, EventArgs e) {
            if (bIsLoad) return;

            UpdateControl();
        }

        private void labelFontColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = labelFontColor.BackColor;
            colorDialog.CustomColors = ItiApp.MainFrame.userCustomColors;

            // Custom colours are written back to the main frame even when the dialog is cancelled.
            if (colorDialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK) {
                labelFontColor.BackColor = colorDialog.Color;
                UpdateApplyBtn();
            }
            ItiApp.MainFrame.userCustomColors = colorDialog.CustomColors;
        }
        #endregion

        // 表示・整列
        #region "表示・整列"
        private void lalSelectColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = lalSelectColor.BackColor;
            colorDialog.CustomColors = ItiApp.MainFrame.userCustomColors;

            if (colorDialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK) {
                lalSelectColor.BackColor = colorDialog.Color;
            }
            // Apply is enabled whether or not a colour was picked.
            ItiApp.MainFrame.userCustomColors = colorDialog.CustomColors;
            UpdateApplyBtn();
        }

        private void num_grid_h_KeyDown(object sender, KeyEventArgs e) {
            // エンターキーが押された場合
            if (e.KeyData == Keys.Return) {
                // The document unit is switched to the unit shown in comboBoxUnit just long enough
                // to convert the typed values to pixels. It is then restored, because the document
                // unit is only committed in apply_settings.
                ItiUnit itemp = ItiApp.MainFrame._iti6document.m_enumUnit;
                ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;
                // ptTempGridSize holds the grid size in pixels. comboBoxUnit_SelectedIndexChanged
                // re-expresses it in whichever unit is chosen next.
                ptTempGridSize = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value)));
                ItiApp.MainFrame._iti6document.m_enumUnit = itemp;
                UpdateApplyBtn();
            }
        }

        PointF prevGridVal = PointF.Empty;
        private void num_grid_h_GotFocus(object sender, System.EventArgs e) {
            prevGridVal = new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value));
        }

        private void num_grid_h_LostFocus(object sender, System.EventArgs e) {
            // Same temporary unit swap as in num_grid_h_KeyDown, so leaving the field also stores
            // the pixel value.
            ItiUnit itemp = ItiApp.MainFrame._iti6document.m_enumUnit;
            ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;
            ptTempGridSize = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value)));
            ItiApp.MainFrame._iti6document.m_enumUnit = itemp;
            // Apply is enabled only if either value differs from the one captured when the control
            // gained focus.
            if (prevGridVal.X != Convert.ToSingle(num_grid_h.Value) || prevGridVal.Y != Convert.ToSingle(num_grid_v.Value)) {
                UpdateApplyBtn();
            }
        }
        #endregion

        // フォーマット
        #region "フォーマット"
        private void numericUpDownLineSpace_ValueChanged(object sender, EventArgs e) { UpdateApplyBtn(); }

        private void checkBoxIsUsingCurrencySign_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxIsUsingCurrencySign.Checked) {
                // With no symbol selected (-1), the first symbol is picked, e.g. Math.Max(0, -1) =
                // 0.
                comboBoxCurrencySymbol.SelectedIndex = Math.Max(0, comboBoxCurrencySymbol.SelectedIndex);
            }
            comboBoxCurrencySymbol.Enabled = checkBoxIsUsingCurrencySign.Checked;
        }
        #endregion

        // （新規）オブジェクト整列設定
        #region "（新規）オブジェクト整列設定"
        private void chk_show_location_ref_CheckedChanged(object sender, EventArgs e) {
            if (bIsLoad) return;
            this.radioAlignLast.Enabled = this.radioAlignFirst.Enabled = this.radioAlignMost.Enabled = this.chk_show_location_ref.Checked;
            UpdateApplyBtn();
        }

        private void chk_show_size_ref_CheckedChanged(object sender, EventArgs e) {
            if (bIsLoad) return;
            this.radioEqualLast.Enabled = this.radioEqualFirst.Enabled = this.chk_show_size_ref.Checked;
            UpdateApplyBtn();
        }
        #endregion

        // その他
        #region "その他"
        private void chk_Show_StartWindow_CheckedChanged(object sender, EventArgs e) {
            if (bIsLoad) return;
            UpdateApplyBtn();
        }

        private void chkUseVirtualGuide_CheckedChanged(object sender, EventArgs e) {
            if (bIsLoad) return;
            UpdateApplyBtn();
        }
        #endregion


        private void checkBoxFontSizeAuto_CheckedChanged_1(object sender, EventArgs e) {
            // Many controls share this handler. Only the auto-size checkbox toggles dependent
            // controls; the others just update Apply.
            if (sender is CheckBox && ((CheckBox)sender).Name == "checkBoxFontSizeAuto") {
                if (bIsLoad) return;
                if (checkBoxFontSizeAuto.Checked) {
                    checkBoxNoWrap.Enabled = false;
                    comboBoxFontSize.Enabled = false;
                    checkBoxFontSizeAutoLimit.Enabled = true;
                } else {
                    checkBoxNoWrap.Enabled = true;
                    comboBoxFontSize.Enabled = true;
                    checkBoxFontSizeAutoLimit.Checked = false;
                    checkBoxFontSizeAutoLimit.Enabled = false;
                }
            }
            UpdateApplyBtn();
        }

        private void btnImportString_Click(object sender, EventArgs e) {
            try {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Properties.Resources.FilterXML;
                dlg.InitialDirectory = ItiRegistry.AutoValue.PreviousXMLPath;
                if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

                // PreviousXMLPath is stored without a trailing backslash. A name with no backslash
                // would make LastIndexOf return -1 and Substring throw, which is caught below.
                ItiRegistry.AutoValue.PreviousXMLPath = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(@"\"));

                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the file cannot pull in
                // DTDs or external entities.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XElement root;
                using (XmlReader reader = XmlReader.Create(dlg.FileName, settings)) {
                    root = XElement.Load(reader);
                }
                // Only direct children of the root named A–D are read. Each list only gains
                // entries, and values already present are skipped.
                IEnumerable<XElement> xeleA =
                   root.Elements("A").Select(el => el);

                foreach (XElement el in xeleA) {
                    if (ItiRegistry.AutoValue.WordListFavouriteA.IndexOf(el.Value) == -1) {
                        ItiRegistry.AutoValue.WordListFavouriteA.Add(el.Value);
                    }
                }
                IEnumerable<XElement> xeleB =
                  root.Elements("B").Select(el => el);

                foreach (XElement el in xeleB) {
                    if (ItiRegistry.AutoValue.WordListFavouriteB.IndexOf(el.Value) == -1) {
                        ItiRegistry.AutoValue.WordListFavouriteB.Add(el.Value);
                    }
                }
                IEnumerable<XElement> xeleC =
                    root.Elements("C").Select(el => el);

                foreach (XElement el in xeleC) {
                    if (ItiRegistry.AutoValue.WordListFavouriteC.IndexOf(el.Value) == -1) {
                        ItiRegistry.AutoValue.WordListFavouriteC.Add(el.Value);
                    }
                }
                IEnumerable<XElement> xeleD =
                    root.Elements("D").Select(el => el);

                foreach (XElement el in xeleD) {
                    if (ItiRegistry.AutoValue.WordListFavouriteD.IndexOf(el.Value) == -1) {
                        ItiRegistry.AutoValue.WordListFavouriteD.Add(el.Value);
                    }
                }

                MessageBox.Show(Properties.Resources.RegExpImportComplete, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ItiApp.MainFrame.m_prpRect.UpdateFavoriteList();
            } catch (Exception exc) {
                // Import failures are only logged; no message is shown to the user.
                ItiApp.WriteBJYLogFile(exc.ToString());
            }
        }

        private void btnExportString_Click(object sender, EventArgs e) {
            try {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = Properties.Resources.FilterXML;
                dlg.FileName = "定型文";
                dlg.InitialDirectory = ItiRegistry.AutoValue.PreviousXMLPath;
                if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

                ItiRegistry.AutoValue.PreviousXMLPath = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(@"\"));

                // The element names A–D must match those read in btnImportString_Click for a round
                // trip.
                XElement root = new XElement("定型文");
                root.Add(new XAttribute("ProductName", Application.ProductName));       // パラメータ付与
                root.Add(new XAttribute("ProductVersion", Application.ProductVersion));  // パラメータ付与

                for (int i = 0; i < ItiRegistry.AutoValue.WordListFavouriteA.Count; i++) {
                    root.Add(new XElement("A", ItiRegistry.AutoValue.WordListFavouriteA[i]));
                }
                for (int i = 0; i < ItiRegistry.AutoValue.WordListFavouriteB.Count; i++) {
                    root.Add(new XElement("B", ItiRegistry.AutoValue.WordListFavouriteB[i]));
                }
                for (int i = 0; i < ItiRegistry.AutoValue.WordListFavouriteC.Count; i++) {
                    root.Add(new XElement("C", ItiRegistry.AutoValue.WordListFavouriteC[i]));
                }
                for (int i = 0; i < ItiRegistry.AutoValue.WordListFavouriteD.Count; i++) {
                    root.Add(new XElement("D", ItiRegistry.AutoValue.WordListFavouriteD[i]));
                }
                root.Save(dlg.FileName);

                root.RemoveAll();
                root = null;
                MessageBox.Show(Properties.Resources.RegExpExportComplete, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception exc) {
                ItiApp.WriteBJYLogFile(exc.ToString());
            }
        }

        private void btn_ok_Click(object sender, EventArgs e) {
            // The dialog closes only when every check in apply_settings passed.
            if (apply_settings()) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btn_apply_Click(object sender, EventArgs e) {
            if (apply_settings()) {
                // Apply stays disabled after a successful apply until the next edit.
                this.btn_apply.Enabled = false;
            }
        }

        float fPrevFontSize = 1;
        private void comboBoxFontSize_GotFocus(object sender, EventArgs e) {
            try {
                // Remembers the size shown on entry so invalid input can be reverted to it.
                fPrevFontSize = Convert.ToSingle(comboBoxFontSize.Text);
            } catch (Exception) {
                fPrevFontSize = 1;
            }
        }

        private void comboBoxFontSize_LostFocus(object sender, System.EventArgs e) {
            // bIsLoad doubles as a re-entry guard here, so the message box and the Text assignment
            // below cannot run this validation again.
            if (bIsLoad) return;
            bIsLoad = true;
            float fSelect = 1;

            try {
                fSelect = Convert.ToSingle(comboBoxFontSize.Text);
                if (fSelect < 1 || fSelect >= 1000) {
                    MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
                    // Out-of-range input is clamped, e.g. "0.5" → 1 and "1500" → 999.
                    fSelect = fSelect < 1 ? 1 : 999;
                }
                fPrevFontSize = fSelect;
            } catch (Exception) {
                MessageBox.Show(Properties.Resources.InvalidFontSize, Application.ProductName);
                // Unparsable text falls back to the last accepted size, which the next line writes
                // back.
                fSelect = fPrevFontSize;
            }
            comboBoxFontSize.Text = Convert.ToString(fPrevFontSize);
            bIsLoad = false;
        }

        private void comboBoxFontSize_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter runs the same validation as leaving the field.
                comboBoxFontSize_LostFocus(sender, new EventArgs());
            }
        }

        string strPrevValue = "";
        /// <summary>
        /// This handler is shared by several combo boxes. Apply is enabled only when the text
        /// differs from the value captured on Click.
        /// </summary>
        private void comboBoxAlignHor_SelectedValueChanged(object sender, EventArgs e) {
            // Index 3 is the last alignment item, for which letter spacing is disabled.
            if (comboBoxAlignHor.SelectedIndex == 3) numericUpDownLetterDistance.Enabled = false;
            else numericUpDownLetterDistance.Enabled = true;

            if (sender is ComboBox && strPrevValue != ((ComboBox)sender).Text) {
                UpdateApplyBtn();
            }
        }

        private void comboBoxAlignVer_SelectedValueChanged(object sender, EventArgs e) {
            // Index 3 of the vertical list disables line spacing in the same way.
            if (comboBoxAlignVer.SelectedIndex == 3) numericUpDownLineSpace.Enabled = false;
            else numericUpDownLineSpace.Enabled = true;

            if (sender is ComboBox && strPrevValue != ((ComboBox)sender).Text) {
                UpdateApplyBtn();
            }
        }

        private void comboBoxNumOfDecimalPoint_Click(object sender, EventArgs e) {
            // strPrevValue is shared by all combos and holds the text of the one clicked last.
            if (sender is ComboBox) strPrevValue = ((ComboBox)sender).Text;
        }

        // 属性変更時の動作
        private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e) {
            if (bIsLoad) return;

            // The grid values are converted into the newly chosen unit by swapping the document
            // unit temporarily. The committed unit is restored afterwards; it changes only on
            // Apply/OK.
            ItiUnit itemp = ItiApp.MainFrame._iti6document.m_enumUnit;
            ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;

            PointF ptTGridSize = ItiDocument.GetValueInCurrentUnit(ptTempGridSize, ItiApp.MainFrame.Document.BackgroundImage != null);
            PointF ptTMin = ItiDocument.GetValueInCurrentUnit(new PointF(1, 1), ItiApp.MainFrame.Document.BackgroundImage != null);
            PointF ptTMax = ItiDocument.GetValueInCurrentUnit(new PointF(999, 999), ItiApp.MainFrame.Document.BackgroundImage != null);

            ItiApp.MainFrame._iti6document.m_enumUnit = itemp;

            // Minimum and Maximum are set before Value so the new value is not rejected by the old
            // range. Value is then clamped into the range.
            num_grid_h.Minimum = Convert.ToDecimal(ptTMin.X);
            num_grid_v.Minimum = Convert.ToDecimal(ptTMin.Y);
            num_grid_h.Maximum = Convert.ToDecimal(ptTMax.X);
            num_grid_v.Maximum = Convert.ToDecimal(ptTMax.Y);
            num_grid_h.Value = Convert.ToDecimal(ptTGridSize.X < ptTMin.X ? ptTMin.X : ptTGridSize.X > ptTMax.X ? ptTMax.X : ptTGridSize.X);
            num_grid_v.Value = Convert.ToDecimal(ptTGridSize.Y < ptTMin.Y ? ptTMin.Y : ptTGridSize.Y > ptTMax.Y ? ptTMax.Y : ptTGridSize.Y);
            label_grid_h.Text = label_grid_v.Text = ItiDocument.UNIT_TEXT_JAPAN[comboBoxUnit.SelectedIndex];

            UpdateApplyBtn();
        }


        private void comboBoxPUnit_SelectedIndexChanged(object sender, EventArgs e) {
            if (bIsLoad) return;

            // Unlike the display unit, the property unit is written to the document immediately,
            // before Apply or OK.
            ItiApp.MainFrame._iti6document.m_enumPUnit = (ItiUnit)comboBoxPUnit.SelectedIndex;

            UpdateApplyBtn();
        }

        private void checkBoxFontSizeAutoLimit_CheckedChanged(object sender, EventArgs e) {
            numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = label23.Enabled = label24.Enabled = this.checkBoxFontSizeAutoLimit.Checked;
            UpdateApplyBtn();
        }

        private void checkBoxFixCharNum_CheckedChanged(object sender, EventArgs e) {
            numericUpDownNumsOfRows.Enabled = numericUpDownNumsPerRow.Enabled = labelPerRow.Enabled = lblRow.Enabled = labelOfRows.Enabled = this.checkBoxFixCharNum.Checked;
            UpdateApplyBtn();
        }
        private void checkBoxShowSize_CheckedChanged(object sender, EventArgs e) { UpdateApplyBtn(); }

        /// <summary>
        /// This keeps LimitMin ≤ LimitMax by lowering LimitMin, e.g. Max 10 and Min set to 12 gives
        /// Min 10. Whichever control raised the event, the clamp is the same.
        /// </summary>
        private void numericUpDownLimitMin_ValueChanged(object sender, EventArgs e) {
            if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value) {
                numericUpDownLimitMin.Value = numericUpDownLimitMax.Value;
            }
            UpdateApplyBtn();
        }

        /// <summary>
        /// This keeps LimitMax ≥ LimitMin by raising LimitMax when it falls below.
        /// </summary>
        private void numericUpDownLimitMax_ValueChanged(object sender, EventArgs e) {
            if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value) {
                numericUpDownLimitMax.Value = numericUpDownLimitMin.Value;
            }
            UpdateApplyBtn();
        }
        private void rdCreateFront_CheckedChanged(object sender, EventArgs e) { UpdateApplyBtn(); }
        private void rdCreateBack_CheckedChanged(object sender, EventArgs e) { UpdateApplyBtn(); }

        private void buttonDefaultTypography_Click(object sender, EventArgs e) {
            textBoxCantStartLine.Text = ItiRegistry.AutoValue.TypographyDefaultCantStartLine;
            textBoxCantEndLine.Text = ItiRegistry.AutoValue.TypographyDefaultCantEndLine;
            UpdateApplyBtn();
        }

        private void checkBoxTypography_CheckedChanged(object sender, EventArgs e) {

        }

        private void textBoxCantStartLine_TextChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void textBoxCantEndLine_TextChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void radioDefaultToLast_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();

            if (this.radioDefaultToLast.Checked) {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = false;
            } else {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = true;
            }
        }

        private void radioDefaultToSave_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();

            // Both radio handlers read radioDefaultToLast, so either event leaves the same enabled
            // state.
            if (this.radioDefaultToLast.Checked) {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = false;
            } else {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = true;
            }
        }

        private void btnClearHistory_Click(object sender, EventArgs e) {
            // The registry list is cleared first so the menu and the start dialog refresh from an
            // empty list.
            ItiRegistry.AutoValue.RecentFileList.Clear();
            ItiApp.MainFrame.UpdateRecentFileList("");

            // The button stays disabled until the tab is reselected with a non-empty history.
            this.btnClearHistory.Enabled = false;

            if (ItiApp.MainFrame.startupdlg != null)
                ItiApp.MainFrame.startupdlg.UpdateControls();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 2 is the tab holding the history button. Its state is rechecked each time that
            // tab is shown.
            if (this.tabControl.SelectedIndex == 2) {
                // 最近使用したファイルの履歴数が 1 以上なら
                if (ItiRegistry.AutoValue.RecentFileList.Count > 0) this.btnClearHistory.Enabled = true;
                else this.btnClearHistory.Enabled = false;
            }
        }

        private void btnBrowseDefaultPath_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK) {
                string strtemp = dlg.SelectedPath;
                if (!Directory.Exists(strtemp)) MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
                else {
                    // A trailing backslash is added so the text has the same form as the one
                    // apply_settings stores, e.g. "C:\Docs" → "C:\Docs\".
                    if (strtemp.Last() != '\\') strtemp += @"\";
                    this.txtDefaultPath.Text = strtemp;
                }
            }
        }

        private void txtDefaultPath_TextChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void chkPadding_CheckedChanged(object sender, EventArgs e) {
            labelPaddingLeft.Enabled = labelPaddingRight.Enabled = labelPaddingTop.Enabled = labelPaddingDown.Enabled =
                numericPaddingLeft.Enabled = numericPaddingRight.Enabled = numericPaddingTop.Enabled = numericPaddingBottom.Enabled = chkPadding.Checked;
            UpdateApplyBtn();
        }

        private void checkAutoSave_CheckedChanged(object sender, EventArgs e) {
            // The live auto-save timer is changed immediately, not on Apply. Loading the dialog
            // also runs this, since the handler does not check bIsLoad.
            MainFrame.autoSaveTimer.Enabled = this.checkAutoSave.Checked;
            UpdateApplyBtn();
        }

        private void checkAutoSaveReplace_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void numericUpDownAutoSaveTime_ValueChanged(object sender, EventArgs e) {
            // Converts minutes to milliseconds, e.g. 10 → 600000. The maximum of 120 gives
            // 7200000, well inside int range.
            MainFrame.autoSaveTimer.Interval = Convert.ToInt32(numericUpDownAutoSaveTime.Value) * 60 * 1000;
            UpdateApplyBtn();
        }

        private void textAutoSavePath_TextChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void btnAutoSavePathBrowse_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK) {
                string strtemp = dlg.SelectedPath;
                if (!Directory.Exists(strtemp)) {
                    MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
                } else {
                    // Same trailing-backslash form as the default path.
                    if (strtemp.Last() != '\\') strtemp += @"\";
                    this.textAutoSavePath.Text = strtemp;
                }
            }
        }

        private void checkSaveNoReplace_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }

        private void chk_NoneShow_AutoUpdate_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();
        }
    }
}
