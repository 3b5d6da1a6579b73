using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet;

internal partial class ItiPrpRect : Form, InterfaceObjectProperty
{
    /// <summary>
    /// These are static, so every panel instance shares their values.
    /// </summary>
    public static string strOperator;
    public static string strBracketOpen;
    public static string strBracketClose;
    public static bool m_bInputSettle;

    private void cmb_class_SelectedIndexChanged(object sender, EventArgs e)
    {
        listFaboriteWords.Items.Clear();
        StringCollection strColl = null;
        switch (cmb_class.SelectedIndex)
        {
            case 0: strColl = ItiRegistry.AutoValue.WordListFavouriteA;
                break;
            case 1: strColl = ItiRegistry.AutoValue.WordListFavouriteB;
                break;
            case 2: strColl = ItiRegistry.AutoValue.WordListFavouriteC;
                break;
            case 3: strColl = ItiRegistry.AutoValue.WordListFavouriteD;
                break;
            default:
                return;
        }
        foreach (string str in strColl)
        {
            // Line breaks are stripped only for display so each entry fits on one list row; the
            // stored entry keeps them.
            listFaboriteWords.Items.Add(str.Replace("\n", "").Replace("\r", ""));
        }
        UpdateControls();
    }

    private void listbxStrHistory_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyData == Keys.Delete)
        {
            int sel = listbxStrHistory.SelectedIndex;
            if (sel < 0) return;
            StringCollection strColl = ItiRegistry.AutoValue.WordListRecent;
            // The list box index is used directly on the stored collection, so listbxStrHistory
            // must hold WordListRecent entries in the same order.
            strColl.RemoveAt(sel);
            listbxStrHistory.Items.RemoveAt(sel);
        }
    }

    private void listFaboriteWords_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyData == Keys.Delete)
        {
            int sel = listFaboriteWords.SelectedIndex;
            if (sel < 0) return;
            StringCollection strColl;
            switch (cmb_class.SelectedIndex)
            {
                case 0: strColl = ItiRegistry.AutoValue.WordListFavouriteA;
                    break;
                case 1: strColl = ItiRegistry.AutoValue.WordListFavouriteB;
                    break;
                case 2: strColl = ItiRegistry.AutoValue.WordListFavouriteC;
                    break;
                case 3: strColl = ItiRegistry.AutoValue.WordListFavouriteD;
                    break;
                default:
                    return;
            }
            // Index sel is valid here because cmb_class_SelectedIndexChanged fills
            // listFaboriteWords one to one, in order, from the same collection.
            strColl.RemoveAt(sel);
            listFaboriteWords.Items.RemoveAt(sel);
        }
    }

    private void listbxStrHistory_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateControls();
    }

    private void listFaboriteWords_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateControls();
    }

    public void UpdateFavoriteList()
    {
        int iClass = cmb_class.SelectedIndex;
        // The reload resets cmb_class, so the class chosen before it is remembered and put back.
        ItiPrpRect_Load(null, null);
        cmb_class.SelectedIndex = iClass;
    }

    private void EnableControl(bool bState)
    {
        IsLoading = true;
        
        IsLoading = false;
    }

    private void LoadFormulaInfo(List<ItiRect> itilistRect)
    {
        bool bCommon = true;
        try
        {
            if (chk_edit_formula.Checked) chk_edit_formula.Checked = false;
            m_itiListRect = itilistRect;
            lstRectObject.Items.Clear();

            NumberFormatInfo nfi = new CultureInfo("ja-JP", true).NumberFormat;
            nfi.NumberDecimalDigits = 99;

            // In forced label-table editing only rects inside label tables are listed. Otherwise
            // ordinary rects, rects linked through table links and the same kinds one level inside
            // groups are listed, and label tables are skipped.
            if (ItiApp.MainFrame != null && ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                foreach (ItiDrawObject obj in m_itiListRect[0].m_pDocument.m_listObjects)
                {
                    if (obj is ItiRect && (obj as ItiRect).IsInLabelTable)
                    {
                        InsertItemsToList(obj as ItiRect);
                    }
                }
            }
            else
            {
                foreach (ItiDrawObject obj in m_itiListRect[0].m_pDocument.m_listObjects)
                {
                    //테이블에 존재하지 않는 보통 객체
                    if (obj is ItiRect && !(obj as ItiRect).IsInLabelTable)
                    {
                        InsertItemsToList(obj as ItiRect);
                        continue;
                    }
                    //테이블 객체
                    if (obj is ItiTableLink)
                    {
                        ItiTableLink itTable = obj as ItiTableLink;
                        foreach (ItiRect rect in itTable.m_listLinkRect)
                        {
                            InsertItemsToList(rect);
                        }
                    }
                    else if (obj is ItiLabelTable) continue;
                    else if (obj is ItiGroup)
                    {
                        foreach (ItiDrawObject grpobj in (obj as ItiGroup).m_listGroupObject)
                        {
                            if (grpobj is ItiRect && !(grpobj as ItiRect).IsInLabelTable)
                            {
                                InsertItemsToList(grpobj as ItiRect);
                                continue;
                            }
                            if (grpobj is ItiLabelTable) continue;
                            if (grpobj is ItiTableLink)
                            {
                                ItiTableLink itTable = grpobj as ItiTableLink;
                                foreach (ItiRect rect in itTable.m_listLinkRect)
                                {
                                    InsertItemsToList(rect);
                                }
                                continue;
                            }
                        }
                    }
                }
            }

            // Each format setting is shown only when every selected rect has the same value. A
            // mixed value shows as index -1 in combo boxes and as selected in check boxes. An
            // empty list throws at m_itiListRect[0], and the catch logs it.
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].Formula != m_itiListRect[a - 1].Formula)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
            {
                // Rects are compared by Formula, but the display text comes from FormulaText,
                // normalized.
                txtFormula.Text = m_itiListRect[0].FormulaText;
                txtFormula.Text = NomalizeFormula(txtFormula.Text, false);
            }
            else txtFormula.Text = "";
            if(ItiApp.IsPreviewObjectPanel)
                txtFormula.Text = "";

            m_bInputSettle = true;

            bCommon = true;
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].m_enumNumPoint != m_itiListRect[a - 1].m_enumNumPoint)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
                cmbDecimalNum.SelectedIndex = (int)m_itiListRect[0].m_enumNumPoint;
            else
                cmbDecimalNum.SelectedIndex = -1;

            bCommon = true;
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].m_enumRound!= m_itiListRect[a - 1].m_enumRound)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
                cmbRound.SelectedIndex = (int)m_itiListRect[0].m_enumRound;
            else
                cmbRound.SelectedIndex = -1;

            bCommon = true;
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].m_bUseComma != m_itiListRect[a - 1].m_bUseComma)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
                chk1000.Selected = m_itiListRect[0].m_bUseComma;
            else
                chk1000.Selected = true;

            bCommon = true;
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].m_enumCurrencyIdx != m_itiListRect[a - 1].m_enumCurrencyIdx)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
            {
                // The check box is on exactly when the shared sign is not None; the combo shows
                // that sign by its enum value.
                chkCurrency.Selected = m_itiListRect[0].m_enumCurrencyIdx != ItiCurrencySign.None;

                cmbCurrency.SelectedIndex = (int)m_itiListRect[0].m_enumCurrencyIdx;
            }
            else
            {
                chkCurrency.Selected = true;
                cmbCurrency.Enabled = true;
                cmbCurrency.SelectedIndex = -1;
            }
            bCommon = true;
            for (int a = 1; a < m_itiListRect.Count; ++a)
            {
                if (m_itiListRect[a].m_bHideZero != m_itiListRect[a - 1].m_bHideZero)
                {
                    bCommon = false;
                    break;
                }
            }
            if (bCommon)
                chkZeroShow.Selected = m_itiListRect[0].m_bHideZero;
            else
                chkZeroShow.Selected = true;
        }
        catch (Exception err)
        {
            ItiApp.WriteBJYLogFile(err.ToString());
        }
        finally
        {
        }
    }

    private void txtFormula_TextChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        txtFormula.Font = Font;
        string strFormula;
        if (bIsChanged)
        {
            // bIsChanged is cleared before Text is rewritten below, because each rewrite raises
            // TextChanged again; the nested call then skips this block instead of checking the
            // same character a second time.
            bIsChanged = false;
            int nIndex = txtFormula.SelectionStart - 1;
            try
            {
                // Only the single character just typed, the one left of the caret, is looked up in
                // strD8Express. Positions 0-1 become "(", 2-3 become "*" and 4-5 become ")".
                // Typing a mapped character into "12" with the caret at 2 gives "12*" with the
                // caret at 3. With the caret at 0, nIndex is -1 and Substring throws, which the
                // empty catch absorbs.
                string strChar = txtFormula.Text.Substring(nIndex, 1);
                var nArray = strD8Express.IndexOf(strChar);
                if (nArray >= 0 && nArray <= 1)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + "(" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                else if (nArray >= 2 && nArray <= 3)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + "*" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                else if (nArray >= 4 && nArray <= 5)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + ")" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                if (nArray > -1)
                {
                    // Assigning Text puts the caret back at 0, so it is restored to just after the
                    // replaced character.
                    txtFormula.SelectionStart = nIndex + 1;
                }
            }
            catch
            { }
        }
        strFormula = txtFormula.Text;

        if (IsLoading)
        {
            txtFormula.Text = NomalizeFormula(strFormula, false);
        }
        else
        {
            bIsChanged = false;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }

    private void txtFormula_KeyDown(object sender, KeyEventArgs e)
    {
        // This tells txtFormula_TextChanged that the next change came from the keyboard, so the
        // typed character should be checked for replacement.
        bIsChanged = true;
		if (e.Shift)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                return;
            }
            if (ShiftKeys.Contains(e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
        }
        else
        {
	        // Unshifted Oemplus is swallowed; a shifted one falls through to the "+" branch below.
	        if (e.KeyCode == Keys.Oemplus)
	        {
	            e.Handled = true;
	            e.SuppressKeyPress = true;
	            return;
	        }
            if (e.KeyCode == Keys.OemQuestion)
		    {
                int nSelect = txtFormula.SelectionStart;
		        // The '/' goes in at SelectionStart and any selected text is kept. With "12" and
		        // the caret at 1, the result is "1/2" with the caret at 2. nSelect is saved first
		        // because assigning Text moves the caret to 0.
		        txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + "/" + (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
		        e.Handled = true;
		        e.SuppressKeyPress = true;
                txtFormula.SelectionStart = nSelect + 1;
		        return;
            }
        }
        if (e.KeyCode == Keys.Divide)
        {
            int nSelect = txtFormula.SelectionStart;
            txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + "/" + (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
            e.Handled = true;
            e.SuppressKeyPress = true;
            txtFormula.SelectionStart = nSelect + 1;
        }
        else if (e.KeyCode == Keys.Multiply)
        {
            int nSelect = txtFormula.SelectionStart;
            txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + "*" + (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
            e.Handled = true;
            e.SuppressKeyPress = true;
            txtFormula.SelectionStart = nSelect + 1;
        }
        else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
        {
            int nSelect = txtFormula.SelectionStart;
            txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + "-" + (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
            e.Handled = true;
            e.SuppressKeyPress = true;
            txtFormula.SelectionStart = nSelect + 1;
        }
        else if (e.KeyCode == Keys.Add || (e.Shift && e.KeyCode == Keys.Oemplus))
        {
            int nSelect = txtFormula.SelectionStart;
            txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + "+" + (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
            e.Handled = true;
            e.SuppressKeyPress = true;
            txtFormula.SelectionStart = nSelect + 1;
        }
        else if (e.KeyCode == Keys.Return)
        {
            if(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiEditBox itiEdit = ItiApp.MainFrame.TextEditor;
                itiEdit.Visible = false;
            }
            // bIsChanged is cleared before Text is set so TextChanged does no character
            // replacement on the normalized text.
            bIsChanged = false;
            txtFormula.Text = NomalizeFormula(txtFormula.Text, false);
            bool bClose = SetFormula(true);
            if (bClose)
            {
                if (txtFormula.Text == "")
                {
	                foreach (ItiRect rect in m_itiListRect)
		                rect.TextFormat = "";
                }
                // IsLoading keeps the date-format and field controls' change handlers from running
                // while they are reset.
                IsLoading = true;
                comboBoxUseDateFormat.SelectedIndex = -1;
                comboBoxUseDateFormat.Enabled = false;
                checkBoxUseDateFormat.Selected = false;
                comboBoxField.SelectedIndex = -1;
                comboBoxField.Enabled = false;
                checkBoxLinkTable.Selected = false;
                IsLoading = false;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (bClose)
                btnSettle_Click(sender, e);
        }
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        txtFormula.Text = "";
        txtFormula.Focus();
        m_bInputSettle = true;
        ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = true;
    }

    private void btnBack_Click(object sender, EventArgs e)
    {
        string strFormula = txtFormula.Text;
        if (strFormula.Length < 1)
        {
            txtFormula.Focus(); //입력한 글자가 없으면 아무런 동작없음
            return;
        }
        int nIndex = txtFormula.SelectionStart;
        // With the caret at the start there is nothing to its left to delete.
        if (nIndex <= 0)
            return;
        if (txtFormula.SelectedText.Length != 0)
        {
            // With a selection, only the selected range is removed and the caret stays at
            // SelectionStart.
            strFormula = strFormula.Remove(txtFormula.SelectionStart, txtFormula.SelectionLength);
        }
        else
        {
            // A trailing operator or closing bracket right before the caret is removed on its own.
            // Anything else is removed as a whole operand, back to the last operator or bracket.
            bool bDeleteOne =IsLastOperator(txtFormula.Text.Substring(nIndex - 1, 1)) ||  strBracketClose.IndexOf(txtFormula.Text.Substring(nIndex - 1, 1)) != -1;
            if (bDeleteOne)
            {
                strFormula = txtFormula.Text.Substring(0, nIndex - 1) + txtFormula.Text.Substring(nIndex);
                --nIndex;
            }
            else
            {
                // The caret first moves right to the end of the operand it sits in, so the whole
                // operand is removed, not just the part left of the caret.
                while (nIndex < txtFormula.Text.Length && strBracketClose.IndexOf(txtFormula.Text[nIndex]) < 0 &&
                       !IsLastOperator(txtFormula.Text.Substring(nIndex, 1)) && 
                       (nIndex > 0 && strOperator.IndexOf(txtFormula.Text.Substring(nIndex - 1, 1)) == -1))
                    ++nIndex; //지워진 글자 위치를 output한다

                int nTemp = nIndex;
                strFormula = txtFormula.Text.Substring(0, nIndex);

                if (IsLastOperator(strFormula))
                {
                    strFormula = strFormula.Substring(0, strFormula.Length - 1);
                    --nIndex;
                }
                else
                {
                    if (strFormula.Substring(strFormula.Length - 1, 1).IndexOf(strBracketClose) != -1)
                        strFormula = strFormula.Substring(strFormula.Length - 1, 1);
                    else
                    {
                        var listIdx = new[]
                        {
                            strFormula.LastIndexOfAny(strOperator.ToCharArray()),
                            strFormula.LastIndexOfAny(strBracketOpen.ToCharArray()),
                            strFormula.LastIndexOfAny(strBracketClose.ToCharArray()),
                        };
                        // The cut goes just after the nearest operator or bracket; if there is
                        // none, maxIdx is -1 and the whole prefix goes. If '+' is in strOperator,
                        // "12+345" with the caret at the end becomes "12+" with the caret at 3.
                        var maxIdx = Math.Max(Math.Max(listIdx[0], listIdx[1]), listIdx[2]);
                        strFormula = strFormula.Substring(0, maxIdx + 1);
                        nIndex = maxIdx + 1;
                    }
                }
                // Text right of the extended caret position is always kept.
                strFormula += txtFormula.Text.Substring(nTemp);
            }
        }
        txtFormula.Text = strFormula;
        txtFormula.SelectionStart = nIndex;
        txtFormula.Focus();
        if (txtFormula.Text == "")
        {
            m_bInputSettle = true;
        }
    }

    private void btnMultiply_Click(object sender, EventArgs e)
    {
        char selectedChar = '0';
        switch ((sender as Control).Name)
        {
            case "btnNum0": selectedChar = '0'; break;
            case "btnNum1": selectedChar = '1'; break;
            case "btnNum2": selectedChar = '2'; break;
            case "btnNum3": selectedChar = '3'; break;
            case "btnNum4": selectedChar = '4'; break;
            case "btnNum5": selectedChar = '5'; break;
            case "btnNum6": selectedChar = '6'; break;
            case "btnNum7": selectedChar = '7'; break;
            case "btnNum8": selectedChar = '8'; break;
            case "btnNum9": selectedChar = '9'; break;
            case "btnNumPoint": selectedChar = '.'; break;
            case "btnMultiply": selectedChar = '*'; break;
            case "btnDivide": selectedChar = '/'; break;
            case "btnPlus": selectedChar = '+'; break;
            case "btnMinus": selectedChar = '-'; break;
            case "btnLeftBraket": selectedChar = '('; break;
            case "btnRightBraket": selectedChar = ')'; break;
            case "btnStrSum": selectedChar = '&'; break;
        }

        // One handler serves all keypad buttons. A control name not listed inserts '0'. Input goes
        // in at the caret, and any selection is kept.
        int nSelect = txtFormula.SelectionStart;
        txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) +
            selectedChar.ToString() +
            (txtFormula.SelectionStart == txtFormula.Text.Length ? "" : txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart));
        txtFormula.Focus();
        txtFormula.SelectionStart = nSelect + 1;
        txtFormula.SelectionLength = 0;
        // False marks input as pending; settle, clear, cancel and an emptied formula set it back
        // to true.
        m_bInputSettle = false;
    }

    private void btnSettle_Click(object sender, EventArgs e)
    {
        if(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            ItiEditBox itiEdit = ItiApp.MainFrame.TextEditor;
            itiEdit.Visible = false;
        }
        string strFormula = txtFormula.Text;
        txtFormula.Text = strFormula;
        // When the formula was and still is empty there is nothing to store, so no undo step is
        // recorded.
        if(str_old_formula == "" && txtFormula.Text == "")
        {
            RestoreProperties();
            return;
        }
        // The undo snapshot is taken before SetFormula changes any rect, so undo returns the state
        // from before settling.
        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
        if(SetFormula(true))
        {
            if (txtFormula.Text == "")
            {
                SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                var rect = new Region();
                foreach (ItiRect rectinfo in m_itiListRect)
                {
                    // An empty formula clears both the stored formula and its display text on
                    // every selected rect.
                    rectinfo.Formula = "";
                    rectinfo.FormulaText = "";
                    rect.Union(rectinfo.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(rect);
            }
            RestoreProperties();
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_calculation_formula);
        }
        if (ItiApp.MainFrame.form_view_objects != null && ItiApp.MainFrame.form_view_objects.IsHandleCreated)
            ItiApp.MainFrame.form_view_objects.Restore();
        if (ItiApp.MainFrame.form_view_fixsub != null && ItiApp.MainFrame.form_view_fixsub.IsHandleCreated)
            ItiApp.MainFrame.form_view_fixsub.Restore();
    }

    private void btn_cancel_Click(object sender, EventArgs e)
    {
        // The text saved when editing began is put back.
        txtFormula.Text = str_old_formula;
        IsLoading = true;
        // IsLoading lets the box be unchecked; otherwise chk_edit_formula_CheckedChanged would
        // check it again.
        chk_edit_formula.Checked = false;
        IsLoading = false;
        m_bInputSettle = true;
        ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = false;
        UpdateControls();
        ItiApp.MainFrame.UpdateToolStrip();
    }

    private void chk_edit_formula_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        if (chk_edit_formula.Checked)
        {
            // This is the text btn_cancel_Click restores, and the value btnSettle_Click compares
            // against for an empty formula.
            str_old_formula = txtFormula.Text;
            UpdateControls();
            ItiApp.MainFrame.UpdateToolStrip();
            txtFormula.Focus();
            txtFormula.SelectionStart = txtFormula.Text.Length;
            txtFormula.SelectionLength = 0;
        }
        else
        {
            // A user cannot uncheck this box; the change is put back at once. It is cleared only
            // under IsLoading, by btn_cancel_Click and LoadFormulaInfo. IsLoading stops the
            // re-check from coming back into this handler.
            IsLoading = true;
            chk_edit_formula.Checked = true;
            txtFormula.Focus();
            IsLoading = false;
        }
    }

    private void chk1000_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            ItiApp.MainFrame.TextEditor.Enabled = false;
            ItiApp.MainFrame.TextEditor.Visible = false;
        }

        // This covers the case where the editor is still in EDITING after the hide above; the
        // change is then dropped.
        if(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            return;
        }
        // The undo snapshot comes before any rect is changed.
        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
        foreach (ItiRect rect in m_itiListRect)
        {
            rect.m_bUseComma = chk1000.Checked;
            rect.Refresh();
        }
        // The last choice is stored as the default for later use.
        ItiRegistry.AutoValue.Use1000 = chk1000.Checked;
        ItiApp.MainFrame._iti6document.IsModified = true;
        ItiApp.MainFrame.Workspace.Invalidate();
        ItiApp.MainFrame.UpdateToolStrip();
        // Only turning the option on is logged.
        if(chk1000.Checked)
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_show_thousands_separator);

    }

    private void chkCurrency_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            ItiApp.MainFrame.TextEditor.Enabled = false;
            ItiApp.MainFrame.TextEditor.Visible = false;
        }
        if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            return;
        // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged, so in
        // that case the handler is called directly and the currency change is still applied.
        if (cmbCurrency.SelectedIndex == (chkCurrency.Checked ? (int)ItiCurrencySign.DOLLAR : -1)) cmbCurrency_SelectedIndexChanged(sender, e);
        else cmbCurrency.SelectedIndex = chkCurrency.Checked ? (int)ItiCurrencySign.DOLLAR : -1;

        ItiRegistry.AutoValue.CheckCurrency = chkCurrency.Checked;
        UpdateControls();

        ItiApp.MainFrame._iti6document.IsModified = true;
        ItiApp.MainFrame.Workspace.Invalidate();
        ItiApp.MainFrame.UpdateToolStrip();
        if (chkCurrency.Checked)
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_show_currency_symbols);
    }

    private void chkZeroShow_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        // The preview panel records no undo step.
        if(!ItiApp.IsPreviewObjectPanel)
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
        foreach (ItiRect rect in m_itiListRect)
        {
            rect.m_bHideZero = chkZeroShow.Checked;
            rect.Refresh();
            rect.MakeFormatNumber();
        }

        // The last choice is stored as the default for later use.
        ItiRegistry.AutoValue.HideZero = chkZeroShow.Checked;
        ItiApp.MainFrame._iti6document.IsModified = true;
        ItiApp.MainFrame.Workspace.Invalidate();
        ItiApp.MainFrame.UpdateToolStrip();
        if (chkZeroShow.Checked)
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_do_not_display_if_the_value_is_zero);
    }
}
