/*
 * Event handlers for the rectangle property sheet. They manage four favourite word lists and a
 * recent-word list, both held in registry-backed string collections, and edit the formula text
 * box, including typed-character substitution and token-wise backspace. They also handle three
 * check boxes that push the edit-formula, thousands-separator and hide-zero settings onto every
 * rectangle in m_itiListRect. Most changes then mark the document modified and refresh the tool
 * strip. Handlers that react to programmatic changes return early while IsLoading is set.
 */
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
    /// Character sets for operators and brackets, used with IndexOf and LastIndexOfAny to find
    /// token boundaries when deleting. They are static, so every instance of the sheet shares them.
    /// </summary>
    public static string strOperator;
    public static string strBracketOpen;
    public static string strBracketClose;
    /// <summary>
    /// Set back to true whenever a backspace leaves the formula empty.
    /// </summary>
    public static bool m_bInputSettle = true;

    /// <summary>
    /// Clears the list first, so an index outside 0..3 leaves it empty and skips UpdateControls.
    /// Items are added in collection order, so row N matches collection entry N; the Delete key
    /// handlers rely on this.
    /// </summary>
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
            // Line breaks are stripped only from the displayed text, and the stored strings keep
            // them.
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
            // The collection and the list box are trimmed at the same index, which assumes their
            // rows line up one to one.
            strColl.RemoveAt(sel);
            listbxStrHistory.Items.RemoveAt(sel);
        }
    }

    /// <summary>
    /// Resolves the same collection as cmb_class_SelectedIndexChanged for the current group, then
    /// removes the selected entry from both the collection and the list.
    /// </summary>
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
        // The group index is captured before ItiPrpRect_Load runs and is set back afterwards, so
        // the sheet reopens on the group the user had chosen.
        int iClass = cmb_class.SelectedIndex;
        ItiPrpRect_Load(null, null);
        cmb_class.SelectedIndex = iClass;
    }



    /// <summary>
    /// 演算子変更が起きたら　計算式テクストボックスをリセットする
    /// </summary>
    private void txtFormula_TextChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        txtFormula.Font = Font;
        string strFormula;
        if (bIsChanged)
        {
            // Cleared before Text is reassigned, because that assignment raises TextChanged again
            // and the nested call must not redo the substitution.
            bIsChanged = false;
            // This is the character just typed, left of the caret. When the caret is at 0 the
            // index is -1, Substring throws, and the empty catch ignores it.
            int nIndex = txtFormula.SelectionStart - 1;
            try
            {
                string strChar = txtFormula.Text.Substring(nIndex, 1);
                var nArray = strD8Express.IndexOf(strChar);
                // Pairs of positions in strD8Express map to one replacement: 0–1 become "(", 2–3
                // become "*", and 4–5 become ")". For example, with the caret at 3, the character
                // at index 2 is checked; if it sits at position 3 of strD8Express, it becomes "*"
                // and the caret returns to 3.
                if (nArray >= 0 && nArray <= 1)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + "(" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                else if (nArray >= 2 && nArray <= 3)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + "*" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                else if (nArray >= 4 && nArray <= 5)
                    txtFormula.Text = txtFormula.Text.Substring(0, nIndex) + ")" + txtFormula.Text.Substring(nIndex + 1, txtFormula.Text.Length - nIndex - 1);
                if (nArray > -1)
                {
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
            // Any accepted edit marks the document modified so the tool strip can reflect unsaved
            // changes.
            bIsChanged = false;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }



    /// <summary>
    /// 一文字消去
    /// </summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
        string strFormula = txtFormula.Text;
        if (strFormula.Length < 1)
        {
            txtFormula.Focus(); //입력한 글자가 없으면 아무런 동작없음
            return;
        }
        // With the caret at the very start, nothing lies to its left, so the press is ignored.
        int nIndex = txtFormula.SelectionStart;
        if (nIndex <= 0)
            return;
        if (txtFormula.SelectedText.Length != 0)
        {
            strFormula = strFormula.Remove(txtFormula.SelectionStart, txtFormula.SelectionLength);
        }
        else
        {
            // An operator or closing bracket just left of the caret is removed on its own, one
            // character.
            bool bDeleteOne =IsLastOperator(txtFormula.Text.Substring(nIndex - 1, 1)) ||  strBracketClose.IndexOf(txtFormula.Text.Substring(nIndex - 1, 1)) != -1;
            if (bDeleteOne)
            {
                strFormula = txtFormula.Text.Substring(0, nIndex - 1) + txtFormula.Text.Substring(nIndex);
                --nIndex;
            }
            else
            {
                // Otherwise the caret moves right to the end of the current operand, stopping at a
                // closing bracket, at an operator, or after a character in strOperator.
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
                        // Cuts back to just after the last operator or bracket in the prefix, so
                        // the whole operand goes at once. For "12+345" with the caret at 5,
                        // assuming '+' is in strOperator and the digits are not operators or
                        // brackets, the scan reaches 6, the cut lands after index 2, and the
                        // result is "12+" with the caret at 3. If no delimiter exists, maxIdx is
                        // -1 and the whole leading operand is removed.
                        var listIdx = new[]
                        {
                            strFormula.LastIndexOfAny(strOperator.ToCharArray()),
                            strFormula.LastIndexOfAny(strBracketOpen.ToCharArray()),
                            strFormula.LastIndexOfAny(strBracketClose.ToCharArray()),
                        };
                        var maxIdx = Math.Max(Math.Max(listIdx[0], listIdx[1]), listIdx[2]);
                        strFormula = strFormula.Substring(0, maxIdx + 1);
                        nIndex = maxIdx + 1;
                    }
                }
                // The text after the scanned end is appended back unchanged.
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




    /// <summary>
    /// 計算式編集チェックボックスの処理
    /// </summary>
    private void chk_edit_formula_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        if (chk_edit_formula.Checked)
        {
            // The formula is saved when editing starts, so it can later be compared with or
            // restored from the edited text.
            str_old_formula = txtFormula.Text;
            UpdateControls();
            ItiApp.MainFrame.UpdateToolStrip();
            txtFormula.Focus();
            txtFormula.SelectionStart = txtFormula.Text.Length;
            txtFormula.SelectionLength = 0;
        }
        else
        {
            // Unchecking is undone. IsLoading makes the re-entrant CheckedChanged call return at
            // once, so the box cannot be cleared from here.
            IsLoading = true;
            chk_edit_formula.Checked = true;
            txtFormula.Focus();
            IsLoading = false;
        }
    }

    /// <summary>
    /// 千単位にするチェックボックスの処理
    /// </summary>
    private void chk1000_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        // An open inline text editor is hidden first. The second check returns only if its state
        // is still EDITING after that assignment.
        if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            ItiApp.MainFrame.TextEditor.Enabled = false;
            ItiApp.MainFrame.TextEditor.Visible = false;
        }

        if(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
        {
            return;
        }
        // The undo snapshot is taken before any rectangle changes, so a single undo restores them
        // all.
        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
        foreach (ItiRect rect in m_itiListRect)
        {
            rect.m_bUseComma = chk1000.Checked;
            rect.Refresh();
        }
        // The choice is also stored in the registry. The operation log records only switching the
        // separator on.
        ItiRegistry.AutoValue.Use1000 = chk1000.Checked;
        ItiApp.MainFrame._iti6document.IsModified = true;
        ItiApp.MainFrame.Workspace.Invalidate();
        ItiApp.MainFrame.UpdateToolStrip();
        if(chk1000.Checked)
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_show_thousands_separator);

    }


    /// <summary>
    /// 0を表示しないチェックボックスの処理
    /// </summary>
    private void chkZeroShow_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) return;
        // While the preview object panel is active, no undo entry is recorded.
        if(!ItiApp.IsPreviewObjectPanel)
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
        foreach (ItiRect rect in m_itiListRect)
        {
            rect.m_bHideZero = chkZeroShow.Checked;
            rect.Refresh();
            // MakeFormatNumber runs after Refresh, so the formatted number text is rebuilt with
            // the new hide-zero flag.
            rect.MakeFormatNumber();
        }

        ItiRegistry.AutoValue.HideZero = chkZeroShow.Checked;
        ItiApp.MainFrame._iti6document.IsModified = true;
        ItiApp.MainFrame.Workspace.Invalidate();
        ItiApp.MainFrame.UpdateToolStrip();
        if (chkZeroShow.Checked)
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_do_not_display_if_the_value_is_zero);
    }
}
