/*
 * Handles key releases and timed drag scrolling for the main frame. On key release, releasing
 * Ctrl, Space or Shift ends a temporary mode and restores the creation mode saved in
 * enumPreCreateState and, for Space and Shift, the saved cursor. A change in modifier keys while
 * copied objects exist re-sends a mouse move to the view. The drag timer scrolls both bars by
 * deltaX and deltaY, then repaints the rulers and workspace at the new offset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;

using Itipro;

using BelneTo.Dialogs;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;

using Pabo.MozBar;

using QRCoder;

using FarPoint.Win;

namespace BelneTo
{
	internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{




		/// <summary>
		/// Each branch resets enumPreCreateState to select after restoring it, so a repeated
		/// release restores nothing further.
		/// </summary>
		public void MainFrame_KeyUp(object sender, KeyEventArgs e)
		{
			UpdateStatusBar();
			if (View.m_itiCreateOption == ItiEnumCreateOption.createText && textOneClickMode && !bIsTablePanelFocused && !bIsPropertyPanelFocused)
			{
				toolStripObjectNewText.Images.SelectedImage = ((Image)Resources.TextOneObj_Down);
			}
			// 17 is Keys.ControlKey; the restore is skipped while an object is being created, so
			// the mode is not swapped mid-creation.
			if (e.KeyValue == 17 && enumPreCreateState != ItiEnumCreateOption.select && !View.m_bIsObjectCreating)
			{
				View.m_itiCreateOption = enumPreCreateState;
				enumPreCreateState = ItiEnumCreateOption.select;
				ItiApp.MainFrame.Workspace.Cursor = System.Windows.Forms.Cursors.Cross;
				UpdateToolStrip();
			}
			if (e.KeyValue == 32 && bIsHoldView)
			{
				bIsHoldView = false;
				View.m_itiCreateOption = enumPreCreateState;
				// A saved linker mode whose toolbar button is now disabled falls back to select.
				if (View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker && !((Control)ItiApp.MainFrame.toolStripObjectNewTableLinker).Enabled)
				{
					View.m_itiCreateOption = ItiEnumCreateOption.select;
				}
				if (View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable && !((Control)ItiApp.MainFrame.toolStripObjectNewLabelTableLnk).Enabled)
				{
					View.m_itiCreateOption = ItiEnumCreateOption.select;
				}
				enumPreCreateState = ItiEnumCreateOption.select;
				((Control)Workspace).Cursor = cursorPre != null ? cursorPre : System.Windows.Forms.Cursors.Default;
				cursorPre = null;
			}
			// 16 is the value of Keys.ShiftKey and ends the rotate hold.
			if (e.KeyValue == 16 && bHoldRotater)
			{
				bHoldRotater = false;
				View.m_itiCreateOption = enumPreCreateState;
				enumPreCreateState = ItiEnumCreateOption.select;
				((Control)Workspace).Cursor = cursorPre != null ? cursorPre : System.Windows.Forms.Cursors.Default;
				cursorPre = null;
			}
			e.Handled = false;
			// If Ctrl or Shift changed state, On_MouseMoving is called again at the current cursor
			// position, so the view reacts to the new modifiers without the mouse moving.
			if (View != null && View.m_listCopiedObj.Count > 0)
			{
				bool flag = (ModifierKeys & Keys.Control) == Keys.Control;
				bool flag2 = (ModifierKeys & Keys.Shift) == Keys.Shift;
				if (bCtrlPressed != flag || bShiftPressed != flag2)
				{
					System.Drawing.Point point = default(System.Drawing.Point);
					GetCursorPos(ref point);
					point = ((Control)Workspace).PointToClient(point);
					View.On_MouseMoving(Workspace, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0), bClicked);
				}
				bCtrlPressed = flag;
				bShiftPressed = flag2;
			}
		}


		internal void set_document(ItiDocument itiDocument)
		{
			Document = itiDocument;
		}



		/// <summary>
		/// Each scroll value is clamped to Minimum through Maximum minus LargeChange; for example,
		/// Value 90, deltaX 20, Maximum 120 and LargeChange 20 give 110, which is clamped to 100.
		/// </summary>
		private void timerDrag_Tick(object sender, EventArgs e)
		{
			int value = 0;
			if (HScrollObject.Enabled)
			{
				value = HScrollObject.Value + deltaX;
				if (value < HScrollObject.Minimum)
				{
					HScrollObject.Value = HScrollObject.Minimum;
				}
				else if (value > HScrollObject.Maximum - HScrollObject.LargeChange)
				{
					HScrollObject.Value = HScrollObject.Maximum - HScrollObject.LargeChange;
				}
				else
				{
					HScrollObject.Value = value;
				}
			}
			value = 0;
			if (VScrollObject.Enabled)
			{
				value = VScrollObject.Value + deltaY;
				if (value < VScrollObject.Minimum)
				{
					VScrollObject.Value = VScrollObject.Minimum;
				}
				else if (value > VScrollObject.Maximum - VScrollObject.LargeChange)
				{
					VScrollObject.Value = VScrollObject.Maximum - VScrollObject.LargeChange;
				}
				else
				{
					VScrollObject.Value = value;
				}
			}
			VerticalRuler.Invalidate();
			HorizontalRuler.Invalidate();
			((Control)LayoutPane).Update();
			UpdateItiRectRegion();
			if (HScrollObject.Enabled)
			{
				// The workspace origin is the negated scroll value, so a value of 100 puts it at X
				// = -100.
				ptWorkspaceLocation.X = -HScrollObject.Value;
			}
			if (VScrollObject.Enabled)
			{
				ptWorkspaceLocation.Y = -VScrollObject.Value;
			}
			Workspace.Invalidate();
		}
	}
}
