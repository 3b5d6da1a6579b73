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
using BelneTo.Parsing;
using System.Xml.Linq;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // Closes the in-place editor first so the new format applies to the stored value.
            // Otherwise the value is not in the table and cannot be changed.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return; //値が表に現れないので変更できない。処理を抜ける

            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            foreach (ItiRect rect in m_itiListRect)
            {
                int idxCurrency;
                if (chkCurrency.Checked)
                    idxCurrency = cmbCurrency.SelectedIndex;
                else
                    idxCurrency = -1;
                // -1 is written when currency is turned off, so that value has to stay valid for
                // ItiCurrencySign.
                rect.m_enumCurrencyIdx = (ItiCurrencySign)idxCurrency;
                rect.MakeFormatNumber();
                rect.Refresh();
            }
            // The combo index is remembered as the default even while the checkbox is off.
            ItiRegistry.AutoValue.Currency = cmbCurrency.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void lstRectObject_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string strSelected = (string)lstRectObject.SelectedItem;
                int nCalToStart = 0;
                // The list entry has the form "name = value". Subtracting 1 from the index of "="
                // also drops the space before it. An entry with no "=" gives a negative length,
                // and the catch below logs that.
                int nEqual = strSelected.IndexOf("=") - 1;
                strSelected = strSelected.Substring(nCalToStart, nEqual - nCalToStart);
                int nPosSelectStart = txtFormula.SelectionStart;

                int idx = txtFormula.SelectionStart;

                string strParsing = txtFormula.Text.Substring(0, idx);

                // Finds the start of the operand under the caret: one past the last operator or
                // bracket before it. If there is none, LastIndexOfAny gives -1, so the start
                // becomes 0.
                idx = Math.Max(strParsing.LastIndexOfAny(strOperator.ToCharArray()),
                                Math.Max(strParsing.LastIndexOfAny(strBracketOpen.ToCharArray()),
                                               strParsing.LastIndexOfAny(strBracketClose.ToCharArray()))) + 1;
                if (idx < 0) idx = 0;

                int selectedStart = nPosSelectStart;
                // Moves forward to the next operator or bracket so the rest of the operand under
                // the caret is also replaced. Only the text from that point on is kept.
                while (selectedStart < txtFormula.Text.Length)
                {
                    string strTarget = txtFormula.Text.Substring(selectedStart, 1);
                    if (strOperator.IndexOf(strTarget) != -1 || strBracketOpen.IndexOf(strTarget) != -1 || strBracketClose.IndexOf(strTarget) != -1)
                        break;
                    selectedStart++;
                }
                string strRemain = txtFormula.Text.Substring(selectedStart);
                // The name is inserted in quotes, which is the form MakeRealFormulaString later
                // resolves to a cell or a name ID.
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
        /// MatchEvaluator for the cell pattern: replaces each match with only its "cell" group, so
        /// a token such as "tA1" becomes "A1".
        /// </summary>
        public static string getCellName(Match m)
        {
            return m.Groups["cell"].Value;
        }

        /// <summary>
        /// Turns a formula whose references are wrapped in double quotes into the stored form.
        /// Quoted cell references lose their quotes, quoted names in use become "n" plus the name
        /// ID, and null is returned when a name exists under kind 0 but not under kind 1.
        /// </summary>
        public static string MakeRealFormulaString(string strInput)
        {
            char splitChar = '"';
            // Splitting on the quote character makes every token between quotes an element, along
            // with the operator text between them. Each element is checked as a possible cell or
            // name.
            string[] arrstrId = strInput.Split(splitChar);
            string strReturn = strInput;
            bool bHasOkName = false;
            int NameID = -1;
            int nIndex = 1;

            SheetView sheet = ItiApp.MainFrame.SheetForFormula;
            Cell cell = null;

            // Matches a "t" prefix followed by column letters and row digits. Only a token that
            // changes under the replacement is tried as a cell address.
            Regex cellPtn = new Regex("t(?<cell>[A-Z]+[0-9]+?)+");

            foreach (string strId in arrstrId)
            {
                string tst = strId;
                tst = cellPtn.Replace(tst, getCellName);
                if (!tst.Equals(strId))
                {
                    cell = sheet.Cells[tst];
                    if (cell != null)
                    {
                        // Only the quoted form is replaced, so the same text outside quotes is
                        // left unchanged.
                        strReturn = strReturn.Replace("\"" + strId + "\"", strId);
                        continue;
                    }
                }
                // Kind 1 and kind 0 are checked on their own: a token known only as kind 0 rejects
                // the whole formula, and a token known as neither is left as it is.
                bHasOkName = ItiApp.MainFrame.Document.IsUsedName(strId, ref NameID, 1);
                if (ItiApp.MainFrame.Document.IsUsedName(strId, ref nIndex, 0) && bHasOkName == false)
                {
                    return null;
                }
                if (bHasOkName)
                {
                    // String.Replace changes every quoted copy of the name, so a repeated
                    // reference gets the same ID each time.
                    strReturn = strReturn.Replace("\"" + strId + "\"", "n" + NameID.ToString());
                }
            }
            return strReturn;
        }

        /// <summary>
        /// With bNomalize true, removes line breaks and swaps the escapes \n, \\, \' and \" for
        /// caret markers so they survive later parsing. With false, the markers are turned back
        /// into escapes only inside tokens that are neither cells nor used names.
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
                    if (strId == "") continue;
                    string strFormat = strId;
                    // Every "t" is removed, not only a leading one, before the token is tried as a
                    // cell address.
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
                    // This replaces the token everywhere in the input, including copies of it
                    // inside other tokens.
                    strInput = strInput.Replace(strId, strFormat);
                }
            }
            else
            {
                strInput = strInput.Replace("\n", "");
                strInput = strInput.Replace("\r", "");
                // The order matters: "\\n" is taken before "\\\\", so the text \\n becomes the \n
                // marker rather than a backslash marker followed by n.
                strInput = strInput.Replace("\\n", "^þ^");
                strInput = strInput.Replace("\\\\", "^ý^");
                strInput = strInput.Replace("\\'", "^ü^");
                strInput = strInput.Replace("\\\"", "^ú^");
            }
            return strInput;
        }

        /// <summary>
        /// Appends strInput to the formula prefix only when CanInput allows it. A Replace swaps the
        /// trailing operand or operator for the new input, and a refused input returns the prefix
        /// unchanged.
        /// </summary>
        private string AddStringInEquation(string strParsing, string strInput)
        {
            if (strInput.Length < 1) return strParsing;
            switch (CanInput(strParsing, strInput))
            {
                case ActionAdd.Add:
                    return strParsing + strInput;
                case ActionAdd.Replace:
                    try
                    {
                        // Only the last character is examined, so the name means "ends with a
                        // close bracket". In that case a replace is refused and the prefix is
                        // kept.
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
                        // With no operator or open bracket in the prefix, the whole prefix is one
                        // operand and the new input takes its place entirely.
                        if (lastOperator == -1) return strInput;
                        // A trailing operator is dropped, e.g. "a+" plus "b" gives "ab". Otherwise
                        // the operand after the last operator is replaced, e.g. "a+c" plus "b"
                        // gives "a+b".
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
                toolTip.Show(p, (Control)sender);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a "label-or-name = value" line to the reference list, but only for boxes that are
        /// not the ones being edited, so a box never lists itself. Linked table cells show a
        /// cleaned-up number, and other boxes read their value from the formula sheet.
        /// </summary>
        private void InsertItemsToList(ItiRect itiRect)
        {
            string strValue = "";
            bool boolUnityFomulaName = (itiRect.m_TableCellLabel != null && itiRect.m_TableCellLabel != "");
            SheetView mySheet = (ItiApp.IsProcessCommandLine == false) ? (ItiApp.MainFrame.SheetForFormula) : (ItiApp.fpSheetForFormula);
            if (itiRect.m_TableCellLabel != null && itiRect.m_TableCellLabel != "" && itiRect.IsInLabelTable == false)
            {
                if (itiRect.NoLinkData)
                {
                    strValue = "0";
                }
                else if (itiRect.m_strNumerical != null && itiRect.m_strNumerical != "")
                {
                    // Commas and currency signs are removed so the number can be used in a
                    // formula, e.g. "¥0,120.50" becomes "120.5".
                    strValue = itiRect.Text.Replace(",", "");
                    for (int i = 0; i < "¥$£€".Length; i++)
                    {
                        strValue = strValue.Replace(Convert.ToString("¥$£€"[i]), "");
                    }

                    int idx = 0;
                    // The loop stops before the last character, so "000" becomes "0" rather than
                    // empty.
                    while (idx < strValue.Length - 1 && strValue[idx] == '0')
                    {
                        idx++;
                    }
                    strValue = strValue.Substring(idx);
                    if (strValue.Contains('.'))
                    {
                        // Trailing zeros are trimmed only when there is a decimal point, so "1200"
                        // keeps its zeros while "1.500" becomes "1.5".
                        idx = strValue.Length - 1;
                        while (idx >= 1 && strValue[idx] == '0')
                        {
                            idx--;
                        }
                        strValue = strValue.Substring(0, idx + 1);
                    }
                    if(strValue == "")
                    {
                        strValue = "0.0";
                    }
                    if (strValue[0] == '.')
                    {
                        strValue = "0" + strValue;
                    }
                    if (strValue[strValue.Length-1] == '.')
                    {
                        strValue = strValue.Substring(0, strValue.Length-1);
                    }
                    // Zero is shown as "0.0", apparently so it still reads as a number. "0.000"
                    // ends up here as well, after being cut to "0." and then "0".
                    if(strValue == "0")
                    {
                        strValue = "0.0";
                    }
                }
                else
                {
                    strValue = itiRect.Text;
                }
            }
            else
            {
                // Each box's value is kept in the formula sheet at row Index-1, in column 499 for
                // label-table boxes and 500 for the others.
                strValue = Convert.ToString(mySheet.GetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500)));
                strValue = strValue.Replace("^ú^", "\"");
            }
            if (m_itiListRect.IndexOf(itiRect) < 0)
                lstRectObject.Items.Add((boolUnityFomulaName ? itiRect.m_TableCellLabel : itiRect.Name) + " = " + strValue);
        }

        /// <summary>
        /// True when the formula ends with an operator or an open bracket, which is a point where
        /// an operand may start. The string must not be empty.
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
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the formula text, turns it into stored form and applies it to every box being
        /// edited. Errors are reported in a message box, and the caret is put back where it was.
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
                // An empty formula is accepted at once only when the caller allows it. Otherwise
                // it reaches the checks below.
                if (strFormula == "" && bAllowEmptyFormula)
                {
                    return true;
                }
                strValue = MakeRealFormulaString(strFormula);
                // The inner exception carries the message the user sees. The catch shows it in
                // place of the general invalid-formula text.
                if (strValue == null) throw new Exception("", new Exception(BelneTo.Properties.Resources.InvalidFormulaReference));

                strValue = NomalizeFormula(strValue, true);
                if (strValue == "") throw new Exception();
                string strTest = strValue;
                strTest = strTest.Replace('-', '－');
                Regex regError = new Regex("[+*/&×÷＋－][+*/&×÷＋－]");
                if (regError.Matches(strTest).Count > 0)
                {
                    throw new Exception("", new Exception(BelneTo.Properties.Resources.InvalidFormula));
                }
                foreach (ItiRect rectObj in m_itiListRect)
                {
                    rect.Union(rectObj.ClipRegion());
                    // The text as typed is kept for editing, while Formula holds the converted
                    // form.
                    rectObj.FormulaText = strFormula;           //数式テキストを保存

                    //セルの参照を式の中に入れてセルの値を計算する式を作成する際、
                    //セルがハイライトされたままなのを防ぐ
                    if (!checkFormulaValue(strValue))
                    {
                        // Adds an empty string concatenation so the cell formula always uses "&".
                        // The comment at checkFormulaValue ties this to clearing highlights.
                        // Because strValue lives outside the loop, the suffix is added only once.
                        strValue += "&''";
                    }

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
                    // A box that had no formula before loses its typed text, so no formula text is
                    // left without a formula.
                    if (rectObj.Formula == "") rectObj.FormulaText = "";
                }
            }
            finally
            {

                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, Application.ProductName);
                    txtFormula.Focus();
                    txtFormula.SelectionStart = nSelectionStart;
                    txtFormula.SelectionLength = 0;
                }
            }

            ItiApp.IsFormulaSetting = false;
            ItiApp.MainFrame.Workspace.Invalidate(rect);

            // With empty formulas not allowed, true is returned even after an error. The caller is
            // not told the formula failed.
            if (!bAllowEmptyFormula)
                return true;
            else if (strMessage != "")
                return false;
            m_bInputSettle = true;
            ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = false;
            return true;
        }

        /// <summary>
        /// Sorts a token into operator, open or close bracket, number, or error. Any "n" is read as
        /// a digit so that name IDs such as "n3" count as numbers, and cell addresses with "t"
        /// removed also count as numbers.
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

        /// <summary>
        /// Decides whether a token may follow the formula prefix: Add, Replace (an operand or
        /// operator takes the place of the one before it) or Not. Any other case, or an exception,
        /// falls back to Add.
        /// </summary>
        private ActionAdd CanInput(string strParsing, string p)
        {
            if (strParsing.Length < 1)
            {
                if (IsOperator(p) != InputSign.Error) return ActionAdd.Add;
                return ActionAdd.Not;
            }

            if (p.Length < 1) return ActionAdd.Not;

            try
            {
                bool bLastOperator = IsLastOperator(strParsing);
                switch (IsOperator(p))
                {
                    case InputSign.Operator:
                        // Two operators in a row are not allowed, so a new operator takes the
                        // place of the one before it.
                        if (bLastOperator) return ActionAdd.Replace;
                        return ActionAdd.Add;

                    case InputSign.OpenBracket:
                        if (bLastOperator)
                        {
                            if (strBracketOpen.IndexOf(strParsing.Substring(strParsing.Length - 1, 1)) != -1)
                                return ActionAdd.Add;
                            if (strBracketClose.IndexOf(strParsing.Substring(strParsing.Length - 1, 1)) != -1)
                                return ActionAdd.Not;
                            return ActionAdd.Add;
                        }
                        return ActionAdd.Not;

                    case InputSign.CloseBracket:
                        // A close bracket may follow only an operand, and only while more brackets
                        // are open than closed.
                        if (!bLastOperator)
                        {
                            //閉じかっこの数をカウントして、差を判定する
                            int nOpenBracket = 0, nCloseBracket = 0;
                            foreach (char x in strParsing.ToCharArray())
                            {
                                if (strBracketOpen.IndexOf(Convert.ToString(x)) != -1) nOpenBracket++;
                                if (strBracketClose.IndexOf(Convert.ToString(x)) != -1) nCloseBracket++;

                            }
                            if (nOpenBracket > nCloseBracket)
                                return ActionAdd.Add;
                            else
                                return ActionAdd.Not;
                        }
                        return ActionAdd.Not;

                    case InputSign.Number:
                        if (bLastOperator)
                            return ActionAdd.Add;
                        else
                            return ActionAdd.Replace;
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            return ActionAdd.Add;
        }

        private void ItiPrpRect_Load(object sender, EventArgs e)
        {

            cmb_class.Items.Clear();

            cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteAName);
            cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteBName);
            cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteCName);
            cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteDName);
            cmb_class.SelectedIndex = 0;

            LoadWordList();
            ItiApp.MainFrame.wnd_favourite = this;
        }

        /// <summary>
        /// Saves the list box back into whichever of the four favourite groups is selected. An
        /// index outside 0–3 saves nothing.
        /// </summary>
        private void ItiPrpRect_FormClosing(object sender, FormClosingEventArgs e)
        {
            StringCollection list = null;

            switch (cmb_class.SelectedIndex)
            {
                case 0:
                    list = ItiRegistry.AutoValue.WordListFavouriteA;
                    break;
                case 1:
                    list = ItiRegistry.AutoValue.WordListFavouriteB;
                    break;
                case 2:
                    list = ItiRegistry.AutoValue.WordListFavouriteC;
                    break;
                case 3:
                    list = ItiRegistry.AutoValue.WordListFavouriteD;
                    break;
                default:
                    return;
            }

            // The stored group is rebuilt from the list box, and this is the only place where
            // reordering with the up and down buttons is saved.
            list.Clear();
            for (int i = 0; i < listFaboriteWords.Items.Count; i++)
            {
                list.Add(Convert.ToString(listFaboriteWords.Items[i]));
            }
        }

        private void ItiPrpRect_FormClosed(object sender, FormClosedEventArgs e)
        {
            ItiApp.MainFrame.wnd_favourite = null;
        }

        public void LoadWordList()
        {
            //履歴を更新する
            listbxStrHistory.Items.Clear();
            foreach (string strStr in ItiRegistry.AutoValue.WordListRecent)
            {
                listbxStrHistory.Items.Add(strStr.Replace("\n", "").Replace("\r", ""));
            }

            // After this point the flag is only set, and the recent list is rebuilt on every call.
            if (m_bLoadedWordList) return;

            m_bLoadedWordList = true;
        }

        private void buttonHistoryDelete_Click(object sender, EventArgs e)
        {
            int nIndex = listbxStrHistory.SelectedIndex;
            if (nIndex < 0) return;
            StringCollection Words = ItiRegistry.AutoValue.WordListRecent;
            // The stored list and the list box must keep the same order, since one index is used
            // to remove from both.
            Words.RemoveAt(nIndex);
            listbxStrHistory.Items.RemoveAt(nIndex);
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != MessageBox.Show(BelneTo.Properties.Resources.ConfirmClearRecentWord, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo)) return;
            ItiRegistry.AutoValue.WordListRecent.Clear();
            listbxStrHistory.Items.Clear();
            UpdateControls();
        }

        private void buttonHistoryInput_Click(object sender, EventArgs e)
        {
            if (listbxStrHistory.SelectedIndex < 0)
            {
                UpdateControls();
                return;
            }

            bool bValueSet = false;
            string strWord = listbxStrHistory.Text;
            strWord = strWord.Replace("\r", "").Replace("\n", "");
            if (strWord.Length < 1) return;

            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);


            ItiEditBox textEditor = ItiApp.MainFrame.TextEditor;
            if (textEditor.State == EDITOR_STATE.EDITING)
            {
                // TextFormat is saved before Formula is cleared and then written back, in case
                // clearing the formula changes the format.
                string strTextFormat = textEditor.m_itiRect.TextFormat;
                textEditor.m_itiRect.Formula = "";
                textEditor.m_itiRect.TextFormat = strTextFormat;
                textEditor.AppendText("\n" + strWord);
                bValueSet = true;
            }
            else
            {
                List<ItiRect> listSelectedObjects = GetSelectedObjects();
                if (listSelectedObjects == null) return;
                Region myrect = new Region();

                foreach (ItiRect rect in listSelectedObjects)
                {
                    string strValue = rect.Text;
                    string strTextFormat = rect.TextFormat;

                    string strPrefix = rect.PrefixText;
                    string strSuffix = rect.SuffixText;
                    int nPrefixLength = rect.PrefixText.Length;
                    int nSuffixLength = rect.SuffixText.Length;

                    // Removes the prefix where the value begins in the format string, and then the
                    // suffix, so that only the core text format is left.
                    if (strValue.StartsWith(strPrefix))
                        strTextFormat = strTextFormat.Remove(strTextFormat.Length - strValue.Length, nPrefixLength);

                    if (strValue.EndsWith(strSuffix))
                        strTextFormat = strTextFormat.Remove(strTextFormat.Length - nSuffixLength, nSuffixLength);

                    // A numeric box is changed back to a plain format without comma or currency
                    // before text is added to it.
                    if (rect.m_strNumerical != "")
                    {
                        strTextFormat = rect.UnifiedTextFormat(rect.m_strNumerical);
                        rect.m_bUseComma = false;
                        rect.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    rect.Formula = "";
                    rect.TextFormat = strTextFormat;

                    // An empty box gets the phrase alone. Otherwise the phrase starts a new line.
                    if (rect.Text.Length < 1) rect.AddText(strWord);
                    else rect.AddText(Environment.NewLine + strWord);
                    myrect.Union(rect.ClipRegion());
                    bValueSet = true;
                }
                ItiApp.MainFrame.Workspace.Invalidate(myrect);
            }
            if (bValueSet)
            {
                if (ItiApp.MainFrame.form_view_text_object != null) ItiApp.MainFrame.form_view_text_object.Restore();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void buttonCommonInput_Click(object sender, EventArgs e)
        {
            if (listFaboriteWords.SelectedIndex < 0)
            {
                UpdateControls();
                return;
            }

            bool bValueSet = false;
            string strWord = listFaboriteWords.Text;
            strWord = strWord.Replace("\r", "").Replace("\n", "");
            if (strWord.Length < 1) return;
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

            ItiEditBox textEditor = ItiApp.MainFrame.TextEditor;
            if (textEditor.State == EDITOR_STATE.EDITING)
            {
                string strTextFormat = textEditor.m_itiRect.TextFormat;
                textEditor.m_itiRect.Formula = "";
                textEditor.m_itiRect.TextFormat = strTextFormat;
                textEditor.AddText(strWord);
                bValueSet = true;
            }
            else
            {
                List<ItiRect> listSelectedObjects = GetSelectedObjects();
                if (listSelectedObjects == null) return;
                Region myrect = new Region();

                foreach (ItiRect rect in listSelectedObjects)
                {
                    string strValue = rect.Text;
                    string strTextFormat = rect.TextFormat;

                    string strPrefix = rect.PrefixText;
                    string strSuffix = rect.SuffixText;
                    int nPrefixLength = rect.PrefixText.Length;
                    int nSuffixLength = rect.SuffixText.Length;

                    if (strValue.StartsWith(strPrefix))
                        strTextFormat = strTextFormat.Remove(strTextFormat.Length - strValue.Length, nPrefixLength);

                    if (strValue.EndsWith(strSuffix))
                        strTextFormat = strTextFormat.Remove(strTextFormat.Length - nSuffixLength, nSuffixLength);

                    if (rect.m_strNumerical != "")
                    {
                        strTextFormat = rect.UnifiedTextFormat(rect.m_strNumerical);
                        rect.m_bUseComma = false;
                        rect.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    rect.Formula = "";
                    rect.TextFormat = strTextFormat;

                    if (rect.Text.Length < 1) rect.AddText(strWord);
                    else rect.AddText(Environment.NewLine + strWord);
                    myrect.Union(rect.ClipRegion());
                    bValueSet = true;
                }
                ItiApp.MainFrame.Workspace.Invalidate(myrect);
            }
            if (bValueSet)
            {
                if (ItiApp.MainFrame.form_view_text_object != null) ItiApp.MainFrame.form_view_text_object.Restore();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void buttonCommonAdd_Click(object sender, EventArgs e)
        {

            try
            {
                StringCollection list = null;
                switch (cmb_class.SelectedIndex)
                {
                    case 0:
                        list = ItiRegistry.AutoValue.WordListFavouriteA;
                        break;
                    case 1:
                        list = ItiRegistry.AutoValue.WordListFavouriteB;
                        break;
                    case 2:
                        list = ItiRegistry.AutoValue.WordListFavouriteC;
                        break;
                    case 3:
                        list = ItiRegistry.AutoValue.WordListFavouriteD;
                        break;
                    default:
                        return;
                }


                m_strSettleText = "";

                InputSettleText dialog = new InputSettleText("");
                dialog.ShowDialog(this);

                // The dialog returns its text through m_strSettleText, which is cleared first so
                // that an empty result means cancelled.
                if (m_strSettleText != "")
                {
                    list.Add(m_strSettleText);
                    listFaboriteWords.Items.Add(m_strSettleText);
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        private void buttonCommonDelete_Click(object sender, EventArgs e)
        {
            int nIndex = listFaboriteWords.SelectedIndex;
            if (nIndex < 0) return;

            StringCollection list = null;
            switch (cmb_class.SelectedIndex)
            {
                case 0:
                    list = ItiRegistry.AutoValue.WordListFavouriteA;
                    break;
                case 1:
                    list = ItiRegistry.AutoValue.WordListFavouriteB;
                    break;
                case 2:
                    list = ItiRegistry.AutoValue.WordListFavouriteC;
                    break;
                case 3:
                    list = ItiRegistry.AutoValue.WordListFavouriteD;
                    break;
                default:
                    return;
            }

            list.RemoveAt(nIndex);
            listFaboriteWords.Items.RemoveAt(nIndex);
        }

        private void buttonCommonEdit_Click(object sender, EventArgs e)
        {
            if (listFaboriteWords.SelectedIndex < 0) return;

            m_strSettleText = "";

            InputSettleText dialog = new InputSettleText((string)listFaboriteWords.Items[listFaboriteWords.SelectedIndex]);
            dialog.ShowDialog(this);

            if (m_strSettleText != "")
            {
                // The list box entry and the stored group entry are changed at the same index, and
                // the two must stay the same length.
                listFaboriteWords.Items[listFaboriteWords.SelectedIndex] = m_strSettleText;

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

        private void btn_move_word_up_Click(object sender, EventArgs e)
        {

            int currentSelectedPosition = listFaboriteWords.SelectedIndex;

            if (currentSelectedPosition < 1)
            {
                return;
            }

            // Only the list box is swapped here. The stored group picks up the new order when the
            // form closes.
            object strMov = listFaboriteWords.Items[currentSelectedPosition];
            listFaboriteWords.Items[currentSelectedPosition] = listFaboriteWords.Items[currentSelectedPosition - 1];
            listFaboriteWords.Items[currentSelectedPosition - 1] = strMov;
            listFaboriteWords.SelectedIndex = currentSelectedPosition - 1;
            UpdateControls();
        }

        private void btn_move_word_down_Click(object sender, EventArgs e)
        {

            int currentSelectedPosition = listFaboriteWords.SelectedIndex;
            if (currentSelectedPosition < 0 || currentSelectedPosition >= listFaboriteWords.Items.Count - 1)
            {
                return;
            }

            object strMov = listFaboriteWords.Items[currentSelectedPosition];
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

                // Reloading resets the combo to 0, so the selection is saved and then set again.
                // LoadWordList is called again but only rebuilds the recent list.
                int curidx = cmb_class.SelectedIndex;

                ItiPrpRect_Load(null, null);

                cmb_class.SelectedIndex = curidx;


            }

        }

        private void listStrHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonHistoryInput_Click(sender, e);
        }

        private void listFaboriteWords_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonCommonInput_Click(sender, e);
        }

        public void UpdateControlsOfFavouriteWnd()
        {
            btnClearHistory.Enabled = ItiRegistry.AutoValue.WordListRecent.Count > 0;
            buttonHistoryDelete.Enabled = listbxStrHistory.SelectedIndex >= 0;

            buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0;
            buttonCommonEdit.Enabled = listFaboriteWords.SelectedIndex >= 0;
            buttonCommonDelete.Enabled = listFaboriteWords.SelectedIndex >= 0;

            bool Is_selected_Rect = false;

            foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (obj is ItiRect)
                {
                    Is_selected_Rect = true;
                    break;
                }
            }

            // Inserting needs both a selected phrase and at least one selected text box, which
            // overrides the setting made above.
            buttonHistoryInput.Enabled = listbxStrHistory.SelectedIndex < 0 ? false : Is_selected_Rect;
            buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex < 0 ? false : Is_selected_Rect;



            btn_move_word_up.Enabled = listFaboriteWords.SelectedIndex > 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count;
            btn_move_word_down.Enabled = listFaboriteWords.SelectedIndex >= 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count - 1;

        }

        /// <summary>
        /// The panel opens without taking focus, so the editor behind it keeps keyboard input.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }

}
