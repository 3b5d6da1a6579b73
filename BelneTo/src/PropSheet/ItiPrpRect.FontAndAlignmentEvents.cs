/*
 * Event handlers of a text-rectangle property panel that apply margin, text direction, alignment
 * and font changes. Each change goes either to the text editor while it is editing or to every
 * rectangle in m_itiListRect. On the rectangle path most handlers first record an undo step
 * (skipped for the preview panel), then collect each rectangle's ClipRegion into one region for
 * Invalidate, store the value in ItiRegistry.AutoValue, mark the document modified and refresh the
 * tool strip. IsLoading stops handlers from writing back values while the controls are being
 * filled, and bIsUserMouseClick marks changes the user made, which the font combo handlers
 * consume.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Text;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpRect : Form, InterfaceObjectProperty
	{
		///<summary>
		///上マージン
		///<summary>
		private void numTop_ValueChanged(object sender, System.EventArgs e)
		{
			// Returning while IsLoading prevents values loaded from the objects from being written
			// back to them as edits.
			if (IsLoading) return;

			RectangleF rect;
			// While editing, only the editor's margin changes and the selected rectangles are left
			// as they are.
			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiEditBox edit = ItiApp.MainFrame.TextEditor;
				rect = edit.GetMargin();
				// Only Y, the top margin, is replaced; the other margin values from GetMargin are
				// kept.
				rect.Y = convertVResolution(Convert.ToSingle(numTop.Value), false);
				edit.SetMargin(rect);
			}
			else
			{
				Region region = new Region();
				foreach(ItiRect rt in m_itiListRect)
				{
					rect = rt.GetMargin();
					rect.Y = convertVResolution(Convert.ToSingle(numTop.Value), false);
					rt.SetMargin(rect);
					region.Union(rt.ClipRegion());
				}
                ItiApp.MainFrame.Workspace.Invalidate(region);
			}
			// The registry gets the raw control value, not the result of convertVResolution.
			ItiRegistry.AutoValue.PaddingTop = Convert.ToSingle(numTop.Value);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}





		private void radioButtonFontDirectNormal_Click(object sender, EventArgs e)
		{
			if (IsLoading) return;

			// The button is forced on and its partner cleared, so exactly one of the two direction
			// buttons stays checked.
			radioButtonFontDirectNormal.Checked = true;
			if (radioButtonFontDirectVertical.Checked == radioButtonFontDirectNormal.Checked)
				radioButtonFontDirectVertical.Checked = !radioButtonFontDirectNormal.Checked;

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				// The editing path returns here, so no undo step, registry value or modified flag
				// is written.
				ItiApp.MainFrame.TextEditor.Vertical = !radioButtonFontDirectNormal.Checked;
				return;
			}

			// The undo snapshot is taken before any rectangle changes, so undo brings back the
			// earlier state.
			if (ItiApp.IsPreviewObjectPanel == false)
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			Region region = new Region();
			foreach (ItiRect rt in m_itiListRect)
			{
				rt.Vertical = !radioButtonFontDirectNormal.Checked;
				region.Union(rt.ClipRegion());
			}

			ItiApp.MainFrame.Workspace.Invalidate(region);
			ItiRegistry.AutoValue.StringVertical = !radioButtonFontDirectNormal.Checked;
            ItiApp.MainFrame._iti6document.IsModified = true;
            // RestoreProperties runs after Vertical is set, so the reloaded controls match the new
            // direction.
            this.RestoreProperties(); //横書にすれば上寄せと表示されるため
            ItiApp.MainFrame.UpdateToolStrip();
		}


		/// <summary>
		/// One handler serves the four horizontal buttons, and the sender's Name chooses the
		/// alignment: for example, rd_h_center gives centre. Any other name gives none and the
		/// handler returns without changing anything.
		/// </summary>
		private void rd_h_left_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			// The editor is hidden rather than edited in place, because alignment applies to the
			// whole rectangle.
			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

			ItiTextAlignment alignTextHorizon = ItiTextAlignment.none;
			switch(((Control)sender).Name)
			{
			case "rd_h_left": alignTextHorizon = ItiTextAlignment.left; break;
			case "rd_h_center": alignTextHorizon = ItiTextAlignment.centre; break;
			case "rd_h_right": alignTextHorizon = ItiTextAlignment.right; break;
			case "rd_h_justify": alignTextHorizon = ItiTextAlignment.justify; break;
			default: alignTextHorizon = ItiTextAlignment.none; break;
			}
			if (alignTextHorizon == ItiTextAlignment.none)
				return;

			// Letter spacing can't be edited when text is justified or when the fixed character
			// count is on.
			if (alignTextHorizon == ItiTextAlignment.justify || checkBoxFixCharNum.Checked)
				numericUpDownLetterDistance.Enabled = false;
			else
				numericUpDownLetterDistance.Enabled = true;

			SetAlignHorizonal(alignTextHorizon);

			if (ItiApp.IsPreviewObjectPanel == false)
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			Region region = new Region();
			foreach (ItiRect rt in m_itiListRect)
			{
				rt.AlignTextHorizon = alignTextHorizon;
				region.Union(rt.ClipRegion());
			}

            ItiApp.MainFrame.Workspace.Invalidate(region);

			// The alignment is stored in the registry as its int value.
			ItiRegistry.AutoValue.AlignTextHorizon = (int)alignTextHorizon;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void rd_v_top_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

			ItiTextAlignment alignTextVertical = ItiTextAlignment.none;
			switch(((Control)sender).Name)
			{
			// Vertical alignment reuses the horizontal names: top maps to left and bottom maps to
			// right.
			case "rd_v_top": alignTextVertical = ItiTextAlignment.left; break;
			case "rd_v_center": alignTextVertical = ItiTextAlignment.centre; break;
			case "rd_v_bottom": alignTextVertical = ItiTextAlignment.right; break;
			case "rd_v_justify": alignTextVertical = ItiTextAlignment.justify; break;
			default: alignTextVertical = ItiTextAlignment.none; break;
			}
			if (alignTextVertical == ItiTextAlignment.none)
				return;

			// Same rule as for letter spacing: line spacing is disabled for justify or a fixed
			// character count.
			if (alignTextVertical == ItiTextAlignment.justify || checkBoxFixCharNum.Checked)
				numericUpDownLineSpace.Enabled = false;
			else
				numericUpDownLineSpace.Enabled = true;

			SetAlignVertical(alignTextVertical);

			if (ItiApp.IsPreviewObjectPanel == false)
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			Region region = new Region();
			foreach (ItiRect rt in m_itiListRect)
			{
				rt.AlignTextVertical = alignTextVertical;
				region.Union(rt.ClipRegion());
			}

			ItiApp.MainFrame.Workspace.Invalidate(region);
			ItiRegistry.AutoValue.AlignTextVertical = (int)alignTextVertical;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}


		private void comboBoxField_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The flag marks a user choice, and BeginInvoke runs the selection handler after the
			// current message is done.
			bIsUserMouseClick = true;
			// As for the font name: Mono raises SelectedIndexChanged first.
			comboBoxField.BeginInvoke((MethodInvoker)delegate { comboBoxField_SelectedIndexChanged(sender, e); });
		}




		private void comboBoxFontName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The flag is cleared at once, so a later selection event without a new user action is
			// ignored.
			if(bIsUserMouseClick == false) return;
            bIsUserMouseClick = false;

			try
			{
				if (m_itiListRect.Count == 0) return;
				if (comboBoxFontName.Text == "") return;
				// A typed name that is not in the list is rejected with a message, and nothing
				// changes.
				if (comboBoxFontName.Items.Contains(comboBoxFontName.Text) == false)
				{
					MessageBox.Show(Properties.Resources.InvalidFontName, Application.ProductName);
					return;
				}

				strFontName = comboBoxFontName.Text;

				if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				{
					// Both the editor's default font and the current selection's font are set.
					ItiApp.MainFrame.TextEditor.SetFontName(strFontName);
					ItiApp.MainFrame.TextEditor.SetSelectionFontName(strFontName);
				}
				else
				{
					if (ItiApp.IsPreviewObjectPanel == false)
						ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

					Region region = new Region();
					foreach (ItiRect rt in m_itiListRect)
					{
						rt.fontName = strFontName;
						region.Union(rt.ClipRegion());
					}

                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
	                ItiApp.MainFrame.Workspace.Invalidate(region);
				}
				// The registry is written on both paths. An exception is only logged, so it skips
				// this line.
				ItiRegistry.AutoValue.FontName = strFontName;
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}



		



		private void comboBoxFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (IsLoading)
            {
                return;
            }
			IsLoading = false;
			if(bIsUserMouseClick == false) return;
			bIsUserMouseClick = false;
			// A step of 0 applies the size now shown in the combo, marked as a user change.
			setComboBoxFontSize(0, true);
		}

		public void labelFontColor_Click(object sender, EventArgs e)
		{
			// The dialog starts from the label's current color and the shared custom colors.
			ColorDialog cd = new ColorDialog();
			cd.Color = labelFontColor.BackColor;
			cd.CustomColors = ItiApp.MainFrame.userCustomColors;
			if (cd.ShowDialog(ItiApp.MainFrame) == System.Windows.Forms.DialogResult.OK)
			{
				if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				{
					ItiApp.MainFrame.TextEditor.SetSelectionFontColor(cd.Color);
					if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
					{
					    ItiEditBox editor = ItiApp.MainFrame.TextEditor;
					    // The rectangle's stored text is rebuilt from the editor's first font
					    // size, style, name and color.
					    editor.m_itiRect.UpdateUserText(
					        editor.GetFirstFontSize(),
					        editor.GetFirstFontStyle(),
					        editor.GetFirstFontName(),
					        editor.GetFirstFontColor());
					}
					labelFontColor.BackColor = cd.Color;
					ItiRegistry.AutoValue.FontColor = cd.Color;
				}
				else
				{
					Region region = new Region();
					foreach (ItiRect rt in m_itiListRect)
					{
						rt.fontColor = cd.Color;
                        // After fontColor is set, each rectangle rebuilds its text from its own
                        // first font values.
                        rt.UpdateUserText(
                            rt.GetFirstFontSize(),
                            rt.GetFirstFontStyle(),
                            rt.GetFirstFontName(),
                            rt.GetFirstFontColor());
						region.Union(rt.ClipRegion());
					}
					labelFontColor.BackColor = cd.Color;
					ItiRegistry.AutoValue.FontColor = cd.Color;

                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
					ItiApp.MainFrame.Workspace.Invalidate(region);
				}
			}
			// Custom colors are saved back even when the dialog is cancelled.
			ItiApp.MainFrame.userCustomColors = cd.CustomColors;
		}

		private void track_clarity_Scroll(object sender, EventArgs e)
		{
			if (IsLoading) return;
			// The track value is copied into num_clarity, and then the transparency handler is
			// called directly.
			num_clarity.Value = track_clarity.Value;
			numericUpDownTransparent_ValueChanged(sender, e);
		}

		private void tmTickValue_Tick(object sender, System.EventArgs e)
		{
			if (checkBoxFontSizeAuto.Checked)
			{
				// Auto-repeat stops as soon as automatic font sizing is on.
				tmTickValue.Enabled = false;
				return;
			}

			setComboBoxFontSize(fIncrement, false);
			bIsUserMouseClick = true;
			// The step grows by 0.5 in size and keeps its sign: 1 becomes 1.5 and then 2, while -1
			// becomes -1.5.
			fIncrement += (Math.Abs(fIncrement) / fIncrement) * (float)0.5;
		}




		public void txt_name_KeyDown(object sender, KeyEventArgs e)
		{
			// Return moves focus to the tab control, and Handled stays false so the key is not
			// suppressed.
			if (e.KeyCode == Keys.Return)
			{
				tabRectPrp.Focus();
				e.Handled = false;
			}
		}

		private void tabPage_1_Enter(object sender, EventArgs e)
		{
			// Both focus flags are set on Enter and cleared together on Leave.
			ItiApp.MainFrame.bIsPropertyPanelFocused = true;
			ItiApp.MainFrame.bIsTablePanelFocused = true;
		}

		private void tabPage_1_Leave(object sender, EventArgs e)
		{
			ItiApp.MainFrame.bIsPropertyPanelFocused = false;
			ItiApp.MainFrame.bIsTablePanelFocused = false;
		}

		private void btnFontSizeIncrease_Click(object sender, EventArgs e)
		{
			// Manual size steps are ignored while automatic font sizing is checked.
			if (checkBoxFontSizeAuto.Checked) return;
			bIsUserMouseClick = true;
			setComboBoxFontSize(1, true); //by user
		}

		private void btnFontSizeDecrease_Click(object sender, EventArgs e)
		{
			if (checkBoxFontSizeAuto.Checked) return;
			bIsUserMouseClick = true;
			setComboBoxFontSize(-1, true); //by user
		}







		/// <summary>
		/// The state is set on every rectangle and the whole workspace is invalidated; no undo step
		/// or registry value is recorded.
		/// </summary>
		private void makeNumToFullHalf(CONVERT_HALF2FULL chfState)
		{
			foreach (ItiRect rect in this.m_itiListRect)
				rect.NumericConvertState = chfState;

			ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}



    }
}
