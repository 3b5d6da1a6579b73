/*
 * Builds and manages the per-tab workspace of the main window. LoadTabObjects creates a tab's
 * spreadsheet controls and wires the main grid's events. While layout is suspended, it calls
 * procInitTab to reset the document, zoom lists and ruler. procCopyTab copies a tab's controls,
 * formula-sheet cells, document data and view state into another tab index. procRemoveTab closes
 * the current, the selected or every tab, working from the highest index down. procMoveTab uses
 * both to move or copy selected tabs within this window, or writes the document and tab indices to
 * work files for another instance; several steps temporarily switch CurrentPage and then restore
 * it.
 */
using BarCoder;
using FarPoint.Win.Spread;
using BelneTo.Dialogs;
using BelneTo.MainClasses;
using BelneTo.Properties;
using NTwain;
using NTwain.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ColumnWidthChangedEventHandler = FarPoint.Win.Spread.ColumnWidthChangedEventHandler;
using ColumnWidthChangingEventHandler = FarPoint.Win.Spread.ColumnWidthChangingEventHandler;

namespace BelneTo
{
	internal partial class MainFrame : Form, IMessageFilter
	{
		#region FarPoint.Win.Spread
		/// <summary>
		/// Creates the four grid controls of a tab, each given fpSpread_ZoomingByPinch as its
		/// pinch-zoom callback, plus the formula sheet. It lays them into ContainerTable,
		/// ContainerAll and LayoutPane, which it uses as they already are and does not create. It
		/// ends by marking the document unmodified, counting one more page in PageCount and setting
		/// ItiApp.g_bLoadedTabObjects.
		/// </summary>
		public void LoadTabObjects()
		{
			ItiApp.WriteBJYLogFile("<< this.SpreadMain = new ItiFpSpread(S)");
			SpreadMain = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
			ItiApp.WriteBJYLogFile("<< this.SpreadTemp = new ItiFpSpread(S)");
			SpreadTemp = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
			ItiApp.WriteBJYLogFile("<< this.SpreadFormula = new ItiFpSpread(S)");
			SpreadFormula = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
			ItiApp.WriteBJYLogFile("<< this.SpreadFormula = new ItiFpSpread(E)");
			SpreadForPrint = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
			SheetForFormula = new SheetView();
			((ISupportInitialize)ContainerAll).BeginInit();
			ContainerAll.Panel1.SuspendLayout();
			ContainerAll.Panel2.SuspendLayout();
			ContainerTable.Panel1.SuspendLayout();
			ContainerTable.Panel2.SuspendLayout();
			ContainerTable.SuspendLayout();
			ContainerAll.SuspendLayout();
			LayoutPane.SuspendLayout();
			((ISupportInitialize)SpreadMain).BeginInit();
			((ISupportInitialize)SpreadTemp).BeginInit();
			((ISupportInitialize)SpreadFormula).BeginInit();
			WorkspacePanelObject.SuspendLayout();
			((ISupportInitialize)SpreadForPrint).BeginInit();
			((ISupportInitialize)Workspace).BeginInit();
			((ISupportInitialize)HorizontalRuler).BeginInit();
			((ISupportInitialize)VerticalRuler).BeginInit();
			((ISupportInitialize)OriginRuler).BeginInit();
			((ISupportInitialize)SheetForFormula).BeginInit();
			// Only SpreadMain and SpreadFormula are added to a panel here; SpreadTemp and
			// SpreadForPrint are configured but stay hidden and outside this container.
			ContainerTable.Panel2.Controls.Add(SpreadMain);
			ContainerTable.Panel2.Controls.Add(SpreadFormula);
			SpreadForPrint.AccessibleDescription = "";
			SpreadForPrint.Location = new Point(155, 38);
			SpreadForPrint.Name = "SpreadForPrint";
			SpreadForPrint.Size = new Size(200, 100);
			SpreadForPrint.TabIndex = 1;
			SpreadForPrint.Visible = false;
			SpreadMain.AccessibleDescription = "";
			SpreadMain.AllowUndo = false;
			SpreadMain.BackColor = SystemColors.ControlDark;
			SpreadMain.Margin = new Padding(0);
			SpreadMain.Name = "SpreadMain";
			SpreadMain.Font = new Font("Meiryo UI", 11F, FontStyle.Regular);
			SpreadMain.TabIndex = 2;
			SpreadMain.Visible = true;
			// Only SpreadMain gets event handlers: editing, row and column resizing, selection,
			// filtering, zoom, focus, mouse and key input on the visible grid are all routed to
			// the fpSpread_ handlers.
			SpreadMain.EditModeStarting += new EditModeStartingEventHandler(fpSpread_EditStarting);
			SpreadMain.EditModeOn += new EventHandler(fpSpread_EditModeOn);
			SpreadMain.EditModeOff += new EventHandler(fpSpread_EditModeOff);
			SpreadMain.RowHeightChanged += new RowHeightChangedEventHandler(fpSpread_RowHeightChanged);
			SpreadMain.ColumnWidthChanging += new ColumnWidthChangingEventHandler(fpSpread_ColumnWidthChanging);
			SpreadMain.RowHeightChanging += new RowHeightChangingEventHandler(fpSpread_RowHeightChanging);
			SpreadMain.ColumnWidthChanged += new ColumnWidthChangedEventHandler(fpSpread_ColumnWidthChanged);
			SpreadMain.SelectionChanged += new SelectionChangedEventHandler(fpSpread_SelectionChanged);
			SpreadMain.AutoFilteredColumn += new AutoFilteredColumnEventHandler(fpSpread_AutoFilteredColumnEventHandler);
			SpreadMain.Change += new ChangeEventHandler(fpSpread_Change);
			SpreadMain.CellDoubleClick += new CellClickEventHandler(fp_CellDoubleClick);
			SpreadMain.EditChange += new EditorNotifyEventHandler(fpSpread_EditChange);
			SpreadMain.UserZooming += new UserZoomingEventHandler(fpSpread_UserZooming);
			SpreadMain.MouseWheel += new MouseEventHandler(fpSpread_MouseWheel);
			SpreadMain.GotFocus += new EventHandler(fpSpread_GotFocus);
			SpreadMain.KeyDown += new KeyEventHandler(fpSpread_KeyDown);
			SpreadMain.LostFocus += new EventHandler(fpSpread_LostFocus);
			SpreadMain.MouseDown += new MouseEventHandler(fpSpread_MouseDown);
			SpreadMain.MouseUp += new MouseEventHandler(fpSpread_MouseUp);
			SpreadMain.PreviewKeyDown += new PreviewKeyDownEventHandler(fpSpread_PreviewKeyDown);
			SpreadMain.Location = new Point(0, 0);
			SpreadMain.Dock = DockStyle.Fill;
			// The control's built-in user zoom is switched off, while the UserZooming, MouseWheel
			// and pinch handlers stay wired.
			SpreadMain.AllowUserZoom = false;
			SpreadMain.MouseMove += new MouseEventHandler(fpSpread_MouseMove);
			SheetForFormula.Reset();
			SheetForFormula.SheetName = "Sheet1";
			// The sheet is sized while in R1C1 style and is switched to A1 only after the
			// CellChanged handler is attached, so it ends up in A1 style.
			SheetForFormula.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// 0x1f5 is 501 columns (indices 0 to 500) and 0x7d0 is 2000 rows; procCopyTab reads
			// and writes columns 499 and 500, so both must exist.
			SheetForFormula.ColumnCount = 0x1f5;
			SheetForFormula.RowCount = 0x7d0;
			SheetForFormula.CellChanged += new SheetViewEventHandler(fpSheetFormula_CellChanged);
			SheetForFormula.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			SpreadTemp.AccessibleDescription = "";
			SpreadTemp.AllowUndo = false;
			SpreadTemp.BorderStyle = BorderStyle.None;
			SpreadTemp.Dock = DockStyle.Fill;
			SpreadTemp.Name = "SpreadTemp";
			SpreadTemp.TabIndex = 4;
			SpreadTemp.Visible = false;
			SpreadFormula.AccessibleDescription = "";
			SpreadFormula.Location = new Point(9, 109);
			SpreadFormula.Name = "SpreadFormula";
			SpreadFormula.Sheets.AddRange(new SheetView[]
			{
			   SheetForFormula
			});
			// SpreadFormula is a hidden, zero-size host for SheetForFormula, so that sheet can
			// hold values and formulas without being shown.
			SpreadFormula.Size = new Size(0, 0);
			SpreadFormula.TabIndex = 3;
			SpreadFormula.Visible = false;
			// Runs while layout is still suspended, so its changes to the zoom lists, ruler and
			// LayoutPane styles are laid out once by the resumes below.
			procInitTab();
			WorkspacePanelObject.ResumeLayout(false);
			((ISupportInitialize)SpreadForPrint).EndInit();
			((ISupportInitialize)Workspace).EndInit();
			((ISupportInitialize)SheetForFormula).EndInit();
			((ISupportInitialize)SpreadMain).EndInit();
			((ISupportInitialize)SpreadTemp).EndInit();
			((ISupportInitialize)SpreadFormula).EndInit();
			((ISupportInitialize)HorizontalRuler).EndInit();
			((ISupportInitialize)VerticalRuler).EndInit();
			((ISupportInitialize)OriginRuler).EndInit();
			// Inner panels are resumed before their containers, the reverse of the suspend order,
			// and each call passes true so pending layout is performed now.
			ContainerTable.Panel1.ResumeLayout(true);
			ContainerTable.Panel2.ResumeLayout(true);
			ContainerTable.ResumeLayout(true);
			ContainerAll.Panel1.ResumeLayout(true);
			ContainerAll.Panel2.ResumeLayout(true);
			((ISupportInitialize)ContainerTable).EndInit();
			((ISupportInitialize)ContainerAll).EndInit();
			ContainerAll.ResumeLayout(true);
			LayoutPane.ResumeLayout(true);
			// Runs only after the controls are in place: the document set up by procInitTab takes
			// the current sheet's title, and the new tab counts as a page that has not been
			// modified.
			Document.SheetName = CurrentSheet.Title;
			PageCount++;
			_iti6document.IsModified = false;
			ItiApp.g_bLoadedTabObjects = true;
			ItiApp.WriteBJYLogFile("<< LoadTabObjects - E");
		}
		#endregion

		#region FarPoint.Win.Spread
		/// <summary>
		/// Resets a freshly created tab: it creates a new document, hides and disables the text
		/// editor, refills both zoom drop-downs from their static lists, disables the object scroll
		/// bars, resets the main grid and hides the ruler.
		/// </summary>
		public void procInitTab()
		{
			CreateDocument();
			TextEditor.Enabled = false;
			TextEditor.Visible = false;
			// The lists are cleared before refilling, so repeated calls don't append duplicate
			// entries; each value is shown with a percent sign, e.g. 100 becomes "100%".
			if (ToolComboBoxZoom.Items.Count > 0)
				ToolComboBoxZoom.Items.Clear();
			foreach (int nZoom in ItiObjectView.m_nlistZoom)
			{
				ToolComboBoxZoom.Items.Add(Convert.ToString(nZoom) + "%");
			}
			// Selects the fifth zoom entry, so m_nlistZoom needs at least five values; an index
			// past the end of the list makes SelectedIndex throw ArgumentOutOfRangeException.
			ToolComboBoxZoom.SelectedIndex = 4;
			if (ToolTableZoom.Items.Count > 0)
				ToolTableZoom.Items.Clear();
			foreach (int nZoomTable in ItiTableView.m_nlistZoomTable)
			{
				ToolTableZoom.Items.Add(Convert.ToString(nZoomTable) + "%");
			}
			// The table zoom starts on its fourth entry, which likewise needs at least four values
			// in m_nlistZoomTable.
			ToolTableZoom.SelectedIndex = 3;
			HScrollObject.Enabled = false;
			VScrollObject.Enabled = false;
			SpreadMain.ResetControl();
			SpreadMain.FocusRenderer = new EnhancedFocusIndicatorRenderer(2);
			ShowRuler(false);
			LayoutPane.ColumnStyles[2].Width = 0f;
			LayoutPane.RowStyles[3].Height = 0f;
			UpdateToolStrip();
			Invalidate(true);
			TextEditor.Visible = false;
			ItiApp.MainFrame.ClearProperty();
		}

		/// <summary>
		/// Copies tab nBeforePos into tab InsertPos across the parallel per-tab lists: text box,
		/// picture box, print grid, scroll bars, split container and grid settings. It then copies
		/// the formula-sheet cells, the document data through _iti6document.CopyTab and the viewer
		/// state through procCopyView. Both indices must already exist in every list. bIsCopy is
		/// passed on to CopyTab unchanged; procMoveTab passes false when moving.
		/// </summary>
		private void procCopyTab(int nBeforePos, int InsertPos, bool bIsCopy = true)
		{
			//コピータブの作成
			lstm_itiInBox[InsertPos].State = lstm_itiInBox[nBeforePos].State;
			lstm_itiInBox[InsertPos].Enabled = lstm_itiInBox[nBeforePos].Enabled;
			lstm_itiInBox[InsertPos].Visible = lstm_itiInBox[nBeforePos].Visible;
			lstm_itiInBox[InsertPos].Location = lstm_itiInBox[nBeforePos].Location;
			lstm_itiInBox[InsertPos].Size = lstm_itiInBox[nBeforePos].Size;
			// Focus is handed on only when the source control has it, so copying an unfocused tab
			// leaves focus where it is.
			if (lstm_itiInBox[nBeforePos].Focused)
				lstm_itiInBox[InsertPos].Focus();
			lstm_itiInBox[InsertPos].DefaultFontSizeAutoLimit = lstm_itiInBox[nBeforePos].DefaultFontSizeAutoLimit;
			lstm_itiInBox[InsertPos].DefaultFontSizeMax = lstm_itiInBox[nBeforePos].DefaultFontSizeMax;
			lstm_itiInBox[InsertPos].DefaultFontSizeMin = lstm_itiInBox[nBeforePos].DefaultFontSizeMin;
			lstm_itiInBox[InsertPos].FontAutoSize = lstm_itiInBox[nBeforePos].FontAutoSize;
			lstm_itiInBox[InsertPos].SetSelectionFontStyle(lstm_itiInBox[nBeforePos].GetSelectionFontStyle(), true);
			lstm_itiInBox[InsertPos].NoWrap = lstm_itiInBox[nBeforePos].NoWrap;
			lstm_itiInBox[InsertPos].CharDistance = lstm_itiInBox[nBeforePos].CharDistance;
			lstm_itiInBox[InsertPos].Vertical = lstm_itiInBox[nBeforePos].Vertical;

			//コピータブの作成
			lstpicturebox[InsertPos].Cursor = lstpicturebox[nBeforePos].Cursor;
			if (lstpicturebox[nBeforePos].Focused)
				lstpicturebox[InsertPos].Focus();
			lstpicturebox[InsertPos].Location = lstpicturebox[nBeforePos].Location;
			lstpicturebox[InsertPos].Size = lstpicturebox[nBeforePos].Size;

			//コピータブの作成
			lstfpSpreadForPrint[InsertPos].Sheets.Clear();

			// The target's sheets are cleared first, so it ends up with the source's sheets alone
			// rather than its own plus theirs.
			lstfpSpreadForPrint[InsertPos].Sheets.AddRange((ICollection)lstfpSpreadForPrint[nBeforePos].Sheets);
			lstfpSpreadForPrint[InsertPos].TabStop = lstfpSpreadForPrint[nBeforePos].TabStop;

			//コピータブの作成
			lsthscrollObjectView[InsertPos].Minimum = lsthscrollObjectView[nBeforePos].Minimum;
			lsthscrollObjectView[InsertPos].Maximum = lsthscrollObjectView[nBeforePos].Maximum;
			lsthscrollObjectView[InsertPos].SmallChange = lsthscrollObjectView[nBeforePos].SmallChange;
			lsthscrollObjectView[InsertPos].LargeChange = lsthscrollObjectView[nBeforePos].LargeChange;
			// Both copied scroll bars are made visible, whatever the source bar's visibility.
			lsthscrollObjectView[InsertPos].Visible = true;
			lsthscrollObjectView[InsertPos].Value = lsthscrollObjectView[nBeforePos].Value;

			//コピータブの作成
			lstvscrollObjectView[InsertPos].Minimum = lstvscrollObjectView[nBeforePos].Minimum;
			lstvscrollObjectView[InsertPos].Maximum = lstvscrollObjectView[nBeforePos].Maximum;
			lstvscrollObjectView[InsertPos].SmallChange = lstvscrollObjectView[nBeforePos].SmallChange;
			lstvscrollObjectView[InsertPos].LargeChange = lstvscrollObjectView[nBeforePos].LargeChange;
			lstvscrollObjectView[InsertPos].Visible = true;
			lstvscrollObjectView[InsertPos].Value = lstvscrollObjectView[nBeforePos].Value;

			//コピータブの作成
			lstsplitContainerAll[InsertPos].SplitterDistance = lstsplitContainerAll[nBeforePos].SplitterDistance;
			lstsplitContainerAll[InsertPos].Panel2Collapsed = lstsplitContainerAll[nBeforePos].Panel2Collapsed;
			lstsplitContainerAll[InsertPos].Panel1Collapsed = lstsplitContainerAll[nBeforePos].Panel1Collapsed;

			lstfpSpread[InsertPos].TabStripPolicy = lstfpSpread[nBeforePos].TabStripPolicy;
			lstfpSpread[InsertPos].ColumnSplitBoxPolicy = lstfpSpread[nBeforePos].ColumnSplitBoxPolicy;
			lstfpSpread[InsertPos].RowSplitBoxPolicy = lstfpSpread[nBeforePos].RowSplitBoxPolicy;
			lstfpSpread[InsertPos].ZoomFactor = lstfpSpread[nBeforePos].ZoomFactor;
			lstfpSpread[InsertPos].TabStop = lstfpSpread[nBeforePos].TabStop;
			lstfpSpread[InsertPos].HorizontalScrollBarPolicy = lstfpSpread[nBeforePos].HorizontalScrollBarPolicy;
			lstfpSpread[InsertPos].VerticalScrollBarPolicy = lstfpSpread[nBeforePos].VerticalScrollBarPolicy;
			lstfpSpread[InsertPos].Font = lstfpSpread[nBeforePos].Font;
			lstfpSpread[InsertPos].TabStripPolicy = lstfpSpread[nBeforePos].TabStripPolicy;
			lstfpSpread[InsertPos].ColumnSplitBoxPolicy = lstfpSpread[nBeforePos].ColumnSplitBoxPolicy;
			lstfpSpread[InsertPos].RowSplitBoxPolicy = lstfpSpread[nBeforePos].RowSplitBoxPolicy;
			// Values are copied only over the source grid's active sheet extent; for example, a 10
			// by 5 active sheet copies formula-sheet cells (0,0) to (9,4). Nothing is copied when
			// the source grid has no active sheet.
			if ((object)lstfpSpread[nBeforePos].ActiveSheet != null)
			{
				for (int k = 0; k < lstfpSpread[nBeforePos].ActiveSheet.RowCount; k++)
				{
					for (int i = 0; i < lstfpSpread[nBeforePos].ActiveSheet.ColumnCount; i++)
						lstfpSheetForFormula[InsertPos].SetValue(k, i, lstfpSheetForFormula[nBeforePos].GetValue(k, i));
				}
			}
			// Columns 499 and 500 are the last two of the 501 (0x1f5) columns the formula sheet is
			// created with. The value is set before the formula in each row, and only a formula
			// that is there is set, as an empty one clears the value.
			for (int j = 0; j < lstfpSheetForFormula[nBeforePos].Rows.Count; j++)
			{
				lstfpSheetForFormula[InsertPos].SetValue(j, 500, lstfpSheetForFormula[nBeforePos].GetValue(j, 500));
				if (lstfpSheetForFormula[nBeforePos].GetFormula(j, 500) != "")
					lstfpSheetForFormula[InsertPos].SetFormula(j, 500, lstfpSheetForFormula[nBeforePos].GetFormula(j, 500));
				lstfpSheetForFormula[InsertPos].SetValue(j, 499, lstfpSheetForFormula[nBeforePos].GetValue(j, 499));
				if (lstfpSheetForFormula[nBeforePos].GetFormula(j, 499) != "")
					lstfpSheetForFormula[InsertPos].SetFormula(j, 499, lstfpSheetForFormula[nBeforePos].GetFormula(j, 499));
			}

			// Document data is copied before procCopyView runs and before CurrentPage is switched.
			_iti6document.CopyTab(nBeforePos, InsertPos, bIsCopy);
			procCopyView(nBeforePos, InsertPos);
			//コピー前の環境を一時変数に保持
			int MyPage = CurrentPage;
			//コピーするタブの作成ここで処理順番を間違えると正確な値がviewers[]に入らない
			CurrentPage = InsertPos;
			// Runs while CurrentPage is InsertPos, so Document, ShowRuler, RefreshProperty and
			// RefreshObjectRectList are read and applied with the new tab as the current page.
			lstfpSpread[InsertPos].Sheets.Add(Document.m_itiTable.SheetView);
			ShowRuler(Document.m_bIsRulerOn);
			RefreshProperty();
			RefreshObjectRectList();
			//コピー前の環境に戻す
			CurrentPage = MyPage;
		}

		/// <summary>
		/// Copies one tab's object-viewer state to another: drag and create flags, selected guides,
		/// copied objects, the object and shape being created, resize state, create options and the
		/// last left-button-down point. bIsGot_print_area_info is reset, not copied, so the target
		/// starts with it unset. The three lists are cleared before AddRange, so the target holds
		/// the source's items in the same order without its earlier ones.
		/// </summary>
		private void procCopyView(int nBeforePos, int InsertPos)
		{
			_lstitiobject_viewer[InsertPos].m_bDragging = _lstitiobject_viewer[nBeforePos].m_bDragging;
			_lstitiobject_viewer[InsertPos].m_bIsObjectCreating = _lstitiobject_viewer[nBeforePos].m_bIsObjectCreating;
			_lstitiobject_viewer[InsertPos].bIsTextureResize = _lstitiobject_viewer[nBeforePos].bIsTextureResize;
			_lstitiobject_viewer[InsertPos].bIsGot_print_area_info = false;
			_lstitiobject_viewer[InsertPos].m_listSelectedHGuide.Clear();
			_lstitiobject_viewer[InsertPos].m_listSelectedHGuide.AddRange(_lstitiobject_viewer[nBeforePos].m_listSelectedHGuide);
			_lstitiobject_viewer[InsertPos].m_listSelectedVGuide.Clear();
			_lstitiobject_viewer[InsertPos].m_listSelectedVGuide.AddRange(_lstitiobject_viewer[nBeforePos].m_listSelectedVGuide);
			_lstitiobject_viewer[InsertPos].m_listCopiedObj.Clear();
			_lstitiobject_viewer[InsertPos].m_listCopiedObj.AddRange(_lstitiobject_viewer[nBeforePos].m_listCopiedObj);
			_lstitiobject_viewer[InsertPos].CreatingObject = _lstitiobject_viewer[nBeforePos].CreatingObject;
			_lstitiobject_viewer[InsertPos].CreatingShape = _lstitiobject_viewer[nBeforePos].CreatingShape;
			_lstitiobject_viewer[InsertPos].m_itiResizeState = _lstitiobject_viewer[nBeforePos].m_itiResizeState;
			_lstitiobject_viewer[InsertPos].m_itiCreateOption = _lstitiobject_viewer[nBeforePos].m_itiCreateOption;
			_lstitiobject_viewer[InsertPos].m_ptLBtnDown = _lstitiobject_viewer[nBeforePos].m_ptLBtnDown;
		}
		#endregion

		#region FarPoint.Win.Spread
		/// <summary>
		/// Closes tabs and returns false only when the user answers No to the confirmation.
		/// nCloseMode 0 closes every tab with no check or prompt, 1 closes the current tab and 2
		/// closes the selected ones. For modes 1 and 2 the last tab is protected, and the user is
		/// asked first unless bForce is set.
		/// </summary>
		private bool procRemoveTab(bool bForce = false, int nCloseMode = 0)
		{
			//最後の１シート
			if (nCloseMode != 0)
			{
				// Refuses when no tab would remain, e.g. 3 tabs with 3 selected gives 0; it still
				// returns true, and with bForce no message is shown.
				if (((CollectionBase)tabControl.TabPages).Count - tabControl.SelectedCount < 1)
				{
					if (!bForce)
						MessageBox.Show(Resources.ErrorTabDelete, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return true;
				}
			}
			//シートの削除
			if (!bForce && nCloseMode != 0)
			{
				DialogResult result = MessageBox.Show(Resources.NotifySheetClose, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (result == DialogResult.No)
				{
					return false;
				}
			}

			// posList is filled in ascending tab order: just CurrentPage for mode 1, every index
			// for mode 0, and the selected or selected-but-hidden tabs for mode 2.
			List<int> posList = new List<int>();

			int cnt = 0;
			//現在表示中のシートのみ
			if (nCloseMode == 1)
			{
				cnt = 1;
				posList.Insert(0, CurrentPage);
			}
			else
			{
				//全てのシート
				for (int i = 0; i < ((CollectionBase)tabControl.TabPages).Count; i++)
				{
					switch (nCloseMode)
					{
						case 0:
							posList.Insert(cnt++, i);
							break;
						case 2:
							//選択中のシートを閉じる
							if (tabControl.TabPages[i].SelectedButNoShow || tabControl.TabPages[i].Selected)
							{
								posList.Insert(cnt, i);
								cnt++;
							}
							break;
					}
				}
			}
			// Tabs are removed from the highest index down, so each removal does not shift the
			// indices still waiting in posList; with tabs 1 and 3 selected, removing 1 first would
			// turn the old tab 3 into 2.
			for (int idx = cnt - 1; idx >= 0; --idx)
			{
				// ItiApp.IsTabAddNewing is held true only around the selection change and the page
				// removal, and is set back to false right after each one.
				ItiApp.IsTabAddNewing = true;
				tabControl.SelectedIndex = posList[idx];

				ItiApp.IsTabAddNewing = false;
				//タブの削除
				int BeforePos = CurrentPage;
				ItiApp.IsTabAddNewing = true;
				((CollectionBase)tabControl.TabPages).RemoveAt(CurrentPage);
				ItiApp.IsTabAddNewing = false;
				PageCount--;
				// AfterPos is whichever page is current once the tab control has removed the page.
				// CurrentPage is set back to the removed tab's index so the clearing and
				// CloseDocument below run with it as the current page, then moves to AfterPos.
				int AfterPos = CurrentPage;
				CurrentPage = BeforePos;
				tabPage = null;

				Splitter = null;

				ContainerAll = null;
				LayoutPane = null;

				if ((object)SpreadMain != null)
					SpreadMain = null;

				if ((object)SpreadTemp != null)
					SpreadTemp = null;

				if ((object)SpreadFormula != null)
					SpreadFormula = null;
				if ((object)SheetForFormula != null)
					SheetForFormula = null;

				toolStripSeparator37 = null;
				HScrollObject = null;
				VScrollObject = null;
				WorkspacePanelObject = null;
				PreviewPanelObject = null;
				TextEditor = null;
				if ((object)SpreadForPrint != null)
					SpreadForPrint = null;
				Workspace = null;
				HorizontalRuler = null;
				VerticalRuler = null;
				OriginRuler = null;
				if (ContainerTable != null)
					ContainerTable = null;

				CloseDocument();
				CurrentPage = AfterPos;
			}
			// After the loop, InsertPos is reset to 0 and the document is marked modified, even
			// when mode 2 matched no tab.
			InsertPos = 0;
			_iti6document.IsModified = true;
			UpdateToolStrip();

			return true;
		}
		#endregion

		#region FarPoint.Win.Spread
		/// <summary>
		/// Moves or copies the selected tabs to nInsertPosition. When processId is this process,
		/// the tabs are rebuilt in place with procNewTab, procCopyTab and procRemoveTab. Otherwise
		/// the document and tab indices go to work files, and either a new instance is started
		/// (processId 0) or the target window is sent a message.
		/// </summary>
		private void procMoveTab(int processId, int nInsertPosition, bool bCopy)
		{
			// The message says a tab with no background image can't be moved or copied; in that
			// case nothing is changed.
			if (_iti6document.TabDocument.BackgroundImage == null)
			{
				MessageBox.Show("背景画像が設定されていないタブを移動またはコピーすることはできません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			Process myProcess;

			myProcess = Process.GetCurrentProcess();
			Process iprocess;

			BinaryFormatter binFormatter = new BinaryFormatter();
			FileStream FS = null;
			int index = 0;
			int iidx;

			List<int> posList = new List<int>();
			//移動orコピー対象の作成
			for (iidx = 0; iidx < ((CollectionBase)tabControl.TabPages).Count; ++iidx)
			{
				// Collects the selected and selected-but-hidden tabs in ascending order; index
				// ends up as their count.
				if (tabControl.TabPages[iidx].Selected || tabControl.TabPages[iidx].SelectedButNoShow)
				{
					posList.Insert(index, iidx);
					index++;
				}
			}
			if (processId == myProcess.Id)
			{
				//同一プロセスであれば、直接タブの作成を行う
				//コピーか、移動か
				bool bisCopy = bCopy;
				int pos = nInsertPosition;
				int BeforePos;
				// orgidx is the shift between a tab's index in posList and its index now, because
				// earlier inserts and removals move the tabs still to be handled.
				int orgidx = 0;
				for (iidx = 0; iidx < index; ++iidx)
				{
					if (bisCopy)
					{
						//選択しているタブを表示状態にする
						ItiApp.IsTabAddNewing = true;
						tabControl.SelectedIndex = posList[iidx] + orgidx;
						ItiApp.IsTabAddNewing = false;

						//挿入予定位置より右を選択の場合は、後ろ側にコピーを作成したいので先に調整しておく
						if (((iidx < index - 1) && (posList[iidx + 1] + orgidx >= pos)))
							++orgidx;

						// Example: with tabs 0 and 2 selected and a copy to position 1, the first
						// pass copies into position 1. Since old tab 2 is at or right of 1, orgidx
						// became 1, so the next pass selects index 3 (old tab 2) and copies it to
						// position 2.
						InsertPos = pos;

						// procNewTab's result is passed to procCopyTab as its source index. A
						// negative result stops the remaining copies, leaving earlier ones in
						// place and the document not marked modified.
						int res = procNewTab(true, false, true);
						if (res < 0)
							return;

						procCopyTab(res, pos);
						//表示されているタブを挿入する
						//新規でコピーする場合も非表示の場合も、上記２メソッドの戻り値に合わせられる
						++pos;

						ResizeBackScreen(this, new EventArgs());
					}
					else
					{
						//選択しているタブを表示状態にする
						ItiApp.IsTabAddNewing = true;
						tabControl.SelectedIndex = posList[iidx] + orgidx;
						ItiApp.IsTabAddNewing = false;
						// osa is 1 when the tab being moved sits at or right of pos, i.e. it moves
						// left, so pos advances and the next tab lands after it; a tab moving
						// right leaves pos where it is.
						int osa = 0;
						//挿入予定位置より右を選択の場合は、後ろ側にコピーを作成したいので先に調整しておく
						if ((iidx < index - 1) && (posList[iidx + 1] + orgidx < pos))
							--orgidx;
						if ((posList[iidx] + orgidx >= pos))
							osa = 1;
						// A tab already at pos stays where it is; only pos advances.
						if (tabControl.SelectedIndex == pos)
						{
							pos += osa;
							continue;
						}
						// Example: moving tab 0 of five to position 3 inserts a copy at 3 and
						// removes the original, so the moved tab ends at index 2; this is why the
						// reselection below subtracts 1 when BeforePos < pos.
						BeforePos = CurrentPage;
						InsertPos = pos;
						//片方のタブはコピーで、もう一方は真移動。その為、非表示中のタブのコピー+削除＞表示しているものの移動。
						String title = tabControl.SelectedTab.Title;

						//移動範囲の右端の直後へ挿入する場合は、移動しない。
						if ((BeforePos == pos - 1) && (pos == ((CollectionBase)tabControl.TabPages).Count))
							continue;

						// A move is a copy into a new tab with bIsCopy false, followed by a forced
						// close of the current tab; the title read above is written back to the
						// moved tab afterwards.
						procCopyTab(procNewTab(false, false, false), pos, false);
						procRemoveTab(true, 1);

						ItiApp.IsTabAddNewing = true;
						tabControl.SelectedIndex = pos - ((BeforePos < pos) ? 1 : 0);
						ItiApp.IsTabAddNewing = false;
						tabControl.SelectedTab.Title = title;
						//複数タブを選択した時、指定次第で右へ移動したとき、さらにその右に配置させる必要がある。
						pos += osa;

						ResizeBackScreen(this, new EventArgs());
					}
				}
				_iti6document.IsModified = true;
				UpdateToolStrip();
				return;
			}
			else
			{
				//別プロセスに移動・コピーの情報を登録する
				//現在のドキュメント情報をシリアライズ
				string filename = ItiApp.WorkPath + "tmpTAB.tpx";
				// Writes the whole document to tmpTAB.tpx in the work path: first the file header,
				// then, after SetEditState, the document serialized with BinaryFormatter under a
				// lock on ItiApp.IsImageSerialize.
				FS = new FileStream(filename, FileMode.Create);
				this.FileSaveHeader(FS, _iti6document);
				_iti6document.SetEditState(this);
				lock (ItiApp.IsImageSerialize)
				{
					binFormatter.Serialize(FS, _iti6document);
				}
				FS.Close();

				//位置情報を作成
				FileStream FS_TAB = new FileStream(ItiApp.WorkPath + "TABINDEX.DAT", FileMode.Create);
				// TABINDEX.DAT holds one number per line: the insert position first, then each
				// selected tab index in ascending order, e.g. 2, 0, 3.
				StreamWriter tabSW = new StreamWriter(FS_TAB);
				tabSW.WriteLine(nInsertPosition);
				for (int i = 0; i < posList.Count; i++)
				{
					tabSW.WriteLine(posList[i]);
				}
				tabSW.Close();
				FS_TAB.Close();

				if (processId == 0)
				{
					//起動していないのでこれから起動
					string Path = System.Windows.Forms.Application.ExecutablePath;
					// The new instance gets -nt, the quoted document path and the selected indices
					// joined by commas, e.g. -nt "…tmpTAB.tpx" 0,3.
					filename = "-nt " + "\"" + filename + "\"" + " ";

					for (int i = 0; i < posList.Count - 1; i++)
					{
						filename += posList[i] + ",";
					}
					filename += posList[posList.Count - 1];

					Process.Start(Path, filename);
					// A move takes the pages out of this window.
					if (!bCopy)
						procRemoveTab(true, 2);
				}
				else
				{
					// For a running instance, 0x407 is sent to its main window with this window's
					// handle as wParam and 0 for copy or 1 for move as lParam, and that window is
					// then shown; no tab is removed here for a move.
					iprocess = Process.GetProcessById(processId);
					IntPtr iprocesshandle = iprocess.MainWindowHandle;
					const int WM_IC_DROP_TAB = 0x407;
					int processidDrag = (int)myProcess.MainWindowHandle;
					int copyordrag;

					if (bCopy)
						copyordrag = 0;
					else
						copyordrag = 1;

					Crownwood.Magic.Win32.User32.SendMessage(iprocesshandle, WM_IC_DROP_TAB, (uint)processidDrag, (uint)copyordrag);
					Crownwood.Magic.Win32.User32.ShowWindow(iprocess.MainWindowHandle, (short)Crownwood.Magic.Win32.ShowWindowStyles.SW_SHOW);
				}
			}

			return;
		}
		#endregion

		private void tabControl_PageDragStart(object sender, MouseEventArgs e)
		{
			// No drag cursor is set while either OCR view has an instance.
			if (OCRMainView.Instance != null || OCRTemplateView.Instance != null)
				return;
			Cursor = m_cursorDragTab;
		}

		/// <summary>
		/// Quitting a drag is handled exactly like ending one.
		/// </summary>
		private void tabControl_PageDragQuit(object sender, MouseEventArgs e)
		{
			tabControl_PageDragEnd(sender, e);
		}
	}
}
