/*
 * Loads the auto-save settings into their controls, reacts to control changes by enabling the
 * Apply button or related controls, imports and exports the four favourite phrase lists as XML,
 * and lets the user pick folders. The flag bIsLoad is raised while controls are filled from code,
 * so handlers that test it ignore those assignments. Grid and font-size edits are committed on
 * Enter or on focus loss. The grid handlers briefly switch the shared document's unit and then
 * restore it.
 */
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




        /// <summary>
        /// Copies the auto-save and no-replace settings from ItiRegistry.Default into the controls.
        /// Setting bIsLoad first stops handlers that check the flag from calling UpdateApplyBtn for
        /// these programmatic changes.
        /// </summary>
        private void load_tabpage4()
        {
            bIsLoad = true;

            checkAutoSave.Checked = ItiRegistry.Default.AutoSave;
            numericUpDownAutoSaveTime.Value = Convert.ToInt32(ItiRegistry.Default.AutoSaveTime);
            checkAutosaveClean.Checked = ItiRegistry.Default.AutoSaveClean;
            numericUpDownAutoSaveCleanTime.Value = Convert.ToInt32(ItiRegistry.Default.AutoSaveCleanTime);
            textAutoSavePath.Text = ItiRegistry.Default.AutoSavePath;
            checkSaveNoReplace.Checked = ItiRegistry.Default.SaveNoReplace;

            bIsLoad = false;
        }





        // 属性初期値設定
        #region "属性初期値設定"
        private void radioButtonAutoSettings_CheckedChanged(object sender, EventArgs e) {
            // Programmatic changes made during loading are ignored, so only user clicks reach
            // UpdateControl.
            if (bIsLoad) return;

            UpdateControl();
        }

        #endregion

        // 表示・整列
        #region "表示・整列"
        private void lalSelectColor_Click(object sender, EventArgs e) {
            // The dialog opens with the current swatch colour and the main frame's custom colours.
            // The custom colours are written back even on Cancel, so palette edits are kept either
            // way. UpdateApplyBtn also runs either way.
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = lalSelectColor.BackColor;
            colorDialog.CustomColors = ItiApp.MainFrame.userCustomColors;

            if (colorDialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK) {
                lalSelectColor.BackColor = colorDialog.Color;
            }
            ItiApp.MainFrame.userCustomColors = colorDialog.CustomColors;
            UpdateApplyBtn();
        }

        private void num_grid_h_KeyDown(object sender, KeyEventArgs e) {
            // エンターキーが押された場合
            if (e.KeyData == Keys.Return) {
                // GetValueInPixel reads the document's unit, so the unit is swapped to the one
                // picked in comboBoxUnit and then restored. This cast relies on the combo order
                // matching the ItiUnit order.
                ItiUnit itemp = ItiApp.MainFrame._iti6document.m_enumUnit;
                ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;
                ptTempGridSize = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value)));
                ItiApp.MainFrame._iti6document.m_enumUnit = itemp;
                UpdateApplyBtn();
            }
        }

        /// <summary>
        /// Last-seen grid values that LostFocus compares against. They start at (0,0), so any
        /// nonzero entry counts as a change.
        /// </summary>
        PointF prevGridVal = PointF.Empty;

        private void num_grid_h_LostFocus(object sender, System.EventArgs e) {
            ItiUnit itemp = ItiApp.MainFrame._iti6document.m_enumUnit;
            ItiApp.MainFrame._iti6document.m_enumUnit = (ItiUnit)comboBoxUnit.SelectedIndex;
            ptTempGridSize = ItiDocument.GetValueInPixel(new PointF(Convert.ToSingle(num_grid_h.Value), Convert.ToSingle(num_grid_v.Value)));
            ItiApp.MainFrame._iti6document.m_enumUnit = itemp;
            // For example, with prevGridVal at (0,0) and entries of 5 and 5, X differs and the
            // Apply button is updated. The pixel size is recomputed whether or not the values
            // changed.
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
                // Math.Max turns -1 (no selection) into 0, so ticking the box always leaves a
                // symbol selected, while an existing choice is kept.
                comboBoxCurrencySymbol.SelectedIndex = Math.Max(0, comboBoxCurrencySymbol.SelectedIndex);
            }
            comboBoxCurrencySymbol.Enabled = checkBoxIsUsingCurrencySign.Checked;
        }
        #endregion

        #region "（新規）オブジェクト整列設定"

        #endregion

        // その他
        #region "その他"
        private void chk_Show_StartWindow_CheckedChanged(object sender, EventArgs e) {
            // Ignored during loading, so it reacts only to user changes.
            if (bIsLoad) return;
            UpdateApplyBtn();
        }

        #endregion



        /// <summary>
        /// Merges the root's direct child elements named A–D into the four favourite lists, then
        /// refreshes the favourite list on m_prpRect. Cancel returns without changes. Any exception
        /// is only logged, and no message is shown.
        /// </summary>
        private void btnImportString_Click(object sender, EventArgs e) {
            try {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Properties.Resources.FilterXML;
                dlg.InitialDirectory = ItiRegistry.AutoValue.PreviousXMLPath;
                if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

                // Keeps the folder part of the chosen path for the next dialog. A path without a
                // backslash would make Substring throw, and the catch below would take it.
                ItiRegistry.AutoValue.PreviousXMLPath = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(@"\"));

                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibit makes a file that contains a DOCTYPE fail with an exception. With a
                // null resolver, no external resources are fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XElement root;
                using (XmlReader reader = XmlReader.Create(dlg.FileName, settings)) {
                    root = XElement.Load(reader);
                }
                // Only direct children named A are read. Other names, attributes and nested
                // elements are ignored, and el.Value joins all the descendant text.
                IEnumerable<XElement> xeleA =
                   root.Elements("A").Select(el => el);

                foreach (XElement el in xeleA) {
                    // Adds only values not already in the list. This also collapses repeats inside
                    // the file: a second "x" is skipped because the first one was just added.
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

                // Reached only if parsing and all four merges succeed.
                MessageBox.Show(Properties.Resources.RegExpImportComplete, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ItiApp.MainFrame.m_prpRect.UpdateFavoriteList();
            } catch (Exception exc) {
                ItiApp.WriteBJYLogFile(exc.ToString());
            }
        }

        /// <summary>
        /// Writes the four lists under a 定型文 root, one element per entry, in the order A, B, C, D.
        /// This is the layout the import reads back. The product attributes are ignored on import.
        /// </summary>
        private void btnExportString_Click(object sender, EventArgs e) {
            try {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = Properties.Resources.FilterXML;
                dlg.FileName = "定型文";
                dlg.InitialDirectory = ItiRegistry.AutoValue.PreviousXMLPath;
                if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

                // Same folder extraction as on import, for the next dialog.
                ItiRegistry.AutoValue.PreviousXMLPath = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(@"\"));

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
                // XElement.Save overwrites an existing file at that path.
                root.Save(dlg.FileName);

                root.RemoveAll();
                root = null;
                MessageBox.Show(Properties.Resources.RegExpExportComplete, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception exc) {
                ItiApp.WriteBJYLogFile(exc.ToString());
            }
        }


        private void btn_apply_Click(object sender, EventArgs e) {
            // The button is disabled only when apply_settings reports success. On failure it stays
            // enabled so the user can retry.
            if (apply_settings()) {
                this.btn_apply.Enabled = false;
            }
        }

        float fPrevFontSize = 1;


        private void comboBoxFontSize_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter goes through the focus-loss handler, so pressing Enter commits the same
                // way as leaving the box.
                comboBoxFontSize_LostFocus(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Text that the vertical-alignment combo is compared against. It starts empty.
        /// </summary>
        string strPrevValue = "";

        private void comboBoxAlignVer_SelectedValueChanged(object sender, EventArgs e) {
            // Line spacing is unavailable while the entry at index 3 is selected.
            if (comboBoxAlignVer.SelectedIndex == 3) numericUpDownLineSpace.Enabled = false;
            else numericUpDownLineSpace.Enabled = true;

            // The sender check means a call with a sender that is not a ComboBox only updates the
            // enabled state.
            if (sender is ComboBox && strPrevValue != ((ComboBox)sender).Text) {
                UpdateApplyBtn();
            }
        }




        private void comboBoxPUnit_SelectedIndexChanged(object sender, EventArgs e) {
            // The unit is written straight into the live document, before Apply. It is skipped
            // during loading so the load does not change the document.
            if (bIsLoad) return;

            ItiApp.MainFrame._iti6document.m_enumPUnit = (ItiUnit)comboBoxPUnit.SelectedIndex;

            UpdateApplyBtn();
        }

        private void checkBoxFontSizeAutoLimit_CheckedChanged(object sender, EventArgs e) {
            // The chained assignment keeps both limit boxes and their labels enabled together with
            // the checkbox.
            numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = label23.Enabled = label24.Enabled = this.checkBoxFontSizeAutoLimit.Checked;
            UpdateApplyBtn();
        }

        private void checkBoxFixCharNum_CheckedChanged(object sender, EventArgs e) {
            // Same chaining: both count boxes and their three labels follow the checkbox.
            numericUpDownNumsOfRows.Enabled = numericUpDownNumsPerRow.Enabled = labelPerRow.Enabled = lblRow.Enabled = labelOfRows.Enabled = this.checkBoxFixCharNum.Checked;
            UpdateApplyBtn();
        }

        private void numericUpDownLimitMin_ValueChanged(object sender, EventArgs e) {
            // Keeps Min at or below Max. With Max at 10 and Min entered as 12, Min becomes 10.
            // This raises ValueChanged again, which finds the values equal, so UpdateApplyBtn runs
            // twice.
            if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value) {
                numericUpDownLimitMin.Value = numericUpDownLimitMax.Value;
            }
            UpdateApplyBtn();
        }



        private void checkBoxTypography_CheckedChanged(object sender, EventArgs e) {

        }



        private void radioDefaultToLast_CheckedChanged(object sender, EventArgs e) {
            UpdateApplyBtn();

            // Choosing the last-used folder disables the fixed path box and its browse button.
            // Otherwise both are enabled.
            if (this.radioDefaultToLast.Checked) {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = false;
            } else {
                this.txtDefaultPath.Enabled = this.btnBrowseDefaultPath.Enabled = true;
            }
        }


        private void btnClearHistory_Click(object sender, EventArgs e) {
            // Clears the recent-file list, refreshes the main frame's list and disables this
            // button. The startup dialog is updated only if it exists.
            ItiRegistry.AutoValue.RecentFileList.Clear();
            ItiApp.MainFrame.UpdateRecentFileList("");

            this.btnClearHistory.Enabled = false;

            if (ItiApp.MainFrame.startupdlg != null)
                ItiApp.MainFrame.startupdlg.UpdateControls();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
            // When the tab at index 2 is shown, the clear-history button is enabled only if the
            // recent-file list has entries.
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
                // An empty or missing folder fails Directory.Exists, so Last() below never runs on
                // an empty string.
                if (!Directory.Exists(strtemp)) MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
                else {
                    // A trailing backslash is appended so file names can be joined directly. For
                    // example, C:\Data becomes C:\Data\, while C:\ stays unchanged.
                    if (strtemp.Last() != '\\') strtemp += @"\";
                    this.txtDefaultPath.Text = strtemp;
                }
            }
        }







        /// <summary>
        /// Same folder checks and trailing-backslash rule as the default-path browser, but the
        /// result fills the auto-save path.
        /// </summary>
        private void btnAutoSavePathBrowse_Click(object sender, EventArgs e) {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            if (dlg.ShowDialog() == DialogResult.OK) {
                string strtemp = dlg.SelectedPath;
                if (!Directory.Exists(strtemp)) {
                    MessageBox.Show(Properties.Resources.PathInvalidOther, Application.ProductName);
                } else {
                    if (strtemp.Last() != '\\') strtemp += @"\";
                    this.textAutoSavePath.Text = strtemp;
                }
            }
        }


    }
}
