using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Text;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using BelneTo.Extension;
using BelneTo.Hikitsugi;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.DataAccess;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpRect : Form, InterfaceObjectProperty
	{
		private void numTop_ValueChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			RectangleF rect;
			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiEditBox edit = ItiApp.MainFrame.TextEditor;
				rect = edit.GetMargin();
				// The margin rectangle holds top padding in Y and bottom padding in Height; the
				// box value is changed to document units first.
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
			// The typed value is remembered as the default for new boxes.
			ItiRegistry.AutoValue.PaddingTop = Convert.ToSingle(numTop.Value);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void numBottom_ValueChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			RectangleF rect;
			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiEditBox edit = ItiApp.MainFrame.TextEditor;
				rect = edit.GetMargin();
				// Bottom padding is held in Height of the margin rectangle.
				rect.Height = convertVResolution(Convert.ToSingle(numBottom.Value), false);
				edit.SetMargin(rect);
			}
			else
			{
				Region region = new Region();
				foreach(ItiRect rt in m_itiListRect)
				{
					rect = rt.GetMargin();
					rect.Height = convertVResolution(Convert.ToSingle(numBottom.Value), false);
					rt.SetMargin(rect);
					region.Union(rt.ClipRegion());
				}
                ItiApp.MainFrame.Workspace.Invalidate(region);
			}
			ItiRegistry.AutoValue.PaddingBottom = Convert.ToSingle(numBottom.Value);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void numRight_LostFocus(object sender, EventArgs e)
		{
			// A numeric box left blank shows its current Value again, so it never keeps empty
			// text.
			if (((Control)sender).Text == "")
			{
				if (sender is System.Windows.Forms.NumericUpDown)
					((Control)sender).Text = Convert.ToString((sender as System.Windows.Forms.NumericUpDown).Value);
				else if (sender is NumericUpDownEx)
					((Control)sender).Text = Convert.ToString((sender as NumericUpDownEx).Value);
			}
		}

		public void num_curl_ValueChanged(object sender, EventArgs e)
		{
			if (IsLoading) return;

			// The angle is kept in [0, 360): 370 becomes 10 and -30 becomes 330. Each write
			// re-enters this handler, which then finds the value already in range.
			if (num_curl.Value >= 360)
			{
				num_curl.Value = num_curl.Value - 360;
			}

			if (num_curl.Value < 0)
			{
				num_curl.Value = 360 + num_curl.Value;
			}

			ItiRect rt = null;
			foreach (ItiDrawObject rt2 in m_itiListRect)
			{
				rt = (ItiRect)rt2;
				rt.Curl = Convert.ToSingle(num_curl.Value);
			}

			ItiApp.MainFrame.Workspace.Invalidate();

			// The flag tells RefreshProperty that the angle came from this box; focus is then
			// returned to it because the refresh can move it.
			ItiApp.MainFrame.m_bItiRectIsRotatingByAngleNumeric = true;
			ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.UpdateSaveBtn(true);
            num_curl.Focus();
		}

		private void radioButtonFontDirectVertical_Click(object sender, EventArgs e)
		{
			if (IsLoading) return;

			// Clicking a radio button that is already checked raises no CheckedChanged, so both
			// buttons are set here and the handler acts on Click.
			radioButtonFontDirectVertical.Checked = true;
			if (radioButtonFontDirectNormal.Checked == radioButtonFontDirectVertical.Checked)
				radioButtonFontDirectNormal.Checked = !radioButtonFontDirectVertical.Checked;

			// While the inline editor is open, only the editor changes; no undo, default or
			// modified flag is recorded.
			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiApp.MainFrame.TextEditor.Vertical = radioButtonFontDirectVertical.Checked;
				return;
			}

			if (ItiApp.IsPreviewObjectPanel == false)
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			Region region = new Region();
			foreach (ItiRect rt in m_itiListRect)
			{
				rt.Vertical = radioButtonFontDirectVertical.Checked;
				region.Union(rt.ClipRegion());
			}

			ItiApp.MainFrame.Workspace.Invalidate(region);
			ItiRegistry.AutoValue.StringVertical = radioButtonFontDirectVertical.Checked;
            ItiApp.MainFrame._iti6document.IsModified = true;
            // The alignment buttons are reloaded because in vertical text they stand for other
            // sides.
            this.RestoreProperties(); //縦書にすれば左寄せと表示されるため
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void radioButtonFontDirectNormal_Click(object sender, EventArgs e)
		{
			if (IsLoading) return;

			radioButtonFontDirectNormal.Checked = true;
			if (radioButtonFontDirectVertical.Checked == radioButtonFontDirectNormal.Checked)
				radioButtonFontDirectVertical.Checked = !radioButtonFontDirectNormal.Checked;

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiApp.MainFrame.TextEditor.Vertical = !radioButtonFontDirectNormal.Checked;
				return;
			}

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
            this.RestoreProperties(); //横書にすれば上寄せと表示されるため
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void rd_num_full_CheckedChanged(object sender, EventArgs e)
		{
			if (IsLoading) return;
			// When the half-width button is disabled, digit width does not apply, so a state
			// change made by the form itself is ignored.
			if (rd_num_half.Enabled == false) return;
			makeNumToFullHalf((rd_num_full.Checked ? CONVERT_HALF2FULL.full : CONVERT_HALF2FULL.half));
		}

		private void rd_h_left_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			// The open inline editor is closed first, so the new alignment goes to the whole box
			// and not to a selection.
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
			// A sender with an unknown name changes nothing.
			if (alignTextHorizon == ItiTextAlignment.none)
				return;

			// Justified text or a fixed character count sets the letter spacing itself, so that
			// box is disabled for either.
			if (alignTextHorizon == ItiTextAlignment.justify || checkBoxFixCharNum.Checked)
				numericUpDownLetterDistance.Enabled = false;
			else
				numericUpDownLetterDistance.Enabled = true;

			SetAlignHorizonal(alignTextHorizon);

			// Undo is recorded before the boxes change, so undo restores the earlier alignment;
			// preview panels record none.
			if (ItiApp.IsPreviewObjectPanel == false)
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			Region region = new Region();
			foreach (ItiRect rt in m_itiListRect)
			{
				rt.AlignTextHorizon = alignTextHorizon;
				region.Union(rt.ClipRegion());
			}

            ItiApp.MainFrame.Workspace.Invalidate(region);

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
			// The vertical buttons reuse the horizontal enum values: top is stored as left and
			// bottom as right.
			case "rd_v_top": alignTextVertical = ItiTextAlignment.left; break;
			case "rd_v_center": alignTextVertical = ItiTextAlignment.centre; break;
			case "rd_v_bottom": alignTextVertical = ItiTextAlignment.right; break;
			case "rd_v_justify": alignTextVertical = ItiTextAlignment.justify; break;
			default: alignTextVertical = ItiTextAlignment.none; break;
			}
			if (alignTextVertical == ItiTextAlignment.none)
				return;

			// Justified text or a fixed character count sets the line spacing itself, so the
			// spacing box is disabled for either.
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

		private void comboBoxUseDateFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

			if (comboBoxUseDateFormat.SelectedIndex >= 0)
			{
				checkBoxUseDateFormat.CheckState = CheckState.Checked;
				Region region = new Region();
				foreach (ItiRect rt in m_itiListRect)
				{
					rt.DateTimeFormat = ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
					region.Union(rt.ClipRegion());
				}

				ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
			}
		}

		private void comboBoxField_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// SelectionChangeCommitted is raised only for a user choice; the flag lets
			// SelectedIndexChanged ignore changes made when items are loaded.
			bIsUserMouseClick = true;
		}

		private void comboBoxField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (IsLoading) return;
			if(bIsUserMouseClick == false) return;
            bIsUserMouseClick = false;

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

			Region region = new Region();
			foreach(ItiRect rt in m_itiListRect)
			{
				// A negative active row, meaning no row is selected, is stored as row 0.
				rt.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
				if(rt.TableRowIndex < 0)
					rt.TableRowIndex = 0;
	            // Field indices start at 1 because column 0 of the sheet is skipped when the list
	            // is built: list entry 0 is sheet column 1.
	            rt.TableFieldIndex = comboBoxField.SelectedIndex + 1;
	            region.Union(rt.ClipRegion());
			}

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            ItiApp.MainFrame.Workspace.Invalidate(region);
            ItiApp.MainFrame.RefreshObjectRectList();
		}

		private void comboBoxFontName_GotFocus(object sender, EventArgs e)
		{
			strFontName = comboBoxFontName.Text;
		}

		private void comboBoxFontName_LostFocus(object sender, EventArgs e)
		{
			// Typed text that is not an installed font name is reverted to the name held when
			// focus arrived.
			if (comboBoxFontName.Items.Contains(comboBoxFontName.Text) == false)
				comboBoxFontName.Text = strFontName;
		}

		private void comboBoxFontName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reached from a committed selection or from Return in KeyDown, both of which set the
			// flag first; other index changes are ignored.
			if(bIsUserMouseClick == false) return;
            bIsUserMouseClick = false;

			try
			{
				// An empty selection, blank text or an unknown name change nothing; an unknown
				// name is reported to the user.
				if (m_itiListRect.Count == 0) return;
				if (comboBoxFontName.Text == "") return;
				if (comboBoxFontName.Items.Contains(comboBoxFontName.Text) == false)
				{
					MessageBox.Show(Properties.Resources.InvalidFontName, Application.ProductName);
					return;
				}

				strFontName = comboBoxFontName.Text;

				if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				{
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
				// The default font is remembered in both editing and box modes.
				ItiRegistry.AutoValue.FontName = strFontName;
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		private void comboBoxFontName_KeyDown(object sender, KeyEventArgs e)
		{
			this.bIsUserMouseClick = true;
			// Return applies a typed font name that raised no selection event.
			if (e.KeyCode == Keys.Return)
				this.comboBoxFontName_SelectedIndexChanged(sender, e);
		}

		private void comboBoxFontName_SelectionChangeCommitted(object sender, EventArgs e)
		{
			bIsUserMouseClick = true;
		}

		private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
		{
			this.bIsUserMouseClick = true;
			if (e.KeyCode == Keys.Return)
				setComboBoxFontSize(0, true); //by user
		}
		
		private void comboBoxFontSize_GotFocus(object sender, EventArgs e)
		{
            // The size of the first selected box is kept on focus; an empty selection list throws
            // here.
            fPrevFontSize = m_itiListRect[0].fontSize;
		}

		private void comboBoxFontSize_LostFocus(object sender, EventArgs e)
		{
			setComboBoxFontSize(0, true); //by user
		}

		private void comboBoxFontSize_SelectionChangeCommitted(object sender, EventArgs e)
		{
			bIsUserMouseClick = true;
		}

		private void comboBoxFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (IsLoading)
            {
                return;
            }
			// Reaching this line, IsLoading is already false.
			IsLoading = false;
			if(bIsUserMouseClick == false) return;
			bIsUserMouseClick = false;
			setComboBoxFontSize(0, true);
		}

		public void labelFontColor_Click(object sender, EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = labelFontColor.BackColor;
			cd.CustomColors = ItiApp.MainFrame.userCustomColors;
			if (cd.ShowDialog(ItiApp.MainFrame) == System.Windows.Forms.DialogResult.OK)
			{
				if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
				{
					ItiApp.MainFrame.TextEditor.SetSelectionFontColor(cd.Color);
					// The box's stored text runs are refreshed from the editor's first run, so the
					// new colour survives when the editor closes.
					if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
					{
					    ItiEditBox editor = ItiApp.MainFrame.TextEditor;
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
			// Custom colours are kept even when the dialog is cancelled.
			ItiApp.MainFrame.userCustomColors = cd.CustomColors;
		}

		private void track_clarity_Scroll(object sender, EventArgs e)
		{
			if (IsLoading) return;
			// The trackbar drives the numeric box and then applies the change through that box's
			// handler.
			num_clarity.Value = track_clarity.Value;
			numericUpDownTransparent_ValueChanged(sender, e);
		}

		private void tmTickValue_Tick(object sender, System.EventArgs e)
		{
			// Auto font size turns off the repeat timer, since manual steps do not apply.
			if (checkBoxFontSizeAuto.Checked)
			{
				tmTickValue.Enabled = false;
				return;
			}

			setComboBoxFontSize(fIncrement, false);
			bIsUserMouseClick = true;
			// Each tick makes the step 0.5 larger while keeping its sign: +0.5, +1.0, +1.5. A zero
			// step would divide by zero, giving NaN.
			fIncrement += (Math.Abs(fIncrement) / fIncrement) * (float)0.5;
		}

		public void txt_name_TextChanged(object sender, System.EventArgs e)
		{
		}

		public void txt_name_GotFocus(object sender, System.EventArgs e)
		{
			strTxtName = ItiApp.MainFrame.form_property.txt_name.Text;
		}

		public void txt_name_LostFocus(object sender, System.EventArgs e)
		{
			if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null)
				return;

			// Only the first selected object is checked for a usable name; a refused name restores
			// the text held on focus.
			bool bIsValid = ItiApp.MainFrame.Document.IsNameChangable(m_itiListRect[0], ItiApp.MainFrame.form_property.txt_name.Text);
			if (bIsValid == false)
			{
				ItiApp.MainFrame.form_property.txt_name.Text = strTxtName;
			}
		}

		public void txt_name_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Moving focus to the tab control commits the name through LostFocus.
				tabRectPrp.Focus();
				e.Handled = false;
			}
		}

		private void tabPage_1_Enter(object sender, EventArgs e)
		{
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

		private void btnFontSizeIncrease_MouseDown(object sender, MouseEventArgs e)
		{
			if ((Button)sender == btnFontSizeDecrease) fIncrement = (float)-0.5;
			else fIncrement = (float)0.5;
			tmTickValue.Enabled = true;
		}

		private void btnFontSizeIncrease_MouseUp(object sender, MouseEventArgs e)
		{
			fIncrement = (float)0.0;
			tmTickValue.Enabled = false;
		}

		private ItiTextAlignment GetAlignHorizonal()
		{
			if (rd_v_bottom.Checked == true) return ItiTextAlignment.right;
			if (rd_v_top.Checked == true) return ItiTextAlignment.left;
			if (rd_v_center.Checked == true) return ItiTextAlignment.centre;
			if (rd_v_justify.Checked == true) return ItiTextAlignment.justify;
			return ItiTextAlignment.none;
		}

		private ItiTextAlignment GetAlignVertical()
		{
			if (rd_h_right.Checked == true) return ItiTextAlignment.right;
			if (rd_h_left.Checked == true) return ItiTextAlignment.left;
			if (rd_h_center.Checked == true) return ItiTextAlignment.centre;
			if (rd_h_justify.Checked == true) return ItiTextAlignment.justify;
			return ItiTextAlignment.none;
		}

		private List<ItiRect> GetSelectedObjects()
		{
			BelneTo.MainFrame main = ItiApp.MainFrame;
			if (main == null) return null;

			List<ItiRect> itiListRect = new List<ItiRect>();
			foreach (ItiDrawObject rect in main.View.SelctedObjectAll)
			{
				if (rect is ItiRect)
					itiListRect.Add(rect as ItiRect);
			}

			// With no text boxes selected, null is returned, not an empty list.
			if (itiListRect.Count < 1) return null;
			return itiListRect;
		}

		private void LoadFontInfo()
		{
			ItiEditBox edit = ItiApp.MainFrame.TextEditor;
			IsLoading = true;
			if (edit.Visible && edit.State == EDITOR_STATE.EDITING)
			{
				try
				{
					// Entries 3 to 6 give bold, italic, underline and strike: below 0 means mixed
					// across the selection, 0 off and above 0 on.
					int[] iRetVal = edit.IsSameFontFormat();
		
					if (iRetVal[3] < 0)
						checkBoxFontBold.CheckState = CheckState.Indeterminate;
					else
						checkBoxFontBold.CheckState = (iRetVal[3] > 0 ? CheckState.Checked : CheckState.Unchecked);
				
					if (iRetVal[4] < 0)
						checkBoxFontItalic.CheckState = CheckState.Indeterminate;
					else
						checkBoxFontItalic.CheckState = (iRetVal[4] > 0 ? CheckState.Checked : CheckState.Unchecked);
				
					if (iRetVal[5] < 0)
						checkBoxFontUnderline.CheckState = CheckState.Indeterminate;
					else
						checkBoxFontUnderline.CheckState = (iRetVal[5] > 0 ? CheckState.Checked : CheckState.Unchecked);
				
					if (iRetVal[6] < 0)
						checkBoxFontStrike.CheckState = CheckState.Indeterminate;
					else
						checkBoxFontStrike.CheckState = (iRetVal[6] > 0 ? CheckState.Checked : CheckState.Unchecked);

					comboBoxFontName.Text = edit.GetSelectionFontName();
					float fFontSize = edit.GetSelectionFontSize();
					// A size of 0 or less means mixed sizes and leaves the box blank.
					if (fFontSize > 0)
					    comboBoxFontSize.Text = Convert.ToString(fFontSize);
                    else
                        comboBoxFontSize.Text = "";

					labelFontColor.BackColor = edit.GetSelectionFontColor();
				}
				catch (Exception ex)
				{
					ItiApp.WriteBJYLogFile(ex.ToString());
				}
			}
		}

		private void makeNumToFullHalf(CONVERT_HALF2FULL chfState)
		{
			foreach (ItiRect rect in this.m_itiListRect)
				rect.NumericConvertState = chfState;

			ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
		}

		private void LoadTableData()
		{
			comboBoxField.Items.Clear();
			FpSpread tblSpread = ItiApp.MainFrame.GetSpread();

			// Linking needs exactly one sheet; otherwise the link box is cleared and disabled.
			if (tblSpread == null || tblSpread.Sheets.Count != 1)
			{
				this.checkBoxLinkTable.Enabled = false;
				if (this.checkBoxLinkTable.Enabled == false)
				{//スプレッドが表示されていない(被害図)場合、リンクチェックボックスはアンチェック
					bool bOldVal = IsLoading;
					// IsLoading is raised only if the box was already unchecked, so unchecking a
					// checked box still runs its handler; the earlier value is then restored.
					IsLoading = (checkBoxLinkTable.CheckState == CheckState.Unchecked);
					checkBoxLinkTable.CheckState = CheckState.Unchecked;
					IsLoading = bOldVal;
				}
				comboBoxField.Enabled = false;
				return;
			}

			string strTitleName;
			this.checkBoxLinkTable.Enabled = true;
			strTitleName = "";
			// Column 0 is skipped. A column without a label takes the text of its first header
			// row.
			for (int count = 1; count < tblSpread.Sheets[0].ColumnCount; count++)
			{
				strTitleName = tblSpread.Sheets[0].Columns.Get(count).Label;
				if (strTitleName.Length < 1)
				    strTitleName = (string)tblSpread.Sheets[0].ColumnHeader.Cells.Get(0, count).Value;
				int nSameCnt = 0;
				// The suffix counts earlier columns whose label equals this title, so repeated
				// names read "Name", "Name(1)", "Name(2)".
				for (int cnt2 = 0; cnt2 < comboBoxField.Items.Count; cnt2++)
				{
					if (tblSpread.Sheets[0].Columns.Get(cnt2 + 1).Label == strTitleName) nSameCnt++;
				}
				if (nSameCnt > 0) strTitleName += "(" + nSameCnt + ")";
				comboBoxField.Items.Add(strTitleName);
			}
		}

		private void SetAlignVertical(ItiTextAlignment itiTextAlignment)
		{
			IsLoading = true;
			rd_v_bottom.Checked = (itiTextAlignment == ItiTextAlignment.right);
			rd_v_top.Checked = (itiTextAlignment == ItiTextAlignment.left);
			rd_v_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
			rd_v_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
			IsLoading = false;
		}

		private void SetAlignHorizonal(ItiTextAlignment itiTextAlignment)
		{
			IsLoading = true;
			rd_h_right.Checked = (itiTextAlignment == ItiTextAlignment.right);
			rd_h_left.Checked = (itiTextAlignment == ItiTextAlignment.left);
			rd_h_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
			rd_h_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
			IsLoading = false;
		}
    }
}
