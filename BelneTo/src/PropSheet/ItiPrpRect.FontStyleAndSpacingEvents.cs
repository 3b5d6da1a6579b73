/*
 * Event handlers for a rectangle property sheet that apply font auto-size, bold, italic, underline
 * and strikeout, plus print, lock, line-spacing, transparency and right-padding settings. Each
 * setting goes either to the inline text editor while it is editing, or to every rectangle in
 * m_itiListRect. The IsLoading flag returns early from every handler, so controls can be set from
 * code without reapplying their values. Most branches that change rectangles also store the value
 * in ItiRegistry.AutoValue, join the rectangles' clip regions and redraw only that area, mark the
 * document modified and refresh the tool strip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        /// <summary>
        /// Turning auto-size on or off goes to the editor during editing, or to each selected
        /// rectangle otherwise. Afterwards it re-derives which dependent checkboxes and size
        /// buttons are enabled, whichever branch ran.
        /// </summary>
        private void checkBoxFontSizeAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Set while controls are filled from code, so a programmatic Checked change does not
            // write back to the objects.
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.FontAutoSize = checkBoxFontSizeAuto.Checked;
                ItiApp.MainFrame.TextEditor.Focus();
                ItiApp.MainFrame.TextEditor.Invalidate();
                if (!checkBoxFontSizeAuto.Checked)
                {
                    // When auto-size is turned off, the size box shows the selection's current
                    // size so the user can edit it from there.
                    comboBoxFontSize.Text = Convert.ToString(ItiApp.MainFrame.TextEditor.GetSelectionFontSize());
                }
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    // Records an undo step for the whole document before the rectangles change; it
                    // is skipped in preview-panel mode.
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.FontAutoSize = checkBoxFontSizeAuto.Checked;
                    // Set once per rectangle, so the registry keeps the last rectangle's size:
                    // with sizes 10, 12 and 14 it ends at 14.
                    ItiRegistry.AutoValue.FontSize = itirect.fontSize;
                    // The clip regions are joined so one Invalidate call redraws every changed
                    // rectangle and nothing else.
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);

                ItiRegistry.AutoValue.FontAutoSize = checkBoxFontSizeAuto.Checked;
                IsLoading = true;
                // Assumes at least one rectangle is selected, because index 0 throws on an empty
                // list; IsLoading keeps the size box's own change event from reapplying the size.
                comboBoxFontSize.Text = m_itiListRect[0].fontSize.ToString();
                IsLoading = false;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // No-wrap stays usable unless auto-size is on without fixed character count: auto on
            // and fix off disables it, while auto on and fix on enables it.
            checkBoxNoWrap.Enabled = ((!checkBoxFontSizeAuto.Checked || checkBoxFixCharNum.Checked));
            if (!checkBoxNoWrap.Enabled)
            {
                bool temp = IsLoading;
                // The guard is raised only when the box is already unchecked. When it was checked,
                // IsLoading stays false, so its CheckedChanged handling runs and the uncheck
                // reaches the objects; the previous flag is then restored.
                IsLoading = (checkBoxNoWrap.CheckState == CheckState.Unchecked) ? true : false;
                checkBoxNoWrap.CheckState = CheckState.Unchecked;
                IsLoading = temp;
            }
            // Typography is usable only when auto-size, no-wrap and fixed character count are all
            // off. It is evaluated after no-wrap may have just been cleared above.
            checkBoxTypography.Enabled = (!checkBoxFontSizeAuto.Checked && !checkBoxNoWrap.Checked && !checkBoxFixCharNum.Checked);
            if (!checkBoxTypography.Enabled)
            {
                bool temp = IsLoading;
                IsLoading = (checkBoxTypography.CheckState == CheckState.Unchecked) ? true : false;
                checkBoxTypography.CheckState = CheckState.Unchecked;
                IsLoading = temp;
            }
            // Step buttons are meaningless while the size is computed automatically, so they
            // follow the auto-size box inversely.
            btnFontSizeIncrease.Enabled = !checkBoxFontSizeAuto.Checked;
            btnFontSizeDecrease.Enabled = !checkBoxFontSizeAuto.Checked;
            UpdateControls();
        }

        /// <summary>
        /// The style handlers share a three-way split. Editing with text changes only the selection
        /// and returns before the registry default is updated. Editing an empty editor sets the
        /// typing style. Otherwise the flag is applied to every selected rectangle.
        /// </summary>
        private void checkBoxFontBold_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Bold, checkBoxFontBold.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    // Reads back the editor's first-character size, style, name and colour so the
                    // edited rectangle's stored text attributes match the selection change.
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                // With no text there is no selection to restyle, so the editor's pending style is
                // set and focus returns for typing.
                ItiApp.MainFrame.TextEditor.SetFontBoldStyle(checkBoxFontBold.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Bold, checkBoxFontBold.Checked);
                    // Each rectangle refreshes its stored text attributes from its own first
                    // character after the style change, mirroring the editor path.
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontBold.Checked)
            {
                // Bitwise OR sets only the bold bit and keeps the other flags: Italic | Bold gives
                // Bold, Italic.
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Bold;
            }
            else
            {
                // AND with the complement clears only bold: (Bold | Italic) & ~Bold leaves Italic.
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Bold;
            }
        }

        /// <summary>
        /// Same flow as the bold handler, for the italic flag.
        /// </summary>
        private void checkBoxFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Italic, checkBoxFontItalic.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontItalicStyle(checkBoxFontItalic.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Italic, checkBoxFontItalic.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    // Only this style handler also calls Refresh on each rectangle before its clip
                    // region is collected.
                    itirect.Refresh();
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontItalic.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Italic;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Italic;
            }
        }

        /// <summary>
        /// Same flow as the bold handler, for the underline flag.
        /// </summary>
        private void checkBoxFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Underline, checkBoxFontUnderline.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontUnderlineStyle(checkBoxFontUnderline.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Underline, checkBoxFontUnderline.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontUnderline.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Underline;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Underline;
            }
        }

        /// <summary>
        /// Same flow as the bold handler, for the strikeout flag; FontStyle.Strikeout is the
        /// library's name for it.
        /// </summary>
        private void checkBoxFontStrike_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Strikeout, checkBoxFontStrike.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontStrikeStyle(checkBoxFontStrike.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Strikeout, checkBoxFontStrike.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontStrike.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Strikeout;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Strikeout;
            }
        }





        /// <summary>
        /// Print inclusion applies only to rectangles; there is no editor branch and no undo step.
        /// </summary>
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            Region region = new Region();
            foreach (var itirect in m_itiListRect)
            {
                itirect.IsPrinted = chk_print.Checked;
                region.Union(itirect.ClipRegion());
            }
            // The registry default follows the checkbox, so later rectangles start with the same
            // print setting.
            ItiRegistry.AutoValue.IsPrinted = chk_print.Checked;
            // The object-list and fix-sub view forms are optional, and the null checks skip
            // whichever is not open.
            if ((ItiApp.MainFrame.form_view_objects != null))
            {
                ItiApp.MainFrame.form_view_objects.Restore();
            }
            if ((ItiApp.MainFrame.form_view_fixsub != null))
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
            ItiApp.MainFrame.Workspace.Invalidate(region);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Lock applies to every selected rectangle without an undo step or registry default.
        /// UpdateControls runs first so the sheet's enabled state reflects the new lock.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            foreach (var itirect in m_itiListRect)
            {
                itirect.SetLockRegion = chk_fix.Checked;
            }
            UpdateControls();
            if ((ItiApp.MainFrame.form_view_objects != null))
            {
                ItiApp.MainFrame.form_view_objects.Restore();
            }
            if ((ItiApp.MainFrame.form_view_fixsub != null))
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
            // No regions are collected here, so the whole workspace is redrawn.
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Called last, after the document is flagged modified and the tool strip refreshed.
            ItiApp.MainFrame.ShowProperty();
        }



        /// <summary>
        /// Public, unlike the other handlers. The numeric value is converted by convertHResolution
        /// before it is stored on the editor or the rectangles.
        /// </summary>
        public void numericUpDownLineSpace_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            // NumericUpDown.Value is a decimal, so it is converted to float for the resolution
            // helper.
            float newVal = Convert.ToSingle(numericUpDownLineSpace.Value);
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.LineSpace = convertHResolution(newVal, false);
                IsLoading = true;
                // Writes back the unconverted value under IsLoading so this handler does not run
                // again.
                numericUpDownLineSpace.Value = Convert.ToDecimal(newVal);
                IsLoading = false;
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.LineSpace = convertHResolution(newVal, false);
                    region.Union(itirect.ClipRegion());
                }
                IsLoading = true;
                // The box is reloaded from the first rectangle through convertVResolution, so it
                // shows the value as stored rather than as typed; an empty list throws at index 0.
                numericUpDownLineSpace.Value = Convert.ToDecimal(convertVResolution(m_itiListRect[0].LineSpace, true));
                IsLoading = false;
                ItiApp.MainFrame.Workspace.Invalidate(region);
                // The registry keeps the raw number from the box, not the converted value given to
                // the rectangles.
                ItiRegistry.AutoValue.LineSpace = newVal;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }


        /// <summary>
        /// Reads num_clarity rather than the sender. Each rectangle and the registry receive the
        /// value as Int16, for example 40 from the box becomes 40.
        /// </summary>
        private void numericUpDownTransparent_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            Region region = new Region();
            foreach (var itirect in m_itiListRect)
            {
                itirect.m_nTransparent = Convert.ToInt16(num_clarity.Value);
                region.Union(itirect.ClipRegion());
            }
            IsLoading = true;
            // Keeps the track bar in step with the number box; IsLoading stops the track bar's
            // change from feeding back.
            track_clarity.Value = (int)num_clarity.Value;
            IsLoading = false;
            ItiRegistry.AutoValue.DecimalTransparent = Convert.ToInt16(num_clarity.Value);
            ItiApp.MainFrame.Workspace.Invalidate(region);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }


        /// <summary>
        /// While editing, only the editor's margin changes. Otherwise each rectangle's margin is
        /// read, its Width replaced with the converted value, and written back so the other margin
        /// fields are kept.
        /// </summary>
        private void numRight_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                var edtCtrl = ItiApp.MainFrame.TextEditor;
                RectangleF margin = edtCtrl.GetMargin();
                margin.Width = convertHResolution(Convert.ToSingle(numRight.Value), false);
                edtCtrl.SetMargin(margin);
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    RectangleF margin = itirect.GetMargin();
                    margin.Width = convertHResolution(Convert.ToSingle(numRight.Value), false);
                    itirect.SetMargin(margin);
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            // Unlike the style handlers, the registry default and the modified flag are updated in
            // both branches, including during editing.
            ItiRegistry.AutoValue.PaddingRight = Convert.ToSingle(numRight.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }
}
