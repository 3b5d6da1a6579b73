/*
 * Drives the rectangle property sheet. It applies a chosen decimal-place count to every rectangle
 * in m_itiListRect and records one undo entry first. It builds the "label = value" lines of the
 * object list, either by normalizing a rectangle's numeric text or by reading a value from the
 * formula sheet. CanInput decides whether a typed token is added to an expression, replaces its
 * last part, or is refused. InitForm splits four panels' controls into wide LabelEx labels and
 * everything else, then wires mouse-move handlers so a wide label shows hover while the pointer is
 * over its area, even above child controls, and leave once the pointer reaches bare panel.
 */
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
        /// <summary>
        /// 小数点桁数を設定する
        /// </summary>
        private void cmbDecimalNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while IsLoading is set, so no undo entry, document change or log is
            // produced.
            if (this.IsLoading) return;
            // An open text edit is hidden and disabled before the number format changes.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) return;

            // A single undo record is taken before any rectangle is touched, covering the whole
            // loop below.
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect itiRect in m_itiListRect)
            {
                // The combo index is cast straight to ItiNumPoint, so the combo's item order must
                // match the enum's order.
                itiRect.m_enumNumPoint = (ItiNumPoint)cmbDecimalNum.SelectedIndex;
                itiRect.Refresh();
                string strT = itiRect.MakeFormatNumber();
            }
            ItiRegistry.AutoValue.DecimalPoint = cmbDecimalNum.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.FormulaRefresh();
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_number_of_decimal_places);
        }




        /// <summary>
        /// Returns the "cell" named group of a regex match; for a match where that group did not
        /// take part, Group.Value is an empty string.
        /// </summary>
        public static string getCellName(Match m)
        {
            return m.Groups["cell"].Value;
        }





        /// <summary>
        /// Adds one "label = value" line to lstRectObject, using the table cell label when it is
        /// set and the rectangle Name otherwise, and only when the rectangle is not in
        /// m_itiListRect.
        /// </summary>
        private void InsertItemsToList(ItiRect itiRect)
        {
            string strTemp = "";
            bool m_bIsCell = ((itiRect.m_TableCellLabel != null)
                && (itiRect.m_TableCellLabel != ""));
            // In continue mode with a table sheet, the rectangle's row follows the sheet's active
            // row and it is refreshed before its text is read below.
            if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null
                && ItiApp.MainFrame.Document.m_bIsContinueModeOn
                )
            {
                itiRect.TableRowIndex = ItiApp.MainFrame.Document.m_itiTable.m_sheet.ActiveRowIndex;
                itiRect.Refresh();
            }
            // Command-line processing reads from the static fpSheetForFormula instead of the main
            // frame's sheet.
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
                        // Normalizes the shown number. "¥1,200.50" becomes "1200.50" after commas
                        // and currency signs go, then "1200.5" after trailing zeros go. "000.00"
                        // becomes ".00", then ".", then "0.", then "0", and finally "0.0".
                        strTemp = itiRect.Text.Replace(",", "");
                        for (int i = 0; i < "¥$£€".Length; i++) strTemp = strTemp.Replace(Convert.ToString("¥$£€"[i]), "");
                        int temp = 0;
                        while ((temp < strTemp.Length - 1) && (strTemp[temp] == '0')) temp++;
                        strTemp = strTemp.Substring(temp);
                        if (strTemp.Contains('.'))
                        {
                            // Trailing zeros are trimmed only when there is a decimal point, and
                            // the first character is never removed.
                            temp = strTemp.Length - 1;
                            while ((temp >= 1) && (strTemp[temp] == '0')) temp--;
                            strTemp = strTemp.Substring(0, temp + 1);
                        }
                        // An empty result becomes "0.0", which also keeps the index reads below in
                        // range.
                        if (strTemp == "") strTemp = "0.0";
                        if (strTemp[0] == '.')
                            strTemp = "0" + strTemp;
                        if (strTemp[strTemp.Length - 1] == '.')
                            strTemp = strTemp.Substring(0, strTemp.Length - 1);
                        // A bare zero, including one left over from trimming, is shown as "0.0".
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
                // Reads row Index-1 of the formula sheet, from the original-text column for
                // label-table rectangles and the Text column otherwise, then replaces the marker
                // sequence with a double quote.
                strTemp = Convert.ToString(sv.GetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? (int)ItiCol.eLabelTableOriginalText : (int)ItiCol.Text));
                strTemp = strTemp.Replace("^ú^", "\"");
            }
            if (m_itiListRect.IndexOf(itiRect) < 0)
                lstRectObject.Items.Add((m_bIsCell ? itiRect.m_TableCellLabel : itiRect.Name) + " = " + strTemp);
        }






        /// <summary>
        /// Decides how token p fits after the current expression text. On an empty expression, any
        /// token except an open bracket is added. An empty token is refused. A throw from the
        /// checks below is logged, and both that case and any unlisted InputSign fall through to
        /// Add.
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
                // b1 is the IsLastOperator result for the current text and chooses the branch in
                // every case below.
                bool b1 = IsLastOperator(strParsing);
                switch (IsOperator(p))
                {
                    // An operator replaces the trailing one when b1 is true and is appended
                    // otherwise.
                    case InputSign.Operator:
                        if (b1)
                            return ActionAdd.Replace;
                        else
                            return ActionAdd.Add;
                    case InputSign.OpenBracket:
                        if (b1)
                        {
                            // When b1 is true, an open bracket is refused only if the last
                            // character is in strBracketClose and not in strBracketOpen.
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
                    case InputSign.CloseBracket:
                        if (!b1)
                        {
                            // Counts every open and close bracket character in the text. For
                            // "(1+(2" that is 2 opens and 0 closes, so the close bracket is added.
                            // With balanced counts it is refused.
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
                    // A number is appended after b1 is true and replaces the last part otherwise.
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
        /// These four getters forward controls of form_view_fixsub and return null when that form
        /// does not exist, so callers must check for null.
        /// </summary>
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
        /// The lists are appended to and the handlers attached with +=, so a second call would
        /// duplicate both. The name parameter is not used.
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
        /// Walks the control tree depth first. A LabelEx wider than 350 pixels goes to the label
        /// list, and every other control, including nested containers, goes to the control list.
        /// Every control's children are visited.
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
        /// The pointer is over a panel's own surface, so every wide label of that panel gets the
        /// leave state.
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

        /// <summary>
        /// Wide labels are not in lstControl1, so they never raise this handler. The pointer
        /// position is mapped from the sender through screen coordinates into tmpPanelMain client
        /// space, and each label's client rectangle is mapped the same way, so the two can be
        /// compared directly.
        /// </summary>
        private void ctrl_MouseMove1(object sender, MouseEventArgs e)
        {
            if (tmpPanelMain == null) return;
            Control ctrl = sender as Control;
            Point pt = tmpPanelMain.PointToClient(ctrl.PointToScreen(e.Location));
            foreach (Control lbl in lstLabel1)
            {
                // The label under the point gets hover and every other label of the panel gets
                // leave, so at most the labels overlapping the point stay highlighted.
                if (tmpPanelMain.RectangleToClient(lbl.RectangleToScreen(lbl.ClientRectangle)).Contains(pt))
                    (lbl as LabelEx).LabelEx_MouseHover(sender, e);
                else (lbl as LabelEx).LabelEx_MouseLeave(sender, e);
            }
        }
        /// <summary>
        /// Same mapping and hover test as ctrl_MouseMove1, done against tmpPanelSet and lstLabel2.
        /// </summary>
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
        /// <summary>
        /// Same mapping and hover test as ctrl_MouseMove1, done against tmpPanelReg and lstLabel3.
        /// </summary>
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

        /// <summary>
        /// Same mapping and hover test as ctrl_MouseMove1, done against tmpPanelTable and
        /// lstLabel4.
        /// </summary>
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
