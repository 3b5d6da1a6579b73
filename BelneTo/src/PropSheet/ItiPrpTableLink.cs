/*
 * Highlights the wide label under the mouse in three panels of a table-link property form.
 * InitForm walks each panel's child tree once and sorts the controls into a list of wide LabelEx
 * rows and a list of other controls. It then hooks MouseMove on every listed control and on the
 * panels. A move over a child calls hover on the wide label that contains the pointer and leave on
 * the rest. A move over bare panel background calls leave on all of that panel's wide labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using BelneTo;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.Extension;
using Itipro.extension;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpTableLink : Form , InterfaceObjectProperty
	{
		string strFontName;
		bool bLoading;
		bool bIsUserMouseClick = false;

		private RadioButton rdHanzaNum;
		private Panel tmpPanelMain;
		private Panel panel23;
		private Panel panel17;
		private LabelEx labelEx13;
		private TransButton button2;
		private Panel panel33;
		private Label label9;
		private LabelEx labelEx19;
		private LabelEx labelEx20;
		private LabelEx labelEx21;
		private LabelEx labelEx22;
		private LabelEx labelEx24;
		private LabelEx labelEx25;
		private LabelEx labelEx26;
		private Panel tmpPanelSet;
		private Panel panel43;
		private Panel panel42;
		private Panel panel41;
		private Panel panel40;
		private LabelEx labelEx29;
		private LabelEx labelEx30;
		private LabelEx labelEx31;
		private LabelEx labelEx32;
		private LabelEx labelEx33;
		private Panel tmpPanelTable;
		private LabelEx labelEx35;
		private LabelEx labelEx36;
		private LabelEx labelEx37;
		private LabelEx labelEx38;
		private LabelEx labelEx39;
		private Label label34;
		private Label label35;
		private LabelEx tabSet;
		private LabelEx tabVIew;
		private LabelEx labelEx18;
		private LabelEx labelEx16;
		private LabelEx labelEx1;
		private Panel panel44;
		private Panel panel25;
		private Panel panel24;
		private Panel panel26;
		private Panel panel27;
		private LabelEx tabStyle;
		private LabelEx labelEx2;

		



		/// <summary>
		/// Both clarity properties read their controls from the main frame's fixed sub view, and
		/// return null while that view is not set.
		/// </summary>
		private TrackBar track_clarity
		{
			get{if (ItiApp.MainFrame.form_view_fixsub != null)	return ItiApp.MainFrame.form_view_fixsub.track_clarity;	else return null;}
		}
		private NumericUpDownEx num_clarity
		{
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_clarity;  else return null;}
		}

		/// <summary>
		/// Suffix 1 is for tmpPanelMain, 2 for tmpPanelSet and 3 for tmpPanelTable. The Control
		/// lists hold the controls that get the move handlers, and the LabelEx lists hold the
		/// labels those handlers highlight.
		/// </summary>
		List<Control> lstControl1 = new List<Control>();
		List<LabelEx> lstLabel1 = new List<LabelEx>();
		List<Control> lstControl2 = new List<Control>();
		List<LabelEx> lstLabel2 = new List<LabelEx>();
		List<Control> lstControl3 = new List<Control>();
		List<LabelEx> lstLabel3 = new List<LabelEx>();

		/// <summary>
		/// Each call appends to the lists again and adds the handlers again, so call it once, after
		/// the three panels exist.
		/// </summary>
		public void InitForm(string name="tmpPanelMain")
		{
			RetrieveControl(tmpPanelMain, lstControl1, lstLabel1);
			RetrieveControl(tmpPanelSet, lstControl2, lstLabel2);
			RetrieveControl(tmpPanelTable, lstControl3, lstLabel3);

			foreach (var ctrl in lstControl1) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove1);
			foreach (var ctrl in lstControl2) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove2);
			foreach (var ctrl in lstControl3) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove3);

			// The panels are not in their own lists because RetrieveControl only collects
			// children, so they get the separate clearing handler.
			this.tmpPanelMain.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
			this.tmpPanelSet.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
			this.tmpPanelTable.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
		}
		/// <summary>
		/// Recurses depth-first through the whole tree, including into wide labels. A LabelEx 400
		/// wide goes to the label list, while one exactly 350 wide goes to the control list because
		/// the test is strict.
		/// </summary>
		private void RetrieveControl(Control parent, List<Control> lstc, List<LabelEx> lstl)
		{
			foreach (Control ctrl in parent.Controls)
			{
				if (ctrl is LabelEx && ctrl.Width > 350) lstl.Add(ctrl as LabelEx);
				else lstc.Add(ctrl);
				RetrieveControl(ctrl, lstc, lstl);
			}
		}
		/// <summary>
		/// One handler serves all three panels, and sender picks which label list gets reset.
		/// </summary>
		void tmpPanelMain_MouseMove(object sender, MouseEventArgs e)
		{
			if ( sender == tmpPanelMain ) foreach (var ctrl in lstLabel1) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			if ( sender == tmpPanelSet ) foreach (var ctrl in lstLabel2) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			if ( sender == tmpPanelTable ) foreach (var ctrl in lstLabel3) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
		}
		/// <summary>
		/// Maps the pointer from the sender's coordinates through screen coordinates into panel
		/// coordinates, and maps each label's bounds the same way. For example, a pointer at (5,5)
		/// on a borderless child placed at (100,40) gives (105,45), which a label spanning x 0–399,
		/// y 30–59 contains, so it gets hover.
		/// </summary>
		void ctrl_MouseMove1(object sender, MouseEventArgs e)
		{
			if (tmpPanelMain == null) return;
			Control sc = sender as Control;
			Point pt = tmpPanelMain.PointToClient( sc.PointToScreen(e.Location) );
			foreach (var ctrl in lstLabel1)
			{
				if ( tmpPanelMain.RectangleToClient(ctrl.RectangleToScreen(ctrl.ClientRectangle)).Contains(pt) )
					(ctrl as LabelEx).LabelEx_MouseHover(sender, e);
				else
					(ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			}
		}
		/// <summary>
		/// Same as ctrl_MouseMove1, applied to tmpPanelSet and its wide labels.
		/// </summary>
		void ctrl_MouseMove2(object sender, MouseEventArgs e)
		{
			if (tmpPanelSet == null) return;
			Control sc = sender as Control;
			Point pt = tmpPanelSet.PointToClient(sc.PointToScreen(e.Location));
			foreach (var ctrl in lstLabel2)
			{
				if (tmpPanelSet.RectangleToClient(ctrl.RectangleToScreen(ctrl.ClientRectangle)).Contains(pt))
					(ctrl as LabelEx).LabelEx_MouseHover(sender, e);
				else
					(ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			}
		}
		/// <summary>
		/// Same as ctrl_MouseMove1, applied to tmpPanelTable and its wide labels.
		/// </summary>
		void ctrl_MouseMove3(object sender, MouseEventArgs e)
		{
			if (tmpPanelTable == null) return;
			Control sc = sender as Control;
			Point pt = tmpPanelTable.PointToClient(sc.PointToScreen(e.Location));
			foreach (var ctrl in lstLabel3)
			{
				if (tmpPanelTable.RectangleToClient(ctrl.RectangleToScreen(ctrl.ClientRectangle)).Contains(pt))
					(ctrl as LabelEx).LabelEx_MouseHover(sender, e);
				else
					(ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			}
		}
	}
}
