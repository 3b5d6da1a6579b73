using System;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect
    {
        /// <summary>
        /// Turns the size range of auto-fit on or off for the selected boxes. A limit not yet set
        /// comes from the default settings; the boxes then show the first box's range.
        /// </summary>
        private void checkBoxFontSizeAutoLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading || m_itiListRect == null || m_itiListRect.Count == 0) return;
            if (!ItiApp.IsPreviewObjectPanel) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            bool bUse = checkBoxFontSizeAutoLimit.Checked;
            foreach (ItiRect rect in m_itiListRect)
            {
                rect.DefaultFontSizeAutoLimit = bUse;
                if (bUse && ItiRegistry.Default.DefaultFontSizeUseState)
                {
                    if (rect.DefaultFontSizeMin == 0) rect.DefaultFontSizeMin = ItiRegistry.Default.DefaultFontSizeMin;
                    if (rect.DefaultFontSizeMax == 0) rect.DefaultFontSizeMax = ItiRegistry.Default.DefaultFontSizeMax;
                }
                // Setting the text again lays it out under the new range.
                rect.TextFormat = rect.TextFormat;
            }
            numericUpDownLimitMin.Enabled = numericUpDownLimitMax.Enabled = bUse;
            if (bUse)
            {
                IsLoading = true;
                numericUpDownLimitMin.Value = Math.Max(numericUpDownLimitMin.Minimum, Math.Min(numericUpDownLimitMin.Maximum, m_itiListRect[0].DefaultFontSizeMin));
                numericUpDownLimitMax.Value = Math.Max(numericUpDownLimitMax.Minimum, Math.Min(numericUpDownLimitMax.Maximum, m_itiListRect[0].DefaultFontSizeMax));
                IsLoading = false;
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_specify_a_size_range);
            }
            ItiRegistry.AutoValue.DefaultFontSizeUseState = bUse;
            ApplyFontSizeLimit();
        }

        private void numericUpDownLimitMin_ValueChanged(object sender, EventArgs e)
        {
            SetFontSizeLimit(numericUpDownLimitMin);
        }

        private void numericUpDownLimitMax_ValueChanged(object sender, EventArgs e)
        {
            SetFontSizeLimit(numericUpDownLimitMax);
        }

        /// <summary>
        /// Writes the range to the selected boxes. The range stays ordered: a box set past the other
        /// one is pulled back to it, which raises its handler again.
        /// </summary>
        private void SetFontSizeLimit(NumericUpDownEx changed)
        {
            if (IsLoading || m_itiListRect == null) return;
            if (numericUpDownLimitMin.Value > numericUpDownLimitMax.Value)
            {
                changed.Value = changed == numericUpDownLimitMin ? numericUpDownLimitMax.Value : numericUpDownLimitMin.Value;
                return;
            }
            // Only a change the user types adds an undo step.
            if (!ItiApp.IsPreviewObjectPanel && changed.Focused) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect rect in m_itiListRect)
            {
                rect.DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
                rect.DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
                rect.TextFormat = rect.TextFormat;
            }
            ItiRegistry.AutoValue.DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
            ItiRegistry.AutoValue.DefaultFontSizeMax = (int)numericUpDownLimitMax.Value;
            ApplyFontSizeLimit();
        }

        private void ApplyFontSizeLimit()
        {
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }
}
