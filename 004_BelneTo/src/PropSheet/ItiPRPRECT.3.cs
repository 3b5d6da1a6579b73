using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using System.Text.RegularExpressions;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        private void cmbDecimalNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the panel fills its controls, so loading values does not count as an
            // edit.
            if (this.IsLoading) return;
            // An open text edit is closed before the change is applied.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return;

            // The undo snapshot is taken before any box is changed, so one undo restores all
            // selected boxes.
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect itiRect in m_itiListRect)
            {
                itiRect.m_enumNumPoint = (ItiNumPoint)cmbDecimalNum.SelectedIndex;
                itiRect.Refresh();
                string strT = itiRect.MakeFormatNumber();
            }
            // The choice is stored as the default for later boxes.
            ItiRegistry.AutoValue.DecimalPoint = cmbDecimalNum.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.FormulaRefresh();
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_number_of_decimal_places);
        }

        private void cmbRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return;

            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect itiRect in m_itiListRect)
            {
                itiRect.m_enumRound = (ItiRoundMethod)cmbRound.SelectedIndex;
                itiRect.Refresh();
                string strT = itiRect.MakeFormatNumber();
            }
            ItiRegistry.AutoValue.DecimalRound = cmbRound.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.FormulaRefresh();
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_how_to_display_fractions);
        }

        private void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return;
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect itiRect in m_itiListRect)
            {
                // -1 means no currency sign while the checkbox is off. The registry still keeps
                // the combo index, so the last sign is remembered.
                int iIndex = (chkCurrency.Checked ? cmbCurrency.SelectedIndex : -1);
                itiRect.m_enumCurrencyIdx = (ItiCurrencySign)iIndex;
                itiRect.MakeFormatNumber();
                itiRect.Refresh();
            }
            ItiRegistry.AutoValue.Currency = cmbCurrency.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// List items look like "Name = value". The name ends two characters before "=", so "Price
        /// = 120" gives Price. The operand around the caret, bounded by the nearest operator or
        /// bracket on each side, is replaced by the quoted name.
        /// </summary>
        private void lstRectObject_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string strTemp = (string)lstRectObject.SelectedItem;
                int iStart = 0;                 
                int iEnd = strTemp.IndexOf("=") - 1;
                strTemp = strTemp.Substring(iStart, iEnd - iStart);
                int iSelectionStart = txtFormula.SelectionStart;
                int iSelectionEnd = txtFormula.SelectionStart;
                string strTemp1 = txtFormula.Text.Substring(0, iSelectionStart);
                iSelectionStart = Math.Max(strTemp1.LastIndexOfAny(strOperator.ToCharArray())
                    , Math.Max(strTemp1.LastIndexOfAny(strBracketOpen.ToCharArray())
                    , strTemp1.LastIndexOfAny(strBracketClose.ToCharArray()))
                    ) + 1;
                if (iSelectionStart < 0) iSelectionStart = 0;
                while (iSelectionEnd < txtFormula.Text.Length)
                {
                    string s = txtFormula.Text.Substring(iSelectionEnd, 1);
                    if ((strOperator.IndexOf(s) != -1) | (strBracketOpen.IndexOf(s) != -1) | (strBracketClose.IndexOf(s) != -1))
                    {
                        break;
                    }
                    else
                    {
                        iSelectionEnd++;
                    }
                }
                strTemp1 = txtFormula.Text.Substring(iSelectionEnd);
                txtFormula.Text = AddStringInEquation(txtFormula.Text.Substring(0, iSelectionStart), "\"" + strTemp + "\"") + strTemp1;
                txtFormula.SelectionStart = txtFormula.TextLength;
                txtFormula.Focus();
            }
            catch (Exception x) { ItiApp.WriteEVNETECLogFile(x.ToString()); }
        }

        /// <summary>
        /// Match evaluator that keeps only the cell group and drops the leading 't', so "tB3"
        /// becomes "B3".
        /// </summary>
        public static string getCellName(Match m)
        {
            return m.Groups["cell"].Value;
        }

        /// <summary>
        /// Converts the formula the user typed into the stored form. The text is split on double
        /// quotes and each piece is checked. A piece like "tB3" that names an existing sheet cell
        /// loses its quotes and stays as tB3. A quoted box name that IsUsedName finds in mode 1
        /// becomes "n" plus its id, so "Price"*2 with id 5 gives n5*2. Replacements only target the
        /// quoted form, so unquoted pieces are never rewritten.
        /// </summary>
        public static string MakeRealFormulaString(string strInput)
        {
            string[] strs = strInput.Split(new char[] { '"' });
            string strRealFormula = strInput;
            bool bIsUsedName = false;
            int iIDName = -1;

            int iType = 1;

            SheetView sv = ItiApp.MainFrame.SheetForFormula;
            FarPoint.Win.Spread.Cell cell = null;
            Regex r = new Regex("t(?<cell>[A-Z]+[0-9]+?)+");
            foreach (string s in strs)
            {
                string strTemp = s;
                strTemp = r.Replace(strTemp, new MatchEvaluator(getCellName));
                if (!strTemp.Equals(s)) //If matched, then it could be a cell reference
                {
                    cell = sv.Cells[strTemp];

                    if (cell != null) //If it is a valid cell reference
                    {
                        strRealFormula = strRealFormula.Replace("\"" + s + "\"", s);
                        continue;
                    }
                }
                bIsUsedName = ItiApp.MainFrame.Document.IsUsedName(s, ref iIDName, 1);
                // A piece known in mode 0 but not in mode 1 makes the whole formula invalid.
                // Returning null makes SetFormula report Resources.InvalidFormulaReference.
                if (ItiApp.MainFrame.Document.IsUsedName(s, ref iType, 0)
                    && (!bIsUsedName)
                    )
                {
                    return null;
                }
                if (bIsUsedName) strRealFormula = strRealFormula.Replace("\"" + s + "\"", "n" + iIDName.ToString());
            }
            return strRealFormula;
        }

        /// <summary>
        /// With bNomalize true, line breaks are removed and backslash escape sequences are swapped
        /// for marker tokens. With false, the markers are turned back. Pieces that are cell or name
        /// references are left untouched, and the quote marker comes back as a bare double quote.
        /// </summary>
        public static string NomalizeFormula(string strInput, bool bNomalize)
        {
            if (!bNomalize)
            {
                string[] strs = strInput.Split(new char[] { '"' });
                string strRealFormula = strInput;
                bool bIsUsedName = false;
                int iIDName = -1;

                SheetView sv = ItiApp.MainFrame.SheetForFormula;
                FarPoint.Win.Spread.Cell cell = null;
                foreach (string s in strs)
                {
                    if (s == "") continue;
                    string strTemp = s;
                    strTemp = strTemp.Replace("t", "");
                    cell = sv.Cells[strTemp];
                    if (cell != null) continue; //If it is a valid cell reference
                    bIsUsedName = ItiApp.MainFrame.Document.IsUsedName(s, ref iIDName, 0);
                    if (bIsUsedName) continue; //If it is a valid name reference
                    
                    strTemp = s.Replace("\n", "");
                    strTemp = strTemp.Replace("\r", "");
                    strTemp = strTemp.Replace("^þ^", "\\n");
                    strTemp = strTemp.Replace("^ý^", "\\\\");
                    strTemp = strTemp.Replace("^ü^", "\\'");
                    strTemp = strTemp.Replace("^ú^", "\"");
                    strInput = strInput.Replace(s, strTemp);
                }
                return strInput;
            }
            else
            {
                strInput = strInput.Replace("\n", "");
                strInput = strInput.Replace("\r", "");
                strInput = strInput.Replace("\\n", "^þ^");
                strInput = strInput.Replace("\\\\", "^ý^");
                strInput = strInput.Replace("\\'", "^ü^");
                strInput = strInput.Replace("\\\"", "^ú^");
                return strInput;
            }
        }

        /// <summary>
        /// For Replace: if the text ends in a closing bracket, the input is dropped. If the last
        /// operator or opening bracket is the final character, only that character is swapped, so
        /// "3+" with "*" gives "3*". Otherwise everything after it is replaced, so "3+45" with "6"
        /// gives "3+6".
        /// </summary>
        private string AddStringInEquation(string strParsing, string strInput)
        {
            if (strInput.Length < 1) return strParsing;
            switch (CanInput(strParsing, strInput))
            {
                case ActionAdd.Not:
                    return strParsing;
                case ActionAdd.Add:
                    return strParsing + strInput;
                case ActionAdd.Replace:
                    try
                    {
                        int iReplacePos = strParsing.Substring(strParsing.Length - 1, 1).LastIndexOfAny(strBracketClose.ToCharArray());
                        if (iReplacePos != -1) return strParsing;
                        if (iReplacePos == -1) iReplacePos = Math.Max(iReplacePos, Math.Max(strParsing.LastIndexOfAny(strOperator.ToCharArray()), strParsing.LastIndexOfAny(strBracketOpen.ToCharArray())));
                        // No operator or bracket at all means the whole text is replaced by the
                        // input.
                        if (iReplacePos == -1) return strInput;
                        if (iReplacePos == strParsing.Length - 1) return strParsing.Substring(0, strParsing.Length - 1) + strInput;
                        else return strParsing.Substring(0, iReplacePos + 1) + strInput;
                    }
                    catch (Exception x) { ItiApp.WriteEVNETECLogFile(x.ToString()); }
                    return strParsing;
            }
            return strParsing;
        }

        private void ShowErrorMessage(object sender, string p)
        {
            try { toolTip.Show(p, (Control)sender); }
            catch (Exception x) { ItiApp.WriteEVNETECLogFile(x.ToString()); }
        }

        private void InsertItemsToList(ItiRect itiRect)
        {
            string strTemp = "";
            bool m_bIsCell = ((itiRect.m_TableCellLabel != null)
                && (itiRect.m_TableCellLabel != ""));
            // In continue mode the box is moved to the active sheet row first, so the listed value
            // is the current row's.
            if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null
                && ItiApp.MainFrame.Document.m_bIsContinueModeOn
                )
            {
                itiRect.TableRowIndex = ItiApp.MainFrame.Document.m_itiTable.m_sheet.ActiveRowIndex;
                itiRect.Refresh();
            }
            SheetView sv = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
            if ((
                   (itiRect.m_TableCellLabel != null)
                   && (itiRect.m_TableCellLabel != "")
                )
                && (itiRect.IsInLabelTable == false)
                )
            {
                if (itiRect.NoLinkData)
                {
                    strTemp = "0";
                }
                else
                {
                    if (itiRect.m_strNumerical != null
                        && itiRect.m_strNumerical != ""
                        )
                    {
                        // Normalizes the shown number: commas and currency signs removed, leading
                        // zeros cut (at least one character kept), and trailing decimal zeros cut.
                        // "¥001,200.50" gives 1200.5. "0.00" passes through ".", "0." and "0", and
                        // ends as "0.0".
                        strTemp = itiRect.Text.Replace(",", "");
                        for (int i = 0; i < "¥$£€".Length; i++) strTemp = strTemp.Replace(Convert.ToString("¥$£€"[i]), "");
                        int temp = 0;
                        while ((temp < strTemp.Length - 1) && (strTemp[temp] == '0')) temp++;
                        strTemp = strTemp.Substring(temp);
                        if (strTemp.Contains('.'))
                        {
                            temp = strTemp.Length - 1;
                            while ((temp >= 1) && (strTemp[temp] == '0')) temp--;
                            strTemp = strTemp.Substring(0, temp + 1);
                        }
                        // Empty text, or text made only of commas and signs, also ends as "0.0".
                        if (strTemp == "") strTemp = "0.0";
                        if (strTemp[0] == '.')
                            strTemp = "0" + strTemp;
                        if (strTemp[strTemp.Length - 1] == '.')
                            strTemp = strTemp.Substring(0, strTemp.Length - 1);
                        if (strTemp == "0") strTemp = "0.0";
                    }
                    else
                    {
                        strTemp = itiRect.Text;
                    }
                }

            }
            else
            {
                // Box Index is one-based while sheet rows are zero-based. In command-line
                // processing the sheet comes from ItiApp rather than the main frame.
                strTemp = Convert.ToString(sv.GetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? (int)ItiCol.eLabelTableOriginalText : (int)ItiCol.Text));
                // Turns the quote marker from NomalizeFormula back into a quote for display.
                strTemp = strTemp.Replace("^ú^", "\"");
            }
            // The boxes being edited are not listed, so a formula cannot pick its own box.
            if (m_itiListRect.IndexOf(itiRect) < 0)
                lstRectObject.Items.Add((m_bIsCell ? itiRect.m_TableCellLabel : itiRect.Name) + " = " + strTemp);
        }

        /// <summary>
        /// Throws on an empty string. CanInput only calls it after checking the length.
        /// </summary>
        private bool IsLastOperator(string strParsing)
        {
            string s = strParsing.Substring(strParsing.Length - 1, 1);
            if ((strOperator.IndexOf(s) == -1) & (strBracketOpen.IndexOf(s) == -1))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool checkFormulaValue(string formulaValue)
        {
            if (formulaValue.IndexOf("&") > 0) return true;
            else return false;
        }

        /// <summary>
        /// Errors are thrown with the message to show held in the inner exception. The catch uses
        /// that message, or falls back to Resources.InvalidFormula when there is none.
        /// </summary>
        public bool SetFormula(bool bAllowEmptyFormula)
        {
            int iSelectionStart = txtFormula.SelectionStart;
            string strMessage = "";
            Region rg = new Region();

            try
            {
                string strFormulaText = txtFormula.Text;
                string strRealFormula = "";


                if (strFormulaText == "" & bAllowEmptyFormula) return true;
                strRealFormula = MakeRealFormulaString(strFormulaText);
                if (strRealFormula ==null) throw new Exception("", new Exception(Resources.InvalidFormulaReference));
                strRealFormula = NomalizeFormula(strRealFormula, true);
                if (strRealFormula=="")  throw new Exception();
                string strT = strRealFormula;
               
                // Only this check copy gets the full-width minus, so one pattern covers both dash
                // forms. The stored formula keeps the ASCII '-'. Any two operators in a row are
                // rejected, so "3+-2" fails.
                strT = strT.Replace('-', '－');

                Regex r = new Regex("[+*/&×÷＋－][+*/&×÷＋－]");
                if (r.Matches(strT).Count > 0) throw new Exception("", new Exception(Resources.InvalidFormula));
                foreach (ItiRect itiRect in m_itiListRect)
                {
                    rg.Union(itiRect.ClipRegion());
                    itiRect.FormulaText = strFormulaText;

                    // Appended at most once. After the first box the string already contains '&',
                    // so every box gets the same formula. A '&' at index 0 does not count.
                    if (!checkFormulaValue(strRealFormula)) strRealFormula += "&''";
                    // Raised while Formula is assigned and cleared after the finally block. The
                    // catch swallows every exception, so that clearing line always runs.
                    ItiApp.IsFormulaSetting = true;
                    itiRect.Formula = strRealFormula;
                }

            }
            catch (Exception x)
            {
                if (x.InnerException != null) strMessage = x.InnerException.Message;
                else strMessage = Resources.InvalidFormula;
                foreach (ItiRect itiRect in m_itiListRect)
                {
                    // On failure, a box that never received a formula also loses its display text,
                    // so FormulaText is not left without a Formula.
                    if (itiRect.Formula == "") itiRect.FormulaText = "";
                }
            }
            finally
            {
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, Application.ProductName);
                    txtFormula.Focus();
                    txtFormula.SelectionStart = iSelectionStart;
                    txtFormula.SelectionLength = 0;
                }
            }
            ItiApp.IsFormulaSetting = false;
            ItiApp.MainFrame.Workspace.Invalidate(rg);
            // When empty formulas are not allowed this returns true even after an error message.
            // Otherwise only success returns true and ends the object-select mode.
            if (!bAllowEmptyFormula) return true;
            else if (strMessage == "")
            {
                m_bInputSettle = true;
                ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = false;
                return true;
            }
            else return false;
        }

        public static string strOperator;
        public static string strBracketOpen;
        public static string strBracketClose;
        public static bool m_bInputSettle;

        private ItiPrpRect.InputSign IsOperator(string p)
        {
            if (strOperator.IndexOf(p) != -1)
            {
                return InputSign.Operator;
            }
            else if (strBracketOpen.IndexOf(p) != -1)
            {
                return InputSign.OpenBracket;
            }
            else if (strBracketClose.IndexOf(p) != -1)
            {
                return InputSign.CloseBracket;
            }
            else
            {
                float result = 0;
                string strTemp = p;
                // Name references such as "n5" parse as numbers once "n" becomes "1" ("15"), so
                // they count as operands. Cell references are checked by dropping the "t" and
                // looking the cell up. A failed lookup means Error.
                strTemp = strTemp.ToLower().Replace("n", "1");
                if (float.TryParse(strTemp, out result))
                    return InputSign.Number;
                else
                {
                    strTemp = p;
                    SheetView sv = ItiApp.MainFrame.SheetForFormula;
                    FarPoint.Win.Spread.Cell cell = null;
                    try
                    {
                        cell = sv.Cells[strTemp.Replace("t", "")];
                    }
                    catch
                    {
                        cell = null;
                    }
                    if (cell != null)
                        return InputSign.Number;
                    else
                        return InputSign.Error;
                }
            }
        }

        /// <summary>
        /// Decides how token p joins strParsing: appended, replacing the tail, or refused. On an
        /// empty formula anything but an opening bracket is added. A token that IsOperator reports
        /// as Error, or any exception, falls through to Add.
        /// </summary>
        private ActionAdd CanInput(string strParsing, string p)
        {
            if (strParsing.Length < 1)
                if (IsOperator(p) != InputSign.OpenBracket)
                    return ActionAdd.Add;
                else return ActionAdd.Not;
            if (p.Length < 1) return ActionAdd.Not;
            try
            {
                bool b1 = IsLastOperator(strParsing);
                switch (IsOperator(p))
                {
                    case InputSign.Operator:
                        if (b1)
                            return ActionAdd.Replace;
                        else
                            return ActionAdd.Add;
                    case InputSign.OpenBracket:
                        if (b1)
                        {
                            if (strBracketOpen.IndexOf(strParsing.Substring(strParsing.Length - 1, 1)) != -1)
                                return ActionAdd.Add;
                            else if (strBracketClose.IndexOf(strParsing.Substring(strParsing.Length - 1, 1)) != -1)
                                return ActionAdd.Not;
                            else
                                return ActionAdd.Add;
                        }
                        else
                        {
                            return ActionAdd.Not;
                        }
                    // A closing bracket is allowed only after a number or closing bracket, and
                    // only while opens outnumber closes. For example, "(1+(2" has 2 opens and 1
                    // close, so ")" is added.
                    case InputSign.CloseBracket:
                        if (!b1)
                        {
                            int iOpenCount = 0;
                            int iCloseCount = 0;
                            foreach (char ch in strParsing.ToCharArray())
                            {
                                if (strBracketOpen.IndexOf(Convert.ToString(ch)) != -1) iOpenCount++;
                                if (strBracketClose.IndexOf(Convert.ToString(ch)) != -1) iCloseCount++;
                            }
                            if (iOpenCount > iCloseCount)
                                return ActionAdd.Add;
                            else
                                return ActionAdd.Not;
                        }
                        else
                        {
                            return ActionAdd.Not;
                        }
                    // A number after an operator or opening bracket is appended. After another
                    // operand it replaces that operand.
                    case InputSign.Number:
                        if (b1)
                            return ActionAdd.Add;
                        else
                            return ActionAdd.Replace;

                }
            }
            catch (Exception x) { ItiApp.WriteEVNETECLogFile(x.ToString()); }
            return ActionAdd.Add;
        }

        /// <summary>
        /// These return null until form_view_fixsub exists, so callers must check.
        /// </summary>
        private NumericUpDownEx num_curl
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.num_curl;
                else
                    return null;
            }
        }

        private TrackBar track_clarity
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.track_clarity;
                else
                    return null;
            }
        }

        private NumericUpDownEx num_clarity
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.num_clarity;
                else
                    return null;
            }
        }

        private TransButton btn_rotate_CW
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW;
                else
                    return null;
            }
        }

        private TransButton btn_rotate_W
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W;
                else
                    return null;
            }
        }

        /// <summary>
        /// Mouse moves over child controls do not reach the panel, so every child is hooked. Its
        /// point is converted to panel coordinates and tested against each wide label.
        /// </summary>
        public void InitForm(string name = "tmpPanelMain")
        {
            RetrieveControl(tmpPanelMain, lstControl1, lstLabel1);
            RetrieveControl(tmpPanelSet, lstControl2, lstLabel2);
            RetrieveControl(tmpPanelReg, lstControl3, lstLabel3);
            RetrieveControl(tmpPanelTable, lstControl4, lstLabel4);

            foreach (Control ctrl in lstControl1) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove1);
            foreach (Control ctrl in lstControl2) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove2);
            foreach (Control ctrl in lstControl3) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove3);
            foreach (Control ctrl in lstControl4) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove4);

            tmpPanelMain.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
            tmpPanelSet.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
            tmpPanelReg.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
            tmpPanelTable.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
        }



        /// <summary>
        /// A LabelEx wider than 350 counts as a row label to highlight. Every other control goes
        /// into the hover list. Children of both are searched recursively.
        /// </summary>
        private void RetrieveControl(Control parent, List<Control> lstc, List<LabelEx> lstl)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is LabelEx && (ctrl.Width > 350))
                    lstl.Add(ctrl as LabelEx);
                else
                    lstc.Add(ctrl);
                RetrieveControl(ctrl, lstc, lstl);
            }
        }
        /// <summary>
        /// Movement over the bare panel means no label is under the pointer, so all of that panel's
        /// labels are cleared.
        /// </summary>
        private void tmpPanelMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == tmpPanelMain)
            {
                foreach (Control lbl in lstLabel1)
                    (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
            if (sender == tmpPanelSet)
            {
                foreach (Control lbl in lstLabel2)
                    (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
            if (sender == tmpPanelReg)
            {
                foreach (Control lbl in lstLabel3)
                    (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
            if (sender == tmpPanelTable)
            {
                foreach (Control lbl in lstLabel4)
                    (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }

        private void ctrl_MouseMove1(object sender, MouseEventArgs e)
        {
            if (tmpPanelMain == null) return;
            Control ctrl = sender as Control;
            Point pt = tmpPanelMain.PointToClient(ctrl.PointToScreen(e.Location));
            foreach (Control lbl in lstLabel1)
            {
                if (tmpPanelMain.RectangleToClient(lbl.RectangleToScreen(lbl.ClientRectangle)).Contains(pt))
                    (lbl as LabelEx).LabelEx_MouseHover(sender, e);
                else (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }
        private void ctrl_MouseMove2(object sender, MouseEventArgs e)
        {
            if (tmpPanelSet == null) return;
            Control ctrl = sender as Control;
            Point pt = tmpPanelSet.PointToClient(ctrl.PointToScreen(e.Location));
            foreach (Control lbl in lstLabel2)
            {
                if (tmpPanelSet.RectangleToClient(lbl.RectangleToScreen(lbl.ClientRectangle)).Contains(pt))
                    (lbl as LabelEx).LabelEx_MouseHover(sender, e);
                else (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }
        private void ctrl_MouseMove3(object sender, MouseEventArgs e)
        {
            if (tmpPanelReg == null) return;
            Control ctrl = sender as Control;
            Point pt = tmpPanelReg.PointToClient(ctrl.PointToScreen(e.Location));
            foreach (Control lbl in lstLabel3)
            {
                if (tmpPanelReg.RectangleToClient(lbl.RectangleToScreen(lbl.ClientRectangle)).Contains(pt))
                    (lbl as LabelEx).LabelEx_MouseHover(sender, e);
                else (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }

        private void ctrl_MouseMove4(object sender, MouseEventArgs e)
        {
            if (tmpPanelTable == null) return;
            Control ctrl = sender as Control;
            Point pt = tmpPanelTable.PointToClient(ctrl.PointToScreen(e.Location));
            foreach (Control lbl in lstLabel4)
            {
                if (tmpPanelTable.RectangleToClient(lbl.RectangleToScreen(lbl.ClientRectangle)).Contains(pt))
                    (lbl as LabelEx).LabelEx_MouseHover(sender, e);
                else (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }
    }
}
