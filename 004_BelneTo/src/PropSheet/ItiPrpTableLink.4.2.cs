using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using MagicLibrary;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpTableLink : Form, InterfaceObjectProperty
    {
        #region ===================================================== Form Events

        private void numericUpDownLimitMax_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            // A maximum below the minimum is raised to it, but zero is exempt and left as it is.
            if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value && numericUpDownLimitMax.Value != 0)
                numericUpDownLimitMax.Value = numericUpDownLimitMin.Value;
            // Keeps the maximum within 0..999. A negative value wraps around, so -1 becomes 999
            // and -5 becomes 995.
            if (numericUpDownLimitMax.Value >= 1000)
                numericUpDownLimitMax.Value = 999;
            if (numericUpDownLimitMax.Value < 0)
                numericUpDownLimitMax.Value = 1000 + numericUpDownLimitMax.Value;

            // Combo entry 0 means all columns, so entry k selects column k-1 and a negative index
            // takes the all-columns branch.
            int nIndex = comboColumn.SelectedIndex - 1;
            // The undo snapshot must be taken before any cell is changed. It is not recorded in
            // the preview panel.
            if (!ItiApp.IsPreviewObjectPanel)
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

            if (nIndex < 0)
            {
                for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                {
                    m_itiLink.m_listLinkRect[i].DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
                    ItiRect rc = m_itiLink.m_listLinkRect[i];
                    int fontSize;
                    // If the text does not parse, fontSize stays 0 and the else branch below is
                    // used.
                    Int32.TryParse(comboBoxFontSize.Text, out fontSize);

                    if (fontSize > 0)
                    {
                        // A size within one point of the maximum snaps to it. With a maximum of
                        // 12, a size of 11 becomes 12. Sizes below the minimum are raised to the
                        // minimum.
                        if ((float)numericUpDownLimitMax.Value - 1f <= fontSize)
                            rc.fontSize = (float)numericUpDownLimitMax.Value;
                        else if ((float)numericUpDownLimitMax.Value > fontSize && (float)numericUpDownLimitMin.Value <= fontSize)
                            rc.fontSize = fontSize;
                        else if ((float)numericUpDownLimitMax.Value > fontSize && (float)numericUpDownLimitMin.Value > fontSize)
                            rc.fontSize = (float)numericUpDownLimitMin.Value;
                    }
                    else
                        rc.fontSize = ((float)numericUpDownLimitMin.Value >= fontSize)
                            ? (float)numericUpDownLimitMin.Value
                            : rc.GetRangeState
                                ? (float)numericUpDownLimitMin.Value
                                : (float)numericUpDownLimitMax.Value;

                    rc.UpdateUserText(rc.GetFirstFontSize(), rc.GetFirstFontStyle(), rc.GetFirstFontName(), rc.GetFirstFontColor());
                }
            }
            else
            {
                for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                {
                    // Cells are stored row by row, so with 3 columns, row 2 of column 1 is at
                    // 2*3+1 = 7.
                    m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nIndex].DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
                    ItiRect rc = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nIndex];
                    int fontSize;
                    Int32.TryParse(comboBoxFontSize.Text, out fontSize);

                    if (fontSize > 0)
                    {
                        if ((float)numericUpDownLimitMax.Value - 1f <= fontSize)
                            rc.fontSize = (float)numericUpDownLimitMax.Value;
                        else if ((float)numericUpDownLimitMax.Value > fontSize && (float)numericUpDownLimitMin.Value <= fontSize)
                            rc.fontSize = fontSize;
                        else if ((float)numericUpDownLimitMax.Value > fontSize && (float)numericUpDownLimitMin.Value > fontSize)
                            rc.fontSize = (float)numericUpDownLimitMin.Value;
                    }
                    else
                        rc.fontSize = ((float)numericUpDownLimitMin.Value >= fontSize)
                            ? (float)numericUpDownLimitMin.Value
                            : rc.GetRangeState
                                ? (float)numericUpDownLimitMin.Value
                                : (float)numericUpDownLimitMax.Value;

                    rc.UpdateUserText(rc.GetFirstFontSize(), rc.GetFirstFontStyle(), rc.GetFirstFontName(), rc.GetFirstFontColor());
                }
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            // The new maximum is also stored as the default in the registry values.
            ItiRegistry.AutoValue.DefaultFontSizeMax = Convert.ToInt32(numericUpDownLimitMax.Value);

            Apply();
            UpdateControls();
            // Focus returns to the spinner after Apply and UpdateControls.
            numericUpDownLimitMax.Focus();
        }

        public void VisibleChanged(bool bShow)
        {
        }

        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(new Rectangle(0, 0, Width + 15, Height));
            System.Drawing.Drawing2D.LinearGradientBrush shadingBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                new Rectangle(0, 0, Width + 15, Height),
                Color.FromArgb(255, 255, 255),
                Color.FromArgb(230, 230, 230),
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillPath(shadingBrush, path);
        }

        #endregion ================================================================ Form Events

        #region ===================================================== Form Common

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion ================================================================ Form Common

    }
}
