using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using BelneTo;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.Extension;
using Jalrelin.extension;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpTableLink : Form , InterfaceObjectProperty
	{
		bool bLoadingPage2 = true;
		bool bIsExpand = false;
		private List<string> listTableColLabel = new List<string>();
		ItiTableLink m_itiLink;
		string strTxtName;
		string strCellWidth;
		string strCellHeight;
		string strFontName;
		bool bLoading;
		bool bItemChecked = false;
		int nPreviousIdx = -1;
		float fIncrement = 0.0f;
		bool bIsUserMouseClick = false;

		private System.ComponentModel.IContainer components = null;
		private CheckBox checkBoxLinkTable;
		private CheckBox checkBoxNotPrint;
		private CheckBox checkBoxNoBackground;
		private NumericUpDownEx numericUpDownLetterDistance;
		private NumericUpDownEx numericUpDownLineSpace;
		private ComboBox comboBoxField;
		private ComboBox comboBoxAlignVer;
		private ComboBox comboBoxAlignHor;
		private CheckedListBox checkedListTableField;
		private NumericUpDownEx numericCharDistance;
		private NumericUpDownEx numericLineSpace;
		private Label labelEdgeColor;
		private NumericUpDownEx numericEdgeSize;
		private RadioButton radioButtonFontDirectVertical;
		private RadioButton radioButtonFontDirectNormal;
		private NumericUpDownEx numericDistanceALetter;
		private NumericUpDownEx numericLineSpaceACell;
		private NumericUpDown numericHeight;
		private NumericUpDown numericWidth;
		private ComboBox comboColumn;
		private CheckBox chk_print;
		private Label labelFontColor;
		private ComboBox comboBoxFontSize;
		private ComboBox comboBoxFontName;
		private ToolTipEx toolTip;
		private System.Windows.Forms.Timer tmTickValue;
		private NumericUpDownEx numericUpDownLimitMax;
		private NumericUpDownEx numericUpDownLimitMin;
		private NumericUpDownEx numericRowNumPerPage;
		private CheckBox chk_fix;
		private NumericUpDownEx numBottom;
		private NumericUpDownEx numRight;
		private NumericUpDownEx numTop;
		private NumericUpDownEx numLeft;
		private ComboBox cmbCurrency;
		private ComboBox comboNumPoint;
		private ComboBox comboRound;
		private RadioButton rdHaldecNum;
		private RadioButton rdFullNum;
		private RadioButton rdHanzaNum;
		private Panel panel1;
		private PanelEx panel2;
		private Panel tmpPanelMain;
		private Panel panel23;
		private TransButton rd_v_justify;
		private Panel panel22;
		private TransButton rd_v_bottom;
		private Panel panel19;
		private TransButton rd_h_justify;
		private Panel panel21;
		private TransButton rd_v_center;
		private Panel panel18;
		private TransButton rd_h_right;
		private Panel panel20;
		private TransButton rd_v_top;
		private Panel panel17;
		private TransButton rd_h_center;
		private Panel panel16;
		private TransButton rd_h_left;
		private Panel panel15;
		private Panel panel14;
		private LabelEx labelEx13;
		private Panel panel13;
		private TransButton button2;
		private Panel panel12;
		public TransButton checkBoxUnderline;
		private Panel panel11;
		public TransButton checkBoxFontStrike;
		private Panel panel10;
		public TransButton checkBoxFontItalic;
		private Panel panel9;
		public TransButton checkBoxFontBold;
		private Panel panel5;
		public TransButton checkBoxFontSizeAuto;
		public TransButton btnFontSizeIncrease;
		public TransButton btnFontSizeDecrease;
		private Panel panel33;
		private TransButton checkBoxFontSizeAutoLimit;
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
		private TransButton chkHalfFullNum;
		private Panel panel42;
		private TransButton chkZeroShow;
		private Panel panel41;
		private TransButton checkUseThousandSign;
		private Panel panel40;
		private TransButton checkUseCurrecySign;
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
		private Panel panel3;
		private LabelEx tabSet;
		private LabelEx tabVIew;
		private LabelEx labelEx18;
		private LabelEx labelEx16;
		private Panel panel4;
		private TransButton chk_generalize_fontsize;
		private LabelEx labelEx1;
		private Panel panel6;
		private TransButton chkTrim;
		private Panel panel8;
		private Panel panel7;
		private Panel panel44;
		private Panel panel25;
		private TransButton checkNoBackPrint;
		private Panel panel24;
		private TransButton checkEdge;
		private Panel panel26;
		private TransButton buttonSelectAll;
		private TransButton buttonBackward;
		private TransButton buttonForward;
		private TransButton buttonSelectReversal;
		private TransButton buttonDeSelectAll;
		private Panel panel27;
		private TransButton button1;
		private LabelEx tabStyle;
		private LabelEx labelEx2;

		public ItiPrpTableLink()
		{
			// InitForm must run after InitializeComponent, because it walks the panels that this
			// call creates.
			InitializeComponent();
			this.InitForm("tmpPanelMain");
			BelneToLib.ResetControlFont(this);
			BelneToLib.ResetControlPosition(this);

			comboBoxFontSize.Items.Clear();
			// Sizes are listed in the order m_nlistFontSize holds them, each as its integer text.
			foreach ( int i in ItiObjectView.m_nlistFontSize )
			{
				comboBoxFontSize.Items.Add(Convert.ToString(i));
			}

			ItiApp.WriteBJYLogFile("<< IPTL-1-2(S)");
			comboBoxFontName.Items.Clear();
			
			// Adds one item per character of the literal, each followed by "1234". A
			// four-character literal gives four items.
			for (int i = 0; i < "?$?€".Length; i++)
				cmbCurrency.Items.Add(Convert.ToString("?$?€"[i].ToString() + "1234"));
			
			ItiApp.WriteBJYLogFile(">> IPTL-1(E)");
		}
		
		private void refreshFontsizeComboText()
		{
			// Index 0 or no selection means all columns. The box shows the size only when every
			// column has exactly the same float value, and is left blank otherwise.
			if (comboColumn.SelectedIndex == -1 || comboColumn.SelectedIndex == 0)
			{
				bool b = true;
				float f = this.m_itiLink.m_listLinkRect[0].fontSize;
				// Compares only the first Count / m_nNumRows rects, which are taken as one row
				// with one rect per column. For example, 12 rects in 3 rows compares indices 0 to
				// 3. m_nNumRows must be nonzero and the list must not be empty.
				for (int i = 1; i < this.m_itiLink.m_listLinkRect.Count / this.m_itiLink.m_nNumRows; i++)
				{
					ItiRect r = this.m_itiLink.m_listLinkRect[i];
					if (f != r.fontSize) b = false;
				}
				if (b) comboBoxFontSize.Text = Convert.ToString(f);
				else comboBoxFontSize.Text = "";
			}
			else
				comboBoxFontSize.Text = Convert.ToString(this.m_itiLink.m_listLinkRect[comboColumn.SelectedIndex - 1].fontSize);
		}



		private TrackBar track_clarity
		{
			// This is null while form_view_fixsub is not open, so callers must check it before
			// use.
			get{if (ItiApp.MainFrame.form_view_fixsub != null)	return ItiApp.MainFrame.form_view_fixsub.track_clarity;	else return null;}
		}
		private NumericUpDownEx num_clarity
		{
			// This is null under the same condition as track_clarity.
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_clarity;  else return null;}
		}

		/// <summary>
		/// Each pair holds one page's hover-enabled controls and its wide caption labels. Pair 1 is
		/// tmpPanelMain, pair 2 is tmpPanelSet, and pair 3 is tmpPanelTable.
		/// </summary>
		List<Control> lstControl1 = new List<Control>();
		List<LabelEx> lstLabel1 = new List<LabelEx>();
		List<Control> lstControl2 = new List<Control>();
		List<LabelEx> lstLabel2 = new List<LabelEx>();
		List<Control> lstControl3 = new List<Control>();
		List<LabelEx> lstLabel3 = new List<LabelEx>();

		public void InitForm(string name="tmpPanelMain")
		{
			RetrieveControl(tmpPanelMain, lstControl1, lstLabel1);
			RetrieveControl(tmpPanelSet, lstControl2, lstLabel2);
			RetrieveControl(tmpPanelTable, lstControl3, lstLabel3);

			foreach (var ctrl in lstControl1) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove1);
			foreach (var ctrl in lstControl2) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove2);
			foreach (var ctrl in lstControl3) ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove3);

			this.tmpPanelMain.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
			this.tmpPanelSet.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
			this.tmpPanelTable.MouseMove += new MouseEventHandler(tmpPanelMain_MouseMove);
		}
		private void RetrieveControl(Control parent, List<Control> lstc, List<LabelEx> lstl)
		{
			foreach (Control ctrl in parent.Controls)
			{
				// A LabelEx wider than 350 pixels is treated as a page caption that gets
				// highlighted. Every other control, including a narrower LabelEx, goes into the
				// list that receives MouseMove.
				if (ctrl is LabelEx && ctrl.Width > 350) lstl.Add(ctrl as LabelEx);
				else lstc.Add(ctrl);
				// Recurses into every child, wide labels included, so controls nested in inner
				// panels are collected at any depth.
				RetrieveControl(ctrl, lstc, lstl);
			}
		}
		void tmpPanelMain_MouseMove(object sender, MouseEventArgs e)
		{
			// With the pointer on a page's own background rather than a child, every caption on
			// that page is reset. One handler serves all three pages, and the sender picks the
			// list.
			if ( sender == tmpPanelMain ) foreach (var ctrl in lstLabel1) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			if ( sender == tmpPanelSet ) foreach (var ctrl in lstLabel2) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			if ( sender == tmpPanelTable ) foreach (var ctrl in lstLabel3) (ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
		}
		void ctrl_MouseMove1(object sender, MouseEventArgs e)
		{
			if (tmpPanelMain == null) return;
			Control sc = sender as Control;
			// The sender can sit at any nesting depth, so its point goes through screen
			// coordinates to land in panel coordinates.
			Point pt = tmpPanelMain.PointToClient( sc.PointToScreen(e.Location) );
			foreach (var ctrl in lstLabel1)
			{
				// The label's bounds are converted the same way, so both sides of Contains use
				// panel coordinates. Only labels under the pointer are highlighted, and all others
				// are reset on every move.
				if ( tmpPanelMain.RectangleToClient(ctrl.RectangleToScreen(ctrl.ClientRectangle)).Contains(pt) )
					(ctrl as LabelEx).LabelEx_MouseHover(sender, e);
				else
					(ctrl as LabelEx).LabelEx_MouseLeave(sender, e);
			}
		}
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
		float fPrevFontSize = 1.0f;
	}
}
