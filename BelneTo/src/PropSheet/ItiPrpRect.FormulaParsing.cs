/*
 * Handlers and helpers for the rectangle property form: they edit the currency, the formula text
 * box, the favourite-word lists and the word history of the selected rectangles. Formula text
 * typed by the user, with names in double quotes, is turned into an internal formula by
 * MakeRealFormulaString, then NomalizeFormula with true, then checks in SetFormula, and is stored
 * on every rectangle in m_itiListRect. AddStringInEquation and IsOperator use the strOperator,
 * strBracketOpen and strBracketClose character sets when names are inserted. Word-list edits are
 * written to ItiRegistry.AutoValue and to the matching list box at the same index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread;
using Itipro.dialogs.Commons;
using System.Collections.Specialized;
using System.Linq;
using System.Drawing;


using BelneTo.Objects;
using BelneTo.MainClasses;
using System.Xml.Linq;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic changes while the form is loading must not apply a currency or record
            // an undo step.
            if (IsLoading) return;

            // A visible inline text editor is closed first so the new number format shows in the
            // cells.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return; //値が表に現れないので変更できない。処理を抜ける

            // One undo entry covers the whole document range (0 to Int32.MaxValue), recorded
            // before any rectangle changes.
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            foreach (ItiRect rect in m_itiListRect)
            {
                int idxCurrency;
                // When the checkbox is off, -1 is cast to ItiCurrencySign for every rectangle,
                // whatever the combo shows.
                if (chkCurrency.Checked)
                    idxCurrency = cmbCurrency.SelectedIndex;
                else
                    idxCurrency = -1;
                rect.m_enumCurrencyIdx = (ItiCurrencySign)idxCurrency;
                rect.MakeFormatNumber();
                rect.Refresh();
            }
            // The combo index is saved as the default even when the checkbox is off.
            ItiRegistry.AutoValue.Currency = cmbCurrency.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void lstRectObject_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Takes the item text before the "=", less the one character just before it:
                // "Rect1 = 100" has "=" at 6, so the length is 5 and the name is "Rect1". An item
                // without "=" gives a negative length and throws; a null selection also throws;
                // both are logged below.
                string strSelected = (string)lstRectObject.SelectedItem;
                int nCalToStart = 0;
                int nEqual = strSelected.IndexOf("=") - 1;
                strSelected = strSelected.Substring(nCalToStart, nEqual - nCalToStart);
                int nPosSelectStart = txtFormula.SelectionStart;

                int idx = txtFormula.SelectionStart;

                string strParsing = txtFormula.Text.Substring(0, idx);

                // idx becomes the start of the token the caret is in: one past the last operator
                // or bracket before the caret, or 0 if there is none (-1 + 1).
                idx = Math.Max(strParsing.LastIndexOfAny(strOperator.ToCharArray()),
                                Math.Max(strParsing.LastIndexOfAny(strBracketOpen.ToCharArray()),
                                               strParsing.LastIndexOfAny(strBracketClose.ToCharArray()))) + 1;
                if (idx < 0) idx = 0;

                int selectedStart = nPosSelectStart;
                // Scans forward from the caret to the next operator or bracket, so the rest of the
                // current token is dropped and strRemain keeps only what follows it.
                while (selectedStart < txtFormula.Text.Length)
                {
                    string strTarget = txtFormula.Text.Substring(selectedStart, 1);
                    if (strOperator.IndexOf(strTarget) != -1 || strBracketOpen.IndexOf(strTarget) != -1 || strBracketClose.IndexOf(strTarget) != -1)
                        break;
                    selectedStart++;
                }
                string strRemain = txtFormula.Text.Substring(selectedStart);
                // The quoted name is merged into the text before the token by AddStringInEquation,
                // then the remainder is appended; the caret is moved to the end.
                txtFormula.Text = AddStringInEquation(txtFormula.Text.Substring(0, idx), "\"" + strSelected + "\"") + strRemain;
                txtFormula.SelectionStart = txtFormula.TextLength;
                txtFormula.Focus();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }


        /// <summary>
        /// Turns quoted names into internal references. Splitting on '"' gives quoted and unquoted
        /// pieces, and every piece is tested. A piece that is a sheet cell loses its quotes; a name
        /// matched by IsUsedName mode 1 becomes "n" plus its ID, so "\"Price\"*2" with ID 5 gives
        /// "n5*2". A piece matched by mode 0 and not mode 1 makes the method return null, which
        /// SetFormula reports as an invalid reference.
        /// </summary>
        public static string MakeRealFormulaString(string strInput)
        {
            char splitChar = '"';
            string[] arrstrId = strInput.Split(splitChar);
            string strReturn = strInput;
            bool bHasOkName = false;
            int NameID = -1;
            int nIndex = 1;

            SheetView sheet = ItiApp.MainFrame.SheetForFormula;
            Cell cell = null;

            // Matches "t" followed by capital letters and digits, such as "tA1"; getCellName
            // supplies the replacement text.
            Regex cellPtn = new Regex("t(?<cell>[A-Z]+[0-9]+?)+");

            foreach (string strId in arrstrId)
            {
                string tst = strId;
                tst = cellPtn.Replace(tst, getCellName);
                // A cell lookup is tried only when the evaluator changed the piece.
                if (!tst.Equals(strId))
                {
                    cell = sheet.Cells[tst];
                    if (cell != null)
                    {
                        strReturn = strReturn.Replace("\"" + strId + "\"", strId);
                        continue;
                    }
                }
                bHasOkName = ItiApp.MainFrame.Document.IsUsedName(strId, ref NameID, 1);
                if (ItiApp.MainFrame.Document.IsUsedName(strId, ref nIndex, 0) && bHasOkName == false)
                {
                    return null;
                }
                if (bHasOkName)
                {
                    strReturn = strReturn.Replace("\"" + strId + "\"", "n" + NameID.ToString());
                }
            }
            return strReturn;
        }

        /// <summary>
        /// With true, line breaks are removed and backslash escapes become marker strings; with
        /// false, the markers in quoted pieces are restored. Replacement order decides how
        /// overlapping backslash sequences are read, so reordering changes the output.
        /// </summary>
        public static string NomalizeFormula(string strInput, bool bNomalize)
        {
            if (bNomalize == false)
            {
                char splitChar = '"';
                string[] arrstrId = strInput.Split(splitChar);
                bool bHasErrorName = false;
                int NameID = -1;
                SheetView sheet = ItiApp.MainFrame.SheetForFormula;
                Cell cell = null;

                foreach (string strId in arrstrId)
                {
                    // Pieces that are cell references (after every "t" is removed) or names known
                    // to IsUsedName mode 0 are left as they are; every other piece is replaced
                    // wherever it occurs in the whole string.
                    if (strId == "") continue;
                    string strFormat = strId;
                    strFormat = strFormat.Replace("t", "");
                    cell = sheet.Cells[strFormat];
                    if (cell != null) continue;
                    bHasErrorName = ItiApp.MainFrame.Document.IsUsedName(strId, ref NameID, 0);
                    if (bHasErrorName) continue;
                    strFormat = strId.Replace("\n", "");
                    strFormat = strFormat.Replace("\r", "");
                    strFormat = strFormat.Replace("^þ^", "\\n");
                    strFormat = strFormat.Replace("^ý^", "\\\\");
                    strFormat = strFormat.Replace("^ü^", "\\'");
                    strFormat = strFormat.Replace("^ú^", "\"");
                    strInput = strInput.Replace(strId, strFormat);
                }
            }
            else
            {
                strInput = strInput.Replace("\n", "");
                strInput = strInput.Replace("\r", "");
                strInput = strInput.Replace("\\n", "^þ^");
                strInput = strInput.Replace("\\\\", "^ý^");
                strInput = strInput.Replace("\\'", "^ü^");
                strInput = strInput.Replace("\\\"", "^ú^");
            }
            return strInput;
        }

        /// <summary>
        /// Merges strInput into the formula according to CanInput. Add appends. Replace keeps the
        /// text unchanged after a closing bracket. With no operator or open bracket, the input
        /// replaces all the text. When the last such sign is the final character it is dropped
        /// ("1+" with "x" gives "1x"); otherwise the text after it is replaced ("1+23" with "x"
        /// gives "1+x"). Other results return strParsing.
        /// </summary>
        private string AddStringInEquation(string strParsing, string strInput)
        {
            if (strInput.Length < 1) return strParsing;
            switch (CanInput(strParsing, strInput))
            {
                case ActionAdd.Add:
                    return strParsing + strInput;
                case ActionAdd.Replace:
                    // An empty strParsing makes Substring throw here; the exception is logged and
                    // strParsing comes back unchanged.
                    try
                    {
                        int lastOpenBracket = strParsing.Substring(strParsing.Length - 1, 1).LastIndexOfAny(strBracketClose.ToCharArray());
                        if (lastOpenBracket != -1) return strParsing;

                        int lastOperator = -1;
                        if (lastOpenBracket == -1)
                        {
                            //演算子のインデックスをチェック
                            lastOperator = strParsing.LastIndexOfAny(strOperator.ToCharArray());
                            //開き括弧のインデックスをチェック
                            lastOperator = Math.Max(lastOperator, strParsing.LastIndexOfAny(strBracketOpen.ToCharArray()));
                        }
                        if (lastOperator == -1) return strInput;
                        if (lastOperator == strParsing.Length - 1)
                            return strParsing.Substring(0, strParsing.Length - 1) + strInput;
                        else
                            return strParsing.Substring(0, lastOperator + 1) + strInput;
                    }
                    catch (Exception ex)
                    {
                        ItiApp.WriteBJYLogFile(ex.ToString());
                    }
                    break;
            }

            return strParsing;
        }

        private void ShowErrorMessage(object sender, string p)
        {
            try
            {
                // Throws, and is logged, if sender is not a Control.
                toolTip.Show(p, (Control)sender);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }


        /// <summary>
        /// Caller must pass a non-empty string; Substring with a start of -1 throws and nothing
        /// here catches it.
        /// </summary>
        private bool IsLastOperator(string strParsing)
        {
            string tmpStr = strParsing.Substring(strParsing.Length - 1, 1);
            if (strOperator.IndexOf(tmpStr) != -1 || strBracketOpen.IndexOf(tmpStr) != -1)
                return true;
            else
                return false;
        }

        ///<summary>
        ///式に含まれるハイライトを消していくか判定
        ///</summary>
        private bool checkFormulaValue(string formulaValue)
        {
            //セルの参照を式の中に入れてセルの値を計算する式を作成するが、これが&を使ってるかどうか
            if (formulaValue.IndexOf("&") > 0)
            {
                // "&" at index 0 does not count, because the test is > 0.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validates txtFormula and stores it on every selected rectangle. With bAllowEmptyFormula
        /// false the method returns true even after an error. Otherwise it returns false on error,
        /// and on success it marks the input settled and leaves object-select mode.
        /// </summary>
        public bool SetFormula(bool bAllowEmptyFormula)
        {
            int nSelectionStart = txtFormula.SelectionStart;
            string strMessage = "";
            Region rect = new Region();

            try
            {
                string strFormula = txtFormula.Text;
                string strValue = "";
                if (strFormula == "" && bAllowEmptyFormula)
                {
                    return true;
                }
                strValue = MakeRealFormulaString(strFormula);
                // A null result is raised with an inner message so the catch shows the reference
                // error instead of the generic one.
                if (strValue == null) throw new Exception("", new Exception(BelneTo.Properties.Resources.InvalidFormulaReference));

                strValue = NomalizeFormula(strValue, true);
                // A bare Exception has no inner message, so the catch shows InvalidFormula.
                if (strValue == "") throw new Exception();
                string strTest = strValue;
                // ASCII '-' is changed to full-width first so the regex sees it as an operator:
                // "3*-2" becomes "3*－2" and is rejected as two adjacent operators.
                strTest = strTest.Replace('-', '－');
                Regex regError = new Regex("[+*/&×÷＋－][+*/&×÷＋－]");
                if (regError.Matches(strTest).Count > 0)
                {
                    throw new Exception("", new Exception(BelneTo.Properties.Resources.InvalidFormula));
                }
                foreach (ItiRect rectObj in m_itiListRect)
                {
                    // Every rectangle's clip region is collected so the single Invalidate below
                    // repaints all of them.
                    rect.Union(rectObj.ClipRegion());
                    rectObj.FormulaText = strFormula;           //数式テキストを保存

                    //セルの参照を式の中に入れてセルの値を計算する式を作成する際、
                    //セルがハイライトされたままなのを防ぐ
                    if (!checkFormulaValue(strValue))
                    {
                        // strValue is shared across the loop; after the first append it contains
                        // "&", so "&''" is added at most once.
                        strValue += "&''";
                    }

                    // Stays true until after the loop and the error handling.
                    ItiApp.IsFormulaSetting = true;
                    rectObj.Formula = strValue;                   //数式に変換して保存
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                    strMessage = ex.InnerException.Message;
                else
                    strMessage = BelneTo.Properties.Resources.InvalidFormula;

                foreach (ItiRect rectObj in m_itiListRect)
                {
                    // Only rectangles whose Formula is empty lose their display text; rectangles
                    // that already had a formula keep it.
                    if (rectObj.Formula == "") rectObj.FormulaText = "";
                }
            }
            finally
            {

                if (strMessage != "")
                {
                    // After the message, focus and the caret position saved at entry are restored
                    // to the text box.
                    MessageBox.Show(strMessage, Application.ProductName);
                    txtFormula.Focus();
                    txtFormula.SelectionStart = nSelectionStart;
                    txtFormula.SelectionLength = 0;
                }
            }

            ItiApp.IsFormulaSetting = false;
            ItiApp.MainFrame.Workspace.Invalidate(rect);

            if (!bAllowEmptyFormula)
                return true;
            else if (strMessage != "")
                return false;
            m_bInputSettle = true;
            ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = false;
            return true;
        }

        /// <summary>
        /// Order matters: operator, open and close brackets are tested first. An empty string
        /// counts as Operator, since IndexOf("") is 0. Then, after lower-casing and changing "n" to
        /// "1", a float parse: "N3" becomes "13" and counts as Number. Then a cell lookup with
        /// every "t" removed, where a lookup exception counts as no cell.
        /// </summary>
        private InputSign IsOperator(string p)
        {
            if (strOperator.IndexOf(p) != -1)
            {
                return InputSign.Operator;
            }

            if (strBracketOpen.IndexOf(p) != -1)
            {
                return InputSign.OpenBracket;
            }

            if (strBracketClose.IndexOf(p) != -1)
            {
                return InputSign.CloseBracket;
            }

            float fValue = 0;
            string strTarget = p;
            strTarget = strTarget.ToLower().Replace("n", "1");
            if (float.TryParse(strTarget, out fValue) == true)
            {
                return InputSign.Number;
            }

            strTarget = p;
            SheetView sheet = ItiApp.MainFrame.SheetForFormula;
            Cell cell = null;
            try
            {
                cell = sheet.Cells[strTarget.Replace("t", "")];
            }
            catch
            {
                cell = null;
            }

            if (cell != null)
            {
                return InputSign.Number;
            }
            return InputSign.Error;
        }




        private void ItiPrpRect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the main frame's reference to this window once it is closed.
            ItiApp.MainFrame.wnd_favourite = null;
        }


        private void buttonHistoryDelete_Click(object sender, EventArgs e)
        {
            int nIndex = listbxStrHistory.SelectedIndex;
            if (nIndex < 0) return;
            // The registry list and the list box must stay aligned: the same index is removed from
            // both.
            StringCollection Words = ItiRegistry.AutoValue.WordListRecent;
            Words.RemoveAt(nIndex);
            listbxStrHistory.Items.RemoveAt(nIndex);
        }






        private void buttonCommonEdit_Click(object sender, EventArgs e)
        {
            if (listFaboriteWords.SelectedIndex < 0) return;

            // Cleared before the dialog, so a non-empty value afterwards is taken as the edited
            // text.
            m_strSettleText = "";

            InputSettleText dialog = new InputSettleText((string)listFaboriteWords.Items[listFaboriteWords.SelectedIndex]);
            dialog.ShowDialog(this);

            if (m_strSettleText != "")
            {
                listFaboriteWords.Items[listFaboriteWords.SelectedIndex] = m_strSettleText;

                // Indexes 0 to 3 select favourite lists A to D; any other index updates only the
                // list box.
                switch (cmb_class.SelectedIndex)
                {
                    case 0:
                        {
                            StringCollection list = ItiRegistry.AutoValue.WordListFavouriteA;
                            list[listFaboriteWords.SelectedIndex] = m_strSettleText;
                        }
                        break;

                    case 1:

                        {
                            StringCollection list = ItiRegistry.AutoValue.WordListFavouriteB;
                            list[listFaboriteWords.SelectedIndex] = m_strSettleText;
                        }
                        break;


                    case 2:

                        {
                            StringCollection list = ItiRegistry.AutoValue.WordListFavouriteC;
                            list[listFaboriteWords.SelectedIndex] = m_strSettleText;
                        }
                        break;


                    case 3:

                        {
                            StringCollection list = ItiRegistry.AutoValue.WordListFavouriteD;
                            list[listFaboriteWords.SelectedIndex] = m_strSettleText;
                        }
                        break;
                }
            }
        }


        private void btn_move_word_down_Click(object sender, EventArgs e)
        {

            int currentSelectedPosition = listFaboriteWords.SelectedIndex;
            // No move for no selection or the last item.
            if (currentSelectedPosition < 0 || currentSelectedPosition >= listFaboriteWords.Items.Count - 1)
            {
                return;
            }

            object strMov = listFaboriteWords.Items[currentSelectedPosition];
            // Swaps the list box items, keeps the moved item selected, and refreshes the controls.
            listFaboriteWords.Items[currentSelectedPosition] = listFaboriteWords.Items[currentSelectedPosition + 1];
            listFaboriteWords.Items[currentSelectedPosition + 1] = strMov;
            listFaboriteWords.SelectedIndex = currentSelectedPosition + 1;
            UpdateControls();
        }

        private void btn_edit_class_Click(object sender, EventArgs e)
        {


            EditFavouriteClassNamesWnd rename_dialog = new EditFavouriteClassNamesWnd();
            //初期値

            rename_dialog.ClassName_A = ItiRegistry.AutoValue.WordListFavouriteAName;
            rename_dialog.ClassName_B = ItiRegistry.AutoValue.WordListFavouriteBName;
            rename_dialog.ClassName_C = ItiRegistry.AutoValue.WordListFavouriteCName;
            rename_dialog.ClassName_D = ItiRegistry.AutoValue.WordListFavouriteDName;

            if (rename_dialog.ShowDialog(this) == DialogResult.OK)
            {
                ItiRegistry.AutoValue.WordListFavouriteAName = rename_dialog.ClassName_A;
                ItiRegistry.AutoValue.WordListFavouriteBName = rename_dialog.ClassName_B;
                ItiRegistry.AutoValue.WordListFavouriteCName = rename_dialog.ClassName_C;
                ItiRegistry.AutoValue.WordListFavouriteDName = rename_dialog.ClassName_D;

                int curidx = cmb_class.SelectedIndex;

                // Reloading the form rebuilds the controls with the new names; the class index
                // saved before the reload is put back after it.
                ItiPrpRect_Load(null, null);

                cmb_class.SelectedIndex = curidx;


            }

        }




        /// <summary>
        /// Returning true makes WinForms show the form without taking activation from the main
        /// window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }

}
