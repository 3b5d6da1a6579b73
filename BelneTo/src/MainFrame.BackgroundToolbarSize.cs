/*
 * Collapses and restores the ribbon toolbar as the width of ToolBackground changes. Each ribbon
 * control has a fixed width threshold. Below it, the control is taken out of its group panel and
 * placed on a small grid in the overflow panel ribbonPanelBackHidden. At or above it, the control
 * is moved back to its group and to the location recorded for it in dic4toolbarposition. Each
 * group's label (label1 to label6) is widened to the right edge of the last control still in that
 * group, or hidden when the group is empty.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace BelneTo
{
internal partial class MainFrame : Form, IMessageFilter
{
		/// <summary>
		/// Runs a collapse pass (width below a threshold) and then a restore pass (width at or
		/// above it). The two conditions are disjoint, so each control is handled by exactly one
		/// pass per call. Thresholds run from the ribbonPanelBackView controls (1060, 1035, 995)
		/// down to the ribbonPanelBackFile ones (110, 150 and 70), so the view group empties first
		/// and the file group last.
		/// </summary>
		private void ToolBackground_SizeChanged(object sender, EventArgs e)
		{
			if (IsLoading)
			{
				return;
			}

			// The restore pass reads dic4toolbarposition for every control it moves home, so
			// nothing is done until positions are recorded. Every control moved back must have an
			// entry, or the indexer throws.
			if (dic4toolbarposition.Count == 0)
			{
				return;
			}

			int i = ToolBackground.Width;
			// A null sender forces a width of 1280, above every threshold. The collapse pass then
			// does nothing, every control returns to its stored place, and the overflow panel is
			// hidden.
			if (sender == null)
				i = 1280;
			// Lists every control whose threshold is above the current width, not only those
			// removed in this call. Removing a control that is not a child of the panel does
			// nothing, so the overflow layout is rebuilt from scratch on each call.
			var nl = new List<Control>(); //無くされたコントロールリスト
			// The checks are cumulative. A width of 900 passes the first four (1060, 1035, 995,
			// 940), removing the object-name, grid, ruler and rotate controls and hiding the view
			// and rotate panels with their labels. Partial steps set the group label's width to
			// the right edge of the control that is now last in the group.
			if (i < 1060)
			{
				label1.Width = ribbonGrid.Right;
				ribbonPanelBackView.Controls.Remove(ribbonObjectName);
				ribbonPanelBackView.Width = 1;
				nl.Add(ribbonObjectName);
			}
			if (i < 1035)
			{
				ribbonPanelBackView.Controls.Remove(ribbonGrid);
				nl.Add(ribbonGrid);
				label1.Width = ribbonRuler.Right;
				label1.Text = "";
				ribbonPanelBackView.Width = 1;
			}
			if (i < 995)
			{
				ribbonPanelBackView.Controls.Remove(ribbonRuler);
				nl.Add(ribbonRuler);
				label1.Visible = false;
				ribbonPanelBackView.Width = 1;
				ribbonPanelBackView.Visible = false;
			}
			if (i < 940)
			{
				ribbonPanelBackRotate.Controls.Remove(ribbonRotate);

				nl.Add(ribbonRotate);

				label3.Visible = false;
				ribbonPanelBackRotate.Width = 1;
				ribbonPanelBackRotate.Visible = false;
			}
			if (i < 890)
			{
				ribbonPanelBackZoom.Controls.Remove(ribbonZoomAll);

				nl.Add(ribbonZoomAll);
				label2.Width = ribbonZoomNormal.Right;
				ribbonPanelBackZoom.Width = 1;
			}
			if (i < 850)
			{
				ribbonPanelBackZoom.Controls.Remove(ribbonZoomNormal);

				nl.Add(ribbonZoomNormal);
				label2.Width = ribbonZoomIn.Right;
				ribbonPanelBackZoom.Width = 1;
			}
			// Between 650 and 810 the zoom buttons stay in their panel, but toolZoomTrack is
			// hidden and ribbonZoomIn moves to 10 pixels after ribbonZoomOut.
			if (i < 810)
			{
				toolZoomTrack.Visible = false;
				ribbonZoomIn.Left = ribbonZoomOut.Right + 10;
				label2.Width = ribbonZoomIn.Right;
				ribbonPanelBackZoom.Width = 1;
			}


			if (i < 650)
			{
				ribbonPanelBackZoom.Controls.Remove(ribbonZoomIn);
				ribbonPanelBackZoom.Controls.Remove(ribbonZoomOut);
				nl.Add(ribbonZoomIn);
				nl.Add(ribbonZoomOut);
				label2.Width = toolComboZoom.Right + 10;
				ribbonPanelBackZoom.Width = 1;
			}

			if (i < 580)
			{
				ribbonPanelBackZoom.Controls.Remove(toolComboZoom);
				nl.Add(toolComboZoom);
				label2.Visible = false;
				ribbonPanelBackZoom.Width = 1;
				ribbonPanelBackZoom.Visible = false;
			}

			if (i < 490)
			{
				ribbonPanelBackAlign.Controls.Remove(ribbonAlign);
				nl.Add(ribbonAlign);
				label4.Visible = false;
				ribbonPanelBackAlign.Width = 1;
				ribbonPanelBackAlign.Visible = false;
			}
			if (i < 435)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonRedo);
				nl.Add(ribbonRedo);
				label5.Width = ribbonUndo.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			if (i < 395)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonUndo);
				nl.Add(ribbonUndo);
				label5.Width = ribbonDelete.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			if (i < 355)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonDelete);
				nl.Add(ribbonDelete);
				label5.Width = ribbonPaste.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			if (i < 315)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonPaste);
				nl.Add(ribbonPaste);
				label5.Width = ribbonCut.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			if (i < 275)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonCut);
				nl.Add(ribbonCut);
				label5.Width = ribbonCopy.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			if (i < 235)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonCopy);
				nl.Add(ribbonCopy);
				label5.Width = ribbonSelect.Right + 10;
				ribbonPanelBackEdit.Width = 1;
			}
			// Below 195 every edit control has gone, so the edit label and panel are hidden as
			// well.
			if (i < 195)
			{
				ribbonPanelBackEdit.Controls.Remove(ribbonSelect);
				nl.Add(ribbonSelect);
				label5.Visible = false;
				ribbonPanelBackEdit.Width = 1;
				ribbonPanelBackEdit.Visible = false;
			}
			if (i < 150)
			{
				ribbonPanelBackFile.Controls.Remove(toolRibbonFileOpen);

				nl.Add(toolRibbonFileOpen);

				label6.Width = toolRibbonFileSave.Right;
				ribbonPanelBackFile.Width = 1;
			}
			if (i < 110)
			{
				ribbonPanelBackFile.Controls.Remove(toolRibbonFileSave);
				nl.Add(toolRibbonFileSave);
				label6.Visible = false;
				ribbonPanelBackFile.Width = 1;
			}
			// Below 70 nothing is left on the toolbar, so every group panel except the overflow
			// one is hidden.
			if (i < 70)
			{
				ribbonPanelBackFile.Controls.Remove(toolRibbonFileNew);
				nl.Add(toolRibbonFileNew);
				ribbonPanelBackFile.Visible = false;
			}


			if (nl.Count > 0)
			{
				//非表示ぱねるに置く
				int left = 10;
				// Placement starts at (10,10) and steps 40 pixels right per control, or 100 after
				// toolComboZoom. The three file buttons never wrap; later controls start a new row
				// 40 pixels lower once left passes 200. Example at width 500: toolComboZoom goes
				// to (10,10), ZoomOut to (110,10), ZoomIn to (150,10) and ZoomNormal to (190,10).
				// Left is now 230, so ZoomAll starts a new row at (10,50).
				int top = 10;
				if (nl.Count > 0)
					ribbonPanelBackHidden.Visible = true;

				// Groups are placed file, edit, align, zoom, rotate, view, the reverse of the
				// removal order, so the last controls hidden come first in the overflow grid.
				if (nl.IndexOf(toolRibbonFileNew) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(toolRibbonFileNew);
					toolRibbonFileNew.Left = left;
					toolRibbonFileNew.Top = top;
					left += 40;
				}
				if (nl.IndexOf(toolRibbonFileSave) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(toolRibbonFileSave);
					toolRibbonFileSave.Left = left;
					toolRibbonFileSave.Top = top;
					left += 40;
				}
				if (nl.IndexOf(toolRibbonFileOpen) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(toolRibbonFileOpen);
					toolRibbonFileOpen.Left = left;
					toolRibbonFileOpen.Top = top;
					left += 40;
				}
				if (nl.IndexOf(ribbonSelect) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonSelect);
					ribbonSelect.Left = left;
					ribbonSelect.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonCopy) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonCopy);
					ribbonCopy.Left = left;
					ribbonCopy.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonCut) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonCut);
					ribbonCut.Left = left;
					ribbonCut.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonPaste) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonPaste);
					ribbonPaste.Left = left;
					ribbonPaste.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonDelete) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonDelete);
					ribbonDelete.Left = left;
					ribbonDelete.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonUndo) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonUndo);
					ribbonUndo.Left = left;
					ribbonUndo.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonRedo) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonRedo);
					ribbonRedo.Left = left;
					ribbonRedo.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}


				if (nl.IndexOf(ribbonAlign) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonAlign);
					ribbonAlign.Left = left;
					ribbonAlign.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}


				// The zoom combo is wider than a button, so it takes a 100 pixel step.
				if (nl.IndexOf(toolComboZoom) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(toolComboZoom);
					toolComboZoom.Left = left;
					toolComboZoom.Top = top;
					left += 100;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if ((nl.IndexOf(ribbonZoomOut)) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonZoomOut);
					ribbonZoomOut.Left = left;
					ribbonZoomOut.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if ((nl.IndexOf(ribbonZoomIn)) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonZoomIn);
					ribbonZoomIn.Left = left;
					ribbonZoomIn.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}

				if ((nl.IndexOf(ribbonZoomNormal)) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonZoomNormal);
					ribbonZoomNormal.Left = left;
					ribbonZoomNormal.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				if (nl.IndexOf(ribbonZoomAll) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonZoomAll);
					ribbonZoomAll.Left = left;
					ribbonZoomAll.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}



				if (nl.IndexOf(ribbonRotate) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonRotate);
					ribbonRotate.Left = left;
					ribbonRotate.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}

				if (nl.IndexOf(ribbonRuler) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonRuler);
					ribbonRuler.Left = left;
					ribbonRuler.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}

				if (nl.IndexOf(ribbonGrid) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonGrid);
					ribbonGrid.Left = left;
					ribbonGrid.Top = top;
					left += 40;
					if (left > 200)
					{
						top += 40;
						left = 10;
					}
				}
				// Last possible slot, so left is not advanced.
				if (nl.IndexOf(ribbonObjectName) >= 0)
				{
					ribbonPanelBackHidden.Controls.Add(ribbonObjectName);
					ribbonObjectName.Left = left;
					ribbonObjectName.Top = top;
				}

				ribbonPanelBackHidden.Width = 1;
				ribbonPanelBackHidden.Height = 1;

			}
			// wtotal holds the right edge of the last control restored in a group, and after each
			// group its label is set to that edge plus 5. It is set back to 0 only before the
			// rotate group.
			int wtotal = 0;
			//定位置にもどす
			if (i >= 70)
			{
				// Adding the control to its home panel also takes it out of the overflow panel,
				// since a WinForms control has one parent. The IndexOf check skips controls
				// already at home, but wtotal still takes their right edge.
				if (ribbonPanelBackHidden.Controls.IndexOf(toolRibbonFileNew) >= 0)
				{
					ribbonPanelBackFile.Controls.Add(toolRibbonFileNew);
					toolRibbonFileNew.Location = dic4toolbarposition[toolRibbonFileNew];
				}
				wtotal = toolRibbonFileNew.Right;
				ribbonPanelBackFile.Visible = true;
			}
			if (i >= 110)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(toolRibbonFileSave) >= 0)
				{
					ribbonPanelBackFile.Controls.Add(toolRibbonFileSave);
					toolRibbonFileSave.Location = dic4toolbarposition[toolRibbonFileSave];
				}
				wtotal = toolRibbonFileSave.Right;
				label6.Visible = true;
			}
			if (i >= 150)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(toolRibbonFileOpen) >= 0)
				{
					ribbonPanelBackFile.Controls.Add(toolRibbonFileOpen);
					toolRibbonFileOpen.Location = dic4toolbarposition[toolRibbonFileOpen];
				}
				wtotal = toolRibbonFileOpen.Right;
			}


			// Example at width 120: the new and save buttons are home, wtotal equals
			// toolRibbonFileSave.Right, and label6 becomes that value plus 5.
			if (wtotal != 0)
			{
				label6.Width = wtotal + 5;
				ribbonPanelBackFile.Width = 1;
			}
			// The edit group follows the file pattern; its panel and label become visible again at
			// its first threshold, 195.
			if (i >= 195)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonSelect) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonSelect);
					ribbonSelect.Location = dic4toolbarposition[ribbonSelect];
				}
				wtotal = ribbonSelect.Right;
				label5.Visible = true;
				ribbonPanelBackEdit.Visible = true;
			}
			if (i >= 235)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonCopy) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonCopy);
					ribbonCopy.Location = dic4toolbarposition[ribbonCopy];
				}
				wtotal = ribbonCopy.Right;
			}
			if (i >= 275)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonCut) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonCut);
					ribbonCut.Location = dic4toolbarposition[ribbonCut];
				}
				wtotal = ribbonCut.Right;
			}
			if (i >= 315)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonPaste) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonPaste);
					ribbonPaste.Location = dic4toolbarposition[ribbonPaste];
				}
				wtotal = ribbonPaste.Right;
			}
			if (i >= 355)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonDelete) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonDelete);
					ribbonDelete.Location = dic4toolbarposition[ribbonDelete];
				}
				wtotal = ribbonDelete.Right;
			}
			if (i >= 395)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonUndo) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonUndo);
					ribbonUndo.Location = dic4toolbarposition[ribbonUndo];
				}
				wtotal = ribbonUndo.Right;
			}
			if (i >= 435)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonRedo) >= 0)
				{
					ribbonPanelBackEdit.Controls.Add(ribbonRedo);
					ribbonRedo.Location = dic4toolbarposition[ribbonRedo];
				}
				wtotal = ribbonRedo.Right;
			}


			// label5 ends 5 pixels past the rightmost edit control now at home, up to ribbonRedo
			// at 435 and above.
			if (wtotal != 0)
			{
				label5.Width = wtotal + 5;
				ribbonPanelBackEdit.Width = 1;
			}
			// The align group has one control, so only visibility changes and label4 keeps its
			// width.
			if (i >= 490)
			{
				ribbonPanelBackAlign.Visible = true;
				label4.Visible = true;
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonAlign) >= 0)
				{
					ribbonPanelBackAlign.Controls.Add(ribbonAlign);
					ribbonAlign.Location = dic4toolbarposition[ribbonAlign];
				}
			}
			// From 580 the zoom group is visible again with at least the combo, and wtotal starts
			// from its right edge.
			if (i >= 580)
			{
				ribbonPanelBackZoom.Visible = true;
				label2.Visible = true;
				if (ribbonPanelBackHidden.Controls.IndexOf(toolComboZoom) >= 0)
				{
					ribbonPanelBackZoom.Controls.Add(toolComboZoom);
					toolComboZoom.Location = dic4toolbarposition[toolComboZoom];
				}
				wtotal = toolComboZoom.Right;
			}
			if (i >= 650)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonZoomOut) >= 0)
				{
					ribbonPanelBackZoom.Controls.Add(ribbonZoomOut);
					ribbonZoomOut.Location = dic4toolbarposition[ribbonZoomOut];
				}
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonZoomIn) >= 0)
				{
					ribbonPanelBackZoom.Controls.Add(ribbonZoomIn);
					ribbonZoomIn.Location = dic4toolbarposition[ribbonZoomIn];
					// Between 650 and 810 toolZoomTrack stays hidden, so ZoomIn is placed 5 pixels
					// after ZoomOut instead of at its stored location.
					ribbonZoomIn.Left = ribbonZoomOut.Right + 5;
				}
				wtotal = ribbonZoomIn.Right;
			}
			// From 810 the track is shown again, and ZoomIn returns to its stored location on
			// every call, even when it was not in the overflow panel.
			if (i >= 810)
			{
				toolZoomTrack.Visible = true;
				ribbonZoomIn.Location = dic4toolbarposition[ribbonZoomIn];
				wtotal = ribbonZoomIn.Right;
			}
			if (i >= 850)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonZoomNormal) >= 0)
				{
					ribbonPanelBackZoom.Controls.Add(ribbonZoomNormal);
					ribbonZoomNormal.Location = dic4toolbarposition[ribbonZoomNormal];
				}
				wtotal = ribbonZoomNormal.Right;
			}
			if (i >= 890)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonZoomAll) >= 0)
				{
					ribbonPanelBackZoom.Controls.Add(ribbonZoomAll);
					ribbonZoomAll.Location = dic4toolbarposition[ribbonZoomAll];
				}
				wtotal = ribbonZoomAll.Right;
			}

			// label2 ends 5 pixels past the rightmost zoom control now home, such as ribbonZoomAll
			// at 890 and above.
			if (wtotal != 0)
			{
				label2.Width = wtotal + 5;
				ribbonPanelBackZoom.Width = 1;
			}

			// The rotate group sets no label width, and the view group below measures from 0.
			wtotal = 0;
			if (i >= 940)
			{
				ribbonPanelBackRotate.Visible = true;
				label3.Visible = true;
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonRotate) >= 0)
				{
					ribbonPanelBackRotate.Controls.Add(ribbonRotate);
					ribbonRotate.Location = dic4toolbarposition[ribbonRotate];
				}
				ribbonPanelBackRotate.Width = 1;

			}

			if (i >= 995)
			{
				label1.Visible = true;
				ribbonPanelBackView.Visible = true;
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonRuler) >= 0)
				{
					ribbonPanelBackView.Controls.Add(ribbonRuler);
					ribbonRuler.Location = dic4toolbarposition[ribbonRuler];
				}
				label1.Text = "";
				wtotal = ribbonRuler.Right;
			}
			// label1 shows its text only when the grid is back; between 995 and 1035 its text
			// stays empty.
			if (i >= 1035)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonGrid) >= 0)
				{
					ribbonPanelBackView.Controls.Add(ribbonGrid);
					ribbonGrid.Location = dic4toolbarposition[ribbonGrid];
				}
				label1.Text = "画面表示";
				wtotal = ribbonGrid.Right;
			}
			// Only at 1060 or more is every control at home, so only here is the overflow panel
			// hidden.
			if (i >= 1060)
			{
				if (ribbonPanelBackHidden.Controls.IndexOf(ribbonObjectName) >= 0)
				{
					ribbonPanelBackView.Controls.Add(ribbonObjectName);
					ribbonObjectName.Location = dic4toolbarposition[ribbonObjectName];
				}
				wtotal = ribbonObjectName.Right;
				ribbonPanelBackHidden.Visible = false;
			}

			// label1 ends 5 pixels past the rightmost view control now home: the ruler, grid or
			// object-name control.
			if (wtotal != 0)
			{
				label1.Width = wtotal + 5;
				ribbonPanelBackView.Width = 1;
			}

			// Makes ToolBackground redo its layout after the panel widths, label widths and
			// visibility changed above.
			ToolBackground.PerformLayout();
		}
	}
}
