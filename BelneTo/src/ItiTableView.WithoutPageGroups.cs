/*
 * Holds one table as a FarPoint spreadsheet sheet and handles its life cycle. It loads CSV, Excel
 * and .sid files into the sheet, formats it, exports it to CSV, Excel or an older tagged text
 * format, and keeps undo and redo stacks for edits. OpenTable picks a loader by file extension. An
 * Excel file is read twice: MakeExcelTable copies the chosen sheet, then MetaExcelRead writes it
 * to a temporary CSV and MakeDataTable reads that CSV back. The CSV and Excel loaders call
 * FormatToItiTable, which inserts a checkbox column 0 labelled 印刷, so every data column sits one
 * index to the right of its file position. All members reach the sheet through the SheetView
 * property, whose target field depends on the global IsTempSpread flag. UpdateReadingProgress and
 * UpdateSizingProgress share one progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using BelneTo;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
	/// <summary>
	/// Fields marked NonSerialized are not written to the stream; OnDeserialized rebuilds the
	/// instance ones, because neither the constructor nor the field initializers run when an object
	/// is deserialized.
	/// </summary>
	[Serializable]
	class ItiTableView
	{
		/********** staticメンバ変数 **********/
		[NonSerialized]
		public static int[] m_nlistZoomTable = {25, 50, 75, 100, 150, 200, 300};
		/// <summary>
		/// An index of 3 selects the entry 100 in m_nlistZoomTable.
		/// </summary>
		[NonSerialized]
		public static int m_nIdxZoomTable = 3;
		/// <summary>100分の1インチをミリに換算した値</summary>
		[NonSerialized]
		private const float fMmPerHundredthInch = 0.254f;
		/// <summary>CommaForSIDSerializeの宣言</summary>
		private const string CommaForSIDSerialize = "，"; //「コンマ」の全角に相当

		/********** メンバ変数 **********/
		/// <summary>進捗表示ダイアログ(非シリアライズ)</summary>
		[NonSerialized]
		private ItiProgReadData m_ProgReadData;
		/// <summary>テーブルのデータを格納するシート</summary>
		public SheetView m_sheet;
		/// <summary>テンポラリのシートを格納するための一時変数</summary>
		private SheetView m_TempSheet;
		/// <summary>数式用のシート</summary>
		public SheetView m_sheetformula;
		/// <summary>ヘッダーの表示がONになっているかどうかのフラグ</summary>
		public bool m_bSetHeader;
		/// <summary>数値の区切りの表示がONになっているかどうかのフラグ</summary>
		public bool m_bSetSeperator;
		/// <summary>
		/// テーブルデータ自動リンクのパスと表示フラグ
		/// </summary>
		[OptionalField(VersionAdded = 8)]
		public bool m_bTableDataLinked; // add ver. 5.0.6
		/// <summary>
		/// OptionalField lets streams that lack these three fields still deserialize. A missing
		/// field keeps its type default (false, null or 0) rather than the initializer value shown,
		/// because initializers do not run on deserialization.
		/// </summary>
		[OptionalField(VersionAdded = 8)]
		public string m_szTableDataLinkPath = ""; // add ver. 5.0.6
		/// <summary>
		/// A value above -1 makes MakeExcelTable open that sheet without showing the sheet picker
		/// when the link flag is on; after the picker is shown, MakeExcelTable stores the user's
		/// choice here.
		/// </summary>
		[OptionalField(VersionAdded = 8)]
		public int m_nTableDataLinkSheet = -1; // add ver. 5.0.6
		/// <summary>
		/// ポート名とプリンタ名
		/// </summary>
		public String m_strPortName = "";
		/// <summary>
		/// ExportWCSFile writes both names as the PortName and PrinterName tags; ParsingItiXML
		/// reads past those tags without storing them.
		/// </summary>
		public String m_strPrinterName = "";
		/// <summary>アンドゥ用のアクション情報を格納するリストオブジェクト(非シリアライズ)</summary>
		[NonSerialized]
		private List<ItiUnRedoInstance> listUndo = new List<ItiUnRedoInstance>();
		/// <summary>アンドゥを行ったアクションを格納しているオブジェクト</summary>
		[NonSerialized]
		private List<ItiUnRedoInstance> listRedo = new List<ItiUnRedoInstance>();
		/// <summary>Excelのエラー値のリスト(非シリアライズ)</summary>
		[NonSerialized]
		private List<string> lstExcelError = new List<string>();
		/// <summary>表の余白の値(24mm、非シリアライズ)</summary>
		[NonSerialized]
		private float fDefaultMarginValue = 24f;
		/// <summary>表にヘッダーの表示を設定を行う時に、そのテーブルの始めにチェックボックスがONに設定されているかどうかのフラグ(非シリアライズ)</summary>
		[NonSerialized]
		private bool bPreHeaderValue = true;
		/// <summary>Enterが押された時の挙動</summary>
		public ItiTableEnterAction m_enterAction = ItiTableEnterAction.down;

		#region プロパティ
		/// <summary>
		/// プロパティーの定義
		/// </summary>
		public SheetView SheetView
		{
			// The field returned depends on ItiApp.IsTempSpread at the moment of the call, so a
			// read made before that flag changes and a write made after it reach different fields.
			get
			{
				if (ItiApp.IsTempSpread)
				{
					return m_TempSheet;
				}
				return m_sheet;
			}
			// A write stores to m_TempSheet while IsTempSpread is set, and to m_sheet otherwise;
			// the other field keeps its old sheet.
			set
			{
				if (ItiApp.IsTempSpread)
				{
					m_TempSheet = value;
					return;
				}
				m_sheet = value;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ItiTableView()
		{
			// CopyFormattedData compares cell formulas and texts against these strings to find
			// Excel error values. OnDeserialized rebuilds the same list, so any change here has to
			// be made there as well.
			lstExcelError.Add("#VALUE!");
			lstExcelError.Add("#DIV/0!");
			lstExcelError.Add("#REF!");
			lstExcelError.Add("#N/A");
			lstExcelError.Add("#NAME?");
			lstExcelError.Add("#NUM!");
			lstExcelError.Add("#NULL!");
			lstExcelError.Add("#####");
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~ItiTableView()
		{
		}
		#endregion

		#region ITI-SP 5
		// デシリアライズ前に呼ばれるメソッド
		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
		}
		// デシリアライズ後にメンバが初期化されるメソッド
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// Non-serialized fields are not restored and neither the constructor nor the field
			// initializers run on deserialization, so the lists are rebuilt here.
			// fDefaultMarginValue and bPreHeaderValue are set back to their initial values here.
			this.fDefaultMarginValue = 24f;
			this.bPreHeaderValue = true;
			this.listUndo = new List<ItiUnRedoInstance>();
			this.listRedo = new List<ItiUnRedoInstance>();
			// This list must stay identical to the one built in the constructor, since
			// CopyFormattedData uses it whichever way the object was created.
			lstExcelError = new List<string>();
			lstExcelError.Add("#VALUE!");
			lstExcelError.Add("#DIV/0!");
			lstExcelError.Add("#REF!");
			lstExcelError.Add("#N/A");
			lstExcelError.Add("#NAME?");
			lstExcelError.Add("#NUM!");
			lstExcelError.Add("#NULL!");
			lstExcelError.Add("#####");
			// The counter goes back to 0 so that it matches the undo and redo lists, which are
			// empty after loading.
			if (ItiApp.MainFrame != null)
			{
				ItiApp.MainFrame.m_nUndoRedoCounter = 0;
			}
		}
		// シリアライズ前に呼ばれるメソッド
		[OnSerializing]
		private void OnSerializing(StreamingContext context)
		{
		}
		// シリアライズ後に呼ばれるメソッド
		[OnSerialized]
		private void OnSerialized(StreamingContext context)
		{
		}
		#endregion

		#region Editor フック
		/// <summary>
		/// フック
		/// </summary>
		public void HookEditor()
		{
			// Command-line runs use the global ItiApp.fpSpread; interactive runs use the main
			// frame's spread.
			FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
			InputMap im = spread.GetInputMap(InputMapMode.WhenAncestorOfFocused);
			ActionMap am = spread.GetActionMap();
			// The named actions are put in the action map first, so the keystrokes bound to
			// "AltEnter" and "CtrlEnter" below resolve to these handlers.
			am.Put("AltEnter", new ItiSpreadCellAction());
			am.Put("CtrlEnter", new ItiSpreadCellEditingStopAction()); // add ver. 5.0.7
			// Shift+Enter goes back one row; plain Enter is handled in KeyDown according to
			// m_enterAction.
			im.Put(new Keystroke(Keys.Enter, Keys.Shift), SpreadActions.MoveToPreviousRow);
			im.Put(new Keystroke(Keys.Enter, Keys.Alt), "AltEnter");
			im.Put(new Keystroke(Keys.Enter, Keys.Control), "CtrlEnter");
			// The edited input map is written back; until this call the new keystrokes have no
			// effect.
			spread.SetInputMap(InputMapMode.WhenAncestorOfFocused, im);
		}
		#endregion

		#region 表
		/// <summary>新規の表の作成</summary>
		/// <param name="nNumColumns">表組み項目数</param>
		/// <param name="nNumRows">表の総行数</param>
		/// <returns>表の表示に成功したかどうか</returns>
		public bool NewTable(int nNumColumns, int nNumRows)
		{
			// InitTable always resets the main document's table, which may be a different instance
			// from this one. CreateTable then builds the fresh sheet that the loop below formats.
			if (!this.InitTable())
			{
				return false;
			}
			// A new table starts without an item-name header, so a later SetHeader(true) does not
			// return early on the no-change check.
			m_bSetHeader = false;
			this.CreateTable(nNumColumns, nNumRows);

			// デフォルト列の編集
			CustomCheckCellType cb = new CustomCheckCellType();
			// Key bindings are installed after CreateTable, so they apply to the spread that now
			// holds the new sheet.
			HookEditor();
			CustomCellType cd = new CustomCellType();
			cd.FormatString = "N";
			for (int r = 0; r < this.SheetView.Rows.Count; r++)
			{
				// The check keeps a checkbox cell that is already in place on column 0, and puts
				// one there otherwise.
				if (this.SheetView.GetCellType(r, 0) is CustomCheckCellType == false)
				{
					this.SheetView.Cells[r, 0].CellType = cb;
				}
				for (int c = 1; c < this.SheetView.Columns.Count; c++)
				{
					this.SheetView.Cells[r, c].CellType = cd;
				}
				// Every row of a new table starts with its print checkbox ticked.
				this.SheetView.SetValue(r, 0, (Boolean)true);
			}
			return true;
		}
		/// <summary>表の作成、初期化を行う</summary>
		private void CreateTable(int nNumColumns, int nNumRows)
		{
			// Builds an empty sheet of the given size in place of the current one. All sheets are
			// cleared and the old SheetView is disposed before a new one is created, so the caller
			// must hold no reference to the old sheet.
			FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
			spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			spread.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
			spread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			spread.Font = new Font("Meiryo UI", 11f, FontStyle.Regular);
			spread.Sheets.Clear(); // ver 5.0.16
			if (this.SheetView != null)
			{
				this.SheetView.Dispose();
			}
			this.SheetView = new SheetView();
			this.SheetView.Reset();
			// R1C1 is used only while the sheet is built; FormatToItiTable switches it to A1 when
			// it inserts the print column.
			this.SheetView.ReferenceStyle = ReferenceStyle.R1C1;
			this.SheetView.ColumnCount = nNumColumns;
			this.SheetView.RowCount = nNumRows;

			// ver. 4.0.8
			// フォントサイズを小さくした場合に印刷すると下にはみ出るので対策
			this.SheetView.PrintInfo.Margin.Left = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
			// Each margin, the left one above included, is fDefaultMarginValue in mm divided by
			// fMmPerHundredthInch: 24 / 0.254 ≈ 94.49, which Convert.ToInt32 rounds to 94
			// hundredths of an inch.
			this.SheetView.PrintInfo.Margin.Right = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
			this.SheetView.PrintInfo.Margin.Top = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
			this.SheetView.PrintInfo.Margin.Bottom = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
			// FormatToItiTable inserts the print column only when column 0 is not yet labelled 印刷,
			// then attaches its spread settings.
			this.FormatToItiTable();
			spread.Sheets.Add((SheetView)this.SheetView);
			if (!this.SheetView.Visible && !ItiApp.IsTempSpread)
			{
				this.SheetView.Visible = true;
			}
			// Both stacks are cleared because their ranges and clipboard data refer to the
			// discarded sheet.
			listUndo.Clear();
			listRedo.Clear();
		}
		/// <summary>表の初期化を行う</summary>
		/// <returns>表の初期化に成功したかどうか</returns>
		internal bool InitTable()
		{
			// Link settings and the sheet reference are cleared on the main document's table, not
			// necessarily on this instance. This method returns true on every path; any exception
			// from RemoveRows is logged and ignored.
			ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked = false;
			ItiApp.MainFrame.Document.m_itiTable.m_szTableDataLinkPath = "";
			ItiApp.MainFrame.Document.m_itiTable.SheetView = null;
			//add ver 3.0.32 Office2007印刷対応
			if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1)
			{
				// With no sheets there is nothing to reset, so the method returns before the undo
				// and redo lists are cleared.
				return true;
			}
			ItiApp.MainFrame.Workspace.Invalidate();
			try
			{
				if (ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
				{
					// All rows of the first sheet are removed before ResetControl runs, so their
					// contents are dropped first.
					ItiApp.MainFrame.GetSpread().Sheets[0].RemoveRows(0, ItiApp.MainFrame.GetSpread().Sheets[0].Rows.Count);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
			ItiApp.MainFrame.GetSpread().ResetControl();
			ItiApp.MainFrame.GetSpread().HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			ItiApp.MainFrame.GetSpread().VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			ItiApp.MainFrame.GetSpread().ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
			ItiApp.MainFrame.GetSpread().Font = new Font("Meiryo UI", 11f, FontStyle.Regular);
			listUndo.Clear();
			listRedo.Clear();
			// Forces a full garbage collection once the old sheet data is no longer referenced.
			System.GC.Collect();
			return true;
		}

		/// <summary>表を開く</summary>
		/// <param name="strFileName">開く表のファイル名のフルパス</param>
		/// <returns>表がセルに表示するのに成功したかどうか</returns>
		internal bool OpenTable(string strFileName, bool bInitTable = false)
		{
			// The path is stored before any checks, so even a rejected name becomes the
			// PreviousTablePath that SaveTable uses for its start folder.
			ItiRegistry.AutoValue.PreviousTablePath = strFileName;
			bool bOK = false;
			// The extension is whatever follows the last '.'. For "C:\data.v2\table" it is
			// "v2\table", which matches no branch, so bOK stays false and the method returns false
			// at the bOK check below.
			int idxPoint = strFileName.LastIndexOf(".");
			if (idxPoint < 0)
			{
				return false;
			}
			//拡張子の取得
			string ext = strFileName.Substring(idxPoint + 1, strFileName.Length - idxPoint - 1);
			ext = ext.ToLower();

			// The header is turned off while loading so that loaders see the item-name row as
			// plain row 0; SetHeader(bPreSetHeader) at the end puts it back. On every early return
			// the flag stays false.
			bool bPreSetHeader = m_bSetHeader;
			m_bSetHeader = false;
			// The first call creates and shows the shared progress dialog at 1%.
			UpdateReadingProgress(1);
			if (ext == "csv")
			{
				if (bInitTable)
				{
					if (!this.InitTable())
					{
						return false;
					}
				}
				// A starting percent of 0 tells MakeDataTable that this is a plain CSV, which
				// selects its finer progress steps.
				bOK = this.MakeDataTable(strFileName, 0, false);
			}
			if (ext == "xls" || ext == "xlsx")
			{
				if (bInitTable)
				{
					if (!this.InitTable())
					{
						return false;
					}
				}
				bOK = this.MakeExcelTable(strFileName);
			}
			if (ext == "sid")
			{
				if (bInitTable)
				{
					if (!this.InitTable())
					{
						return false;
					}
				}
				bOK = this.MakeWCSTable(strFileName);
			}
			// Resetting to -1 makes the next Excel load ask again which sheet to open, instead of
			// reusing the index that MakeExcelTable stored.
			ItiApp.IsTempSheetIndex = -1;
			if (this.SheetView == null)
			{
				// Passing 101 is outside 0–100, so UpdateSizingProgress closes the progress dialog
				// before the failure return.
				UpdateSizingProgress(101);
				return false;
			}
			if (!bOK)
			{
				UpdateSizingProgress(101);
				return false;
			}
			if (ext == "xls" || ext == "xlsx")
			{
				UpdateReadingProgress(30);
				// MetaExcelRead turns the copied Excel sheet into a temporary CSV and reloads it
				// through MakeDataTable, so Excel data ends up in the same layout as a CSV load.
				bOK = this.MetaExcelRead();
				UpdateReadingProgress(100);
				if (!bOK)
				{
					UpdateSizingProgress(101);
					return false;
				}
			}
			else
			{
				UpdateReadingProgress(100);
			}

			// After loading, the table always points at the first sheet of the main spread.
			if (ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
			{
				this.SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			// The formula sheet comes from the command-line globals or the main frame, in the same
			// way HookEditor chooses its spread.
			m_sheetformula = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
			HookEditor();
			CustomCheckCellType cb = new CustomCheckCellType();
			CustomCellType cd = new CustomCellType();
			cd.FormatString = "N";
			if (bOK)
			{
				int nPercent = 50;
				// Progress rises by 5 from 50 each time the processed cells pass a tenth of all
				// cells. For 20 columns × 100 rows the threshold is 200; each row adds 20, so
				// after 11 rows (220 > 200) the bar moves to 55 and the count restarts.
				int nSetpercent = Convert.ToInt32((SheetView.Columns.Count * SheetView.Rows.Count) / 10);
				int nsetpercentsum = 0;
				UpdateSizingProgress(nPercent);
				for (int r = 0; r < this.SheetView.Rows.Count; r++)
				{
					if (this.SheetView.GetCellType(r, 0) is CustomCheckCellType == false)
					{
						this.SheetView.Cells[r, 0].CellType = cb;
					}
					for (int c = 1; c < SheetView.ColumnCount; c++)
					{
						this.SheetView.Cells[r, c].CellType = cd;
					}
					nsetpercentsum = nsetpercentsum + SheetView.ColumnCount;
					if (nsetpercentsum > nSetpercent)
					{
						nsetpercentsum = 0;
						nPercent = nPercent + 5;
						UpdateSizingProgress(nPercent);
					}
					// Only empty print cells are ticked, so checkbox values already in the loaded
					// data are kept.
					if (this.SheetView.GetValue(r, 0) == null)
					{
						this.SheetView.SetValue(r, 0, true);
					}
				}
			}
			UpdateSizingProgress(101);

			// Formatting is reapplied in order: separators, a fixed 60-pixel print column, empty
			// undo history, then the header. The header comes last because SetHeader moves row 0
			// into the column header and needs the loaded rows in place.
			SetSeperator(m_bSetSeperator);
			this.SheetView.SetColumnWidth(0, 60);
			listUndo.Clear();
			listRedo.Clear();
			// SetHeader does nothing when bPreSetHeader is false, because the flag was already
			// cleared above.
			SetHeader(bPreSetHeader);
			return true;
		}

		/// <summary>表を保存する</summary>
		/// <returns></returns>
		internal bool SaveTable()
		{
			// A single column means only the print column exists, so there is no data to save.
			// This check also keeps the CSV exporter from treating column 0 as the last data
			// column.
			if (SheetView.ColumnCount == 1)
			{
				MessageBox.Show(BelneTo.Properties.Resources.NofityNoTableData, Application.ProductName);
				return false;
			}
			// 前回の保存場所を取得し、保存場所を指定する
			string strPreviousTablePath = ItiRegistry.AutoValue.PreviousTablePath;
			SaveFileDialog saveDlg = new SaveFileDialog();
			// The start folder is everything up to and including the last backslash. A path with
			// no backslash gives LastIndexOf = -1, so the length is 0 and the folder is an empty
			// string.
			saveDlg.InitialDirectory = strPreviousTablePath.Substring(0, strPreviousTablePath.LastIndexOf("\\") + 1);
			saveDlg.Title = "表データの保存";
			saveDlg.Filter = BelneTo.Properties.Resources.FilterTableFileSave;
			saveDlg.FilterIndex = ItiRegistry.AutoValue.PreviousTableFilterIndex;
			if (saveDlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
			{
				// Cancelling the dialog is reported as success, so callers do not treat it as a
				// failed save.
				return true;
			}
			String strFileName = saveDlg.FileName;
			ItiRegistry.AutoValue.PreviousTablePath = strFileName;
			ItiRegistry.AutoValue.PreviousTableFilterIndex = saveDlg.FilterIndex;
			//拡張子の取得
			string ext = Path.GetExtension(strFileName);
			ext = ext.ToLower();
			if (ext.Length < 1)
			{
				return false;
			}
			ext = ext.Substring(1, ext.Length - 1);
			Boolean bRet = false;
			// Any extension other than xls, xlsx or csv leaves bRet false, so the save reports
			// failure after the chosen path and filter were already stored.
			if (ext == "xls" || ext == "xlsx")
			{
				bRet = this.ExportExcelFile(strFileName);
			}
			if (ext == "csv")
			{
				// Percent 0 and bIsExcel false mean the CSV export makes no progress updates.
				bRet = this.ExportCSVFile(strFileName, 0, false);
			}
			return bRet;
		}

		/// <summary>
		/// Excelの表を一時CSVファイルに書き出し、
		/// 作成されたCSVファイルから表示する
		/// </summary>
		/// <returns></returns>
		internal bool MetaExcelRead()
		{
			string workfile;
			//工程1:CSV形式に変換する
			bool bRet = false;
			// The round trip is: the sheet loaded by MakeExcelTable is written to Temporary.csv
			// under WorkPath, progress running from 30; the sheet is dropped; the CSV is parsed
			// back from 60; the file is deleted. An export failure returns before any of the later
			// steps.
			workfile = ItiApp.WorkPath + "Temporary.csv";
			bRet = ExportCSVFile(workfile, 30, true);
			if (!bRet)
			{
				return bRet;
			}

			//工程2:CSV形式のファイルを表示して終了
			ItiApp.MainFrame.Document.m_itiTable.SheetView = null;
			ItiApp.MainFrame.GetSpread().ResetControl();
			bRet = this.MakeDataTable(workfile, 60, false);
			// MakeDataTable catches its own exceptions, so this delete runs whenever the export
			// step succeeded.
			File.Delete(workfile);
			return bRet;
		}

		/// <summary>
		/// Itipro3で作成した表をインポートするための関数。
		/// </summary>
		/// <param name="strFileName"></param>
		/// <returns></returns>
		public bool MakeWCSTable(string strFileName)
		{
			//add ver. 3.0.32
			bool bRetVal = ItiApp.MainFrame.Document.OpenItipro3File(strFileName);
			UpdateReadingProgress(100);
			UpdateSizingProgress(1);
			if (!bRetVal)
			{
				// A failure shows the table-update message during a refresh and the invalid-file
				// message otherwise; the same rule is used in every loader.
				if (ItiApp.IsTableRefresh)
				{
					MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
				}
				else
				{
					MessageBox.Show(BelneTo.Properties.Resources.InvalidTableFile, Application.ProductName);
				}
				return bRetVal;
			}
			// AutoSize(false) ends with UpdateSizingProgress(101), which closes the progress
			// dialog on a successful load.
			AutoSize(false);
			return bRetVal;
		}

		/// <summary>CSVファイルからテーブルへ読み込む</summary>
		/// <returns>テーブルが表示できたかどうか</returns>
		public bool MakeDataTable(string strFileName, int nCurPercent, bool bIsCommandLine)
		{
			try
			{
				//文字コードを判定して読み込む
				FileStream readFs = File.OpenRead(strFileName);
				// The file is opened once only to test for UTF-8, then closed and read again as
				// text with the chosen encoding.
				bool bUTF8 = ItiApp.IsUTF8(readFs);
				readFs.Close();
				StreamReader reader = null;
				String strReadText = "";
				if (bUTF8)
				{
					reader = new StreamReader(strFileName, System.Text.Encoding.UTF8);
					strReadText = reader.ReadToEnd();
					reader.Close();
				}
				else
				{
					// When the text is not UTF-8 it is read with the system ANSI code page, but a
					// byte-order mark at the start still takes precedence because
					// detectEncodingFromByteOrderMarks is true.
					reader = new StreamReader(strFileName, System.Text.Encoding.Default, true);
					strReadText = reader.ReadToEnd();
					reader.Close();
				}
				int nMakeCnt = strReadText.Length;
				// Only MetaExcelRead passes a starting percent above 0, so a positive value marks
				// text that came from Excel.
				Boolean bExcel = nCurPercent > 0 ? true : false;
				if (nMakeCnt < 1)
				{
					MessageBox.Show("表データがありませんでした。", Application.ProductName);
					return false;
				}
				// The sheet starts as 1×1 and SetText grows it as each cell is written. Because
				// CreateTable already inserts the print column, the FormatToItiTable call at the
				// end finds the 印刷 label and adds no second one.
				this.CreateTable(1, 1);
				int nLineEnd = 0;
				int nMaxCol = 0;
				int nRow = 0;
				int nCol = 0;
				string strEnter;
				string strBuf;
				int nLineCount = strReadText.Length;
				int nSetpercentconst;
				int nPercent = nCurPercent;
				if (bExcel)
				{
					// This is the number of characters consumed between +5 progress steps. A
					// 10,000-character CSV gives 1,250 for Excel text (/8) and 500 for plain CSV
					// (/20).
					nSetpercentconst = Convert.ToInt32(strReadText.Length / 8);
				}
				else
				{
					nSetpercentconst = Convert.ToInt32(strReadText.Length / 20);
				}
				//引用符内の改行(CRLF)はLFのみにする
				string strFncBuff = "";
				bool bInQuote = false;
				for (int i = 0; i < strReadText.Length; i++)
				{
					if (strReadText.Substring(i, 1) == "\"")
					{
						if (i == 0 || (i > 0 && strReadText.Substring(i - 1, 1) != "\\"))
						{
							bInQuote = !bInQuote;
						}
					}
					if (strReadText.Substring(i, 1) == "\r")
					{
						// Skipping the '\r' leaves i on the '\n', which the append below copies,
						// so "a\r\nb" inside quotes becomes "a\nb".
						if (bInQuote && (i < strReadText.Length - 1 && strReadText.Substring(i + 1, 1) == "\n"))
						{
							i++;
						}
					}
					strFncBuff += strReadText.Substring(i, 1);
				}
				strReadText = strFncBuff;

				// Each pass takes one line, splits it into cells for row nRow, and cuts the line
				// and its line break off the front of the remaining text.
				while (strReadText.Length > 0)
				{
					nLineEnd = strReadText.IndexOf(Environment.NewLine);
					if (nLineEnd < 0)
					{
						nLineEnd = strReadText.Length;
					}
					strEnter = strReadText.Substring(0, nLineEnd);
					//一行がブランクじゃない場合
					if (strEnter.Length > 0)
					{
						// The splitter has three cases per field: no comma left (rest of line), a
						// comma before any quote (plain field), or a quote before the next comma
						// (quoted field, whose end is found by counting quotes).
						int iMinString = 0; //文字列の位置を0で初期化する
						int iMinStringStock = -1;   //カンマの位置で初期値を-1とする
						int iMinDQuot = -1; //引用符の位置で初期値を-1とする
						//カンマ取った後を文字列最大になるまで繰り返す
						nCol = 0;
						while (iMinString < strEnter.Length)
						{
							iMinStringStock = strEnter.IndexOf(',', iMinString);   //カンマを検索
							iMinDQuot = strEnter.IndexOf("\"", iMinString);   //引用符を検索
							if (iMinStringStock == -1)  //カンマが見つからない（行の最後の項目）
							{
								strBuf = strEnter.Substring(iMinString);
								iMinString = strEnter.Length;
							}
							else if (iMinDQuot == -1 || iMinStringStock < iMinDQuot)
							{
								// Plain field: the text up to the comma becomes the cell, and
								// parsing resumes just after that comma.
								strBuf = strEnter.Substring(iMinString, iMinStringStock - iMinString);
								iMinString = iMinStringStock + 1;
							}
							else
							{
								// Quoted field: scanning starts after the opening quote, and the
								// first non-quote character that follows an odd number of quotes
								// marks the end. For "a,b",c the ',' at index 5 follows one quote,
								// so the field is "a,b" and parsing resumes at index 6. For
								// "x""y",z the three quotes before ',' also end it. A quote in the
								// last position ends the field at the line's end.
								int nCount = 0;
								int nEndNum = -1;
								for (int i = iMinDQuot + 1; i < strEnter.Length; i++)
								{
									if (strEnter[i].CompareTo('"') == 0)
									{
										nCount++;
										if (i == strEnter.Length - 1)
										{
											nEndNum = i + 1;
										}
									}
									else
									{
										if (nCount % 2 == 1)
										{
											nEndNum = i;
											break;
										}
									}
								}
								// The buffer keeps its surrounding quotes;
								// ConvertToUnQuotationString removes them and turns each "" back
								// into ".
								strBuf = strEnter.Substring(iMinString, nEndNum - iMinString);
								iMinString = nEndNum + 1;
							}
							SetText(nRow, nCol, ConvertToUnQuotationString(strBuf));
							nCol++;
						}
						// The loop stops as soon as the position reaches the line length, so a
						// trailing comma would not produce its empty last field; this adds it. For
						// "a,b," the cells are a, b and an empty third cell.
						if (strEnter[strEnter.Length - 1] == ',')
						{
							SetText(nRow, nCol, "");
							nCol++;
						}
					}
					nMaxCol = Math.Max(nMaxCol, nCol);
					//最終行以外の時のみ
					if (nLineEnd != strReadText.Length)
					{
						// nLineEnd + 2 skips the two characters of the CRLF found by
						// IndexOf(Environment.NewLine).
						strReadText = strReadText.Substring(nLineEnd + 2, (strReadText.Length - (nLineEnd + 2)));
					}
					else
					{
						strReadText = "";
					}
					nRow++;
					// nLineCount holds the remaining length at the last progress step, so the bar
					// moves when more than nSetpercentconst characters have been used up since
					// then.
					if (nLineCount - strReadText.Length > nSetpercentconst)
					{
						nPercent = nPercent + 5;
						nLineCount = strReadText.Length;
						UpdateReadingProgress(nPercent);
					}
				}

				// FormatToItiTable runs here again to restore the print column settings on the
				// filled sheet before AutoSize measures the columns.
				SheetView.DataAutoSizeColumns = true;
				this.FormatToItiTable();
				UpdateReadingProgress(100);
				UpdateSizingProgress(1);
				// AutoSize(true) leaves the progress dialog open; OpenTable closes it later, and
				// command-line runs close it just below.
				AutoSize(true);
				if (bIsCommandLine)
				{
					UpdateSizingProgress(101);
				}
			}
			catch (Exception ex)
			{
				// Any exception while reading or parsing ends the load with a message and a log
				// entry, and returns false.
				if (ItiApp.IsTableRefresh)
				{
					MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
				}
				else
				{
					MessageBox.Show(BelneTo.Properties.Resources.InvalidTableFile, Application.ProductName);
				}
				ItiApp.WriteBJYLogFile(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>新規のテーブルにExcelファイルのテーブル処理を追加する</summary>
		/// <param name="strFileName">Excelのパス</param>
		/// <returns>成功したかどうか</returns>
		public bool MakeExcelTable(string strFileName)
		{
			try
			{
				// Picks the sheet to read, then copies its used area into the main spread. Sheet
				// choice applies only when IsTempSheetIndex is -1; otherwise the stored index is
				// reused without opening the file to inspect it.
				int nSheetIndex = 0;
				//シートが2つ以上ある場合は表示するシートを選択させる
				if (ItiApp.IsTempSheetIndex == -1)
				{
					// A throwaway spread opens the file data-only, just to count its sheets and
					// list their names.
					ItiFpSpread temporaryspread = new ItiFpSpread(null);
					if (temporaryspread.OpenExcel(strFileName, ExcelOpenFlags.DataOnly) == false)
					{
						if (ItiApp.IsTableRefresh)
						{
							MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
						}
						else
						{
							MessageBox.Show(BelneTo.Properties.Resources.InvalidTableFile, Application.ProductName);
						}
						return false;
					}
					if (temporaryspread.Sheets.Count > 1)
					{
						// A linked table whose stored sheet index is past the file's last sheet
						// fails without a message and clears SheetView.
						if (m_bTableDataLinked && m_nTableDataLinkSheet > -1 && m_nTableDataLinkSheet > temporaryspread.Sheets.Count - 1)
						{
							temporaryspread.Dispose();
							ItiApp.MainFrame.Workspace.Invalidate();
							SheetView = null;
							return false;
						}
						else if (m_bTableDataLinked && m_nTableDataLinkSheet > -1)
						{
							// A linked table with a valid stored index opens that sheet without
							// showing the picker.
							nSheetIndex = m_nTableDataLinkSheet;
						}
						else
						{
							// The picker lists every sheet name with the first one preselected;
							// cancelling clears SheetView and returns false.
							BelneTo.PropSheet.TableView.SelectSheet newSelectSheet = new BelneTo.PropSheet.TableView.SelectSheet();
							for (int i = 0; i < temporaryspread.Sheets.Count; i++)
							{
								newSelectSheet.listBoxSheetNames.Items.Add(temporaryspread.Sheets[i].SheetName);
							}
							newSelectSheet.listBoxSheetNames.SelectedIndex = 0;
							if (newSelectSheet.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
							{
								temporaryspread.Dispose();
								ItiApp.MainFrame.Workspace.Invalidate();
								SheetView = null;
								return false;
							}
							nSheetIndex = newSelectSheet.listBoxSheetNames.SelectedIndex;
							// The user's choice is remembered even when the link flag is off, so a
							// later linked load can reuse it.
							m_nTableDataLinkSheet = nSheetIndex;
							int nSelColCount = temporaryspread.Sheets[nSheetIndex].GetLastNonEmptyColumn(NonEmptyItemFlag.Data) + 1;
							int nSelRowCount = temporaryspread.Sheets[nSheetIndex].GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;
							// The chosen sheet counts as empty only when both the column and row
							// extents are below 1.
							if (nSelColCount < 1 && nSelRowCount < 1)
							{
								temporaryspread.Dispose();
								MessageBox.Show(BelneTo.Properties.Resources.FileNoTableData, Application.ProductName);
								SheetView = null;
								return false;
							}
						}
					}
					else
					{
						// A single-sheet file always uses index 0, and a linked table stores 0 as
						// its sheet.
						if (m_bTableDataLinked)
						{
							m_nTableDataLinkSheet = 0;
						}
						nSheetIndex = 0;
					}
				}
				else
				{
					// A value other than -1 is an index set by an earlier call that OpenTable has
					// not reset yet.
					nSheetIndex = ItiApp.IsTempSheetIndex;
				}

				FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
				// The target spread is cleared and reopened data-only, so it holds values without
				// formulas; spread3 opens the same file with no flags and keeps formulas and cell
				// formats for CopyFormattedData to read.
				spread.Sheets.Clear();
				// ver. 5.0.18 release
				if (spread.OpenExcel(strFileName, ExcelOpenFlags.DataOnly) == false)
				{
					if (ItiApp.IsTableRefresh)
					{
						MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
					}
					else
					{
						MessageBox.Show(BelneTo.Properties.Resources.InvalidTableFile, Application.ProductName);
					}
					return false;
				}
				FpSpread spread3 = new FpSpread();
				spread3.OpenExcel(strFileName, ExcelOpenFlags.NoFlagsSet);
				// The spread stays hidden while cells are rewritten; FormatToItiTable makes it
				// visible again unless IsTempSpread is set.
				spread.Visible = false;

				int nRealTempIndex = 0;
				int nMinZero = 0;
				// For a multi-sheet file the chosen index is stored in IsTempSheetIndex and also
				// kept in nMinZero, the sheet index that CopyFormattedData uses in both spreads.
				if (spread.Sheets.Count > 1)
				{
					if (ItiApp.IsTempSheetIndex == -1)
					{
						ItiApp.IsTempSheetIndex = nSheetIndex;
					}
					nRealTempIndex = ItiApp.IsTempSheetIndex;
					if (nRealTempIndex >= 0)
					{
						SheetView = spread.Sheets[nRealTempIndex];
						nMinZero = nRealTempIndex;
					}
					else
					{
						SheetView = spread.Sheets[0];
					}
				}
				else
				{
					SheetView = spread.Sheets[0];
				}

				// A sheet not in A1 style is switched to A1, saved to a temporary .xls under
				// WorkPath and reopened, and the same sheet index is selected again in the
				// reloaded spread.
				if (SheetView.ReferenceStyle != ReferenceStyle.A1)
				{
					SheetView.ReferenceStyle = ReferenceStyle.A1;
					string tempPath = ItiApp.WorkPath + Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".xls";
					spread.SaveExcel(tempPath);
					spread.OpenExcel(tempPath);
					SheetView = spread.Sheets[nMinZero];
				}

				// The column and row counts are cut to the last cells holding data, so trailing
				// empty rows and columns are dropped.
				int nColCount = SheetView.GetLastNonEmptyColumn(NonEmptyItemFlag.Data) + 1;
				int nRowCount = SheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;
				if (nColCount < 1 && nRowCount < 1)
				{
					MessageBox.Show(BelneTo.Properties.Resources.FileNoTableData, Application.ProductName);
					this.SheetView = null;
					return false;
				}
				SheetView.Columns.Count = nColCount;
				SheetView.Rows.Count = nRowCount;
				// The copy runs before FormatToItiTable because it uses the same row and column
				// indices in both spreads; inserting the print column first would shift the target
				// columns by one.
				this.CopyFormattedData(spread, spread3, nColCount, nRowCount, nMinZero);
				FormatToItiTable();

				return true;
			}
			catch (Exception ex)
			{
				if (ItiApp.IsTableRefresh)
				{
					MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
				}
				else
				{
					MessageBox.Show(BelneTo.Properties.Resources.InvalidTableFile, Application.ProductName);
				}
				ex.ToString();
			}
			return false;
		}

		/// <summary>
		/// 与えられた文字列をセルへ代入
		/// </summary>
		/// <param name="nRow">代入を行う行</param>
		/// <param name="nCol">代入を行う列</param>
		/// <param name="strSel">代入を行う値</param>
		private void SetText(int nRow, int nCol, string strSel)
		{
			// Writes a parsed cell into data column nCol. The sheet is created on first use, and
			// it grows to nCol + 2 columns and nRow + 1 rows as needed. For nCol = 0 the value
			// lands in sheet column 1, and a sheet with only the print column grows to 2 columns.
			if ((object)SheetView == null)
			{
				this.CreateTable(1, 1);
			}

			if (SheetView.Columns.Count <= nCol + 1)
			{
				SheetView.Columns.Count = nCol + 2;
			}
			if (SheetView.Rows.Count <= nRow)
			{
				SheetView.Rows.Count = nRow + 1;
			}
			// The +1 skips column 0, which is the print checkbox column.
			SheetView.SetValue(nRow, nCol + 1, (Object)strSel); //印刷列を１列増やしたことで、一列足す
		}
		private void SetPrintCheck(int nRow, bool bPrint)
		{
			// Sets the print checkbox of one row, creating the sheet or adding rows when needed;
			// the column count is left unchanged.
			if ((object)SheetView == null)
			{
				this.CreateTable(1, 1);
			}

			//表に行が足りないときは作成
			if (SheetView.Rows.Count <= nRow)
			{
				SheetView.Rows.Count = nRow + 1;
			}
			SheetView.SetValue(nRow, 0, (Object)bPrint);
		}
		private void SetPrintInfo(PrintInfo printInfo)
		{
			// The whole PrintInfo object is replaced, so margins, paper and orientation all come
			// from the argument.
			this.SheetView.PrintInfo = printInfo;
		}

		private void FormatToItiTable()
		{
			FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
			// With no current sheet the first sheet of the main frame's spread is used, even in
			// command-line mode, where the spread chosen above is ItiApp.fpSpread.
			if ((object)SheetView == null)
			{
				SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			if ((object)SheetView == null)
			{
				return;
			}
			//無駄処理回避
			if (SheetView.Columns.Get(0).Label != "印刷")
			{
				// The 印刷 label marks that the print column exists, so calling this again adds no
				// second column. Renaming that label would make every call insert another one.
				SheetView.Columns.Add(0, 1);
				CustomCheckCellType cb = new CustomCheckCellType();
				SheetView.ColumnHeader.Cells.Get(0, 0).Value = "印刷";
				SheetView.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
				SheetView.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
				SheetView.Columns.Get(0).CellType = cb;
				SheetView.Columns.Get(0).Label = "印刷";
				SheetView.ReferenceStyle = ReferenceStyle.A1;
			}

			// Column numbering starts at 0 so that the print column is 0 and data columns count
			// from 1, matching the +1 offset used in SetText.
			SheetView.StartingColumnNumber = 0;
			//add ver. 3.0.32 Office2007印刷対応
			spread.TabStripPolicy = TabStripPolicy.Always;
			spread.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
			spread.RowSplitBoxPolicy = SplitBoxPolicy.Always;
			if (!ItiApp.IsTempSpread)
			{
				spread.Visible = true;
			}
		}
		#endregion

		#region ファイル

		private bool ExportWCSFile(string strFileName)
		{
			// Writes the table in the older tagged text format. Lines go to a temporary file under
			// WorkPath, that file is converted to a Japanese encoding, and SaveAsOldTableFile
			// produces the final file; the save succeeds only when that call returns 1. An
			// existing target file is deleted first.
			if ((object)SheetView == null)
			{
				SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			if ((object)SheetView == null)
			{
				return false;
			}
			// 一時ファイルを作成する
			string workOldFile = ItiApp.WorkPath + Path.GetFileName(Path.GetTempFileName());
			Boolean bRetCall;
			try
			{
				if (File.Exists(strFileName))
				{
					File.Delete(strFileName);
				}
				// 日本語のエンコーディングを取得する
				Encoding unicode = null;
				// The first installed encoding whose display name contains "Japan" is used; when
				// none matches, the system default encoding is used.
				EncodingInfo[] ei = Encoding.GetEncodings();
				foreach (EncodingInfo e in ei)
				{
					if (e.DisplayName.Contains("Japan"))
					{
						unicode = e.GetEncoding();
						break;
					}
				}
				if (unicode == null)
				{
					unicode = Encoding.Default;
				}
				String ByteEndOfLine = Environment.NewLine;
				// StreamWriter is opened in append mode on a fresh temporary name and uses its
				// default encoding; conversion happens afterwards in EncoderConvert.
				using (StreamWriter bw = new StreamWriter(workOldFile, true))
				{
					String strBuffer;
					String strBuffer1;
					String strBuffer2;
					strBuffer1 = "SetItemName";
					// SetItemName is 1 when the sheet has two column-header rows, which SetHeader
					// uses for the item-name row.
					strBuffer2 = SheetView.ColumnHeaderRowCount == 2 ? "1" : "0";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "SelectRow";
					strBuffer2 = SheetView.ActiveRowIndex.ToString();
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "Size";
					// The row count includes the header row when there is one, and the column
					// count leaves out the print column. A 10-row table with a header and 5 data
					// columns (6 sheet columns) gives "11,5".
					strBuffer2 = (SheetView.RowCount + (SheetView.ColumnHeaderRowCount == 2 ? 1 : 0)) + "," + (SheetView.ColumnCount - 1);
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					// データ出力
					String strDataBuffer = "";
					// Header and rows come from m_sheet directly, while the tags above read
					// SheetView; both refer to the same sheet only when IsTempSpread is false.
					if (m_sheet.ColumnHeaderRowCount == 2)
					{
						strBuffer = "1&^&";
						// Cells are joined with "&^&", and the last column gets the line break
						// instead of a separator, so no line ends with "&^&".
						for (int col = 1; col < this.m_sheet.Columns.Count - 1; col++)
						{
							strDataBuffer = Convert.ToString(m_sheet.ColumnHeader.Cells.Get(1, col).Value);
							strDataBuffer = strDataBuffer.Replace(Environment.NewLine, "");
							strBuffer = strBuffer + strDataBuffer + "&^&";
						}
						strBuffer = strBuffer + Convert.ToString(this.m_sheet.ColumnHeader.Cells.Get(1, this.m_sheet.Columns.Count - 1).Value) + ByteEndOfLine;
						bw.Write(strBuffer);
					}

					for (int row = 0; row < this.m_sheet.Rows.Count; row++)
					{
						// A row's first field is its print flag, 1 or 0, and an empty checkbox
						// writes 0. A ticked row with cells a and b becomes "1&^&a&^&b" followed
						// by a line break.
						strBuffer = (m_sheet.GetValue(row, 0) != null) && (Boolean)m_sheet.GetValue(row, 0) ? "1&^&" : "0&^&";
						for (int col = 1; col < this.m_sheet.Columns.Count - 1; col++)
						{
							strDataBuffer = Convert.ToString(m_sheet.GetValue(row, col));
							strDataBuffer = strDataBuffer.Replace(Environment.NewLine, "");
							strDataBuffer = strDataBuffer.Replace("\n", "");
							strBuffer = strBuffer + strDataBuffer + "&^&";
						}
						strDataBuffer = Convert.ToString(m_sheet.GetValue(row, m_sheet.ColumnCount - 1));
						strDataBuffer = strDataBuffer.Replace(Environment.NewLine, "");
						strDataBuffer = strDataBuffer.Replace("\n", "");
						strBuffer = strBuffer + strDataBuffer + ByteEndOfLine;
						bw.Write(strBuffer);
					}

					strBuffer1 = "m_bPrintBorder";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_bPrintColor";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_bPrintGrid";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_bPrintShadow";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_bPrintUseData";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_nPrintOrient";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_nPrintPageBreakMode";
					strBuffer2 = "1";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "m_nPrintPaperSize";
					//用紙サイズが設定されていなければA4(9)
					strBuffer2 = (SheetView.PrintInfo.PaperSize != null) ? SheetView.PrintInfo.PaperSize.RawKind.ToString() : "9";
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "Margin";
					// Margins are written in the order bottom, left, right, top, in the sheet's
					// own margin units.
					strBuffer2 = SheetView.PrintInfo.Margin.Bottom + "," +
							SheetView.PrintInfo.Margin.Left + "," +
							SheetView.PrintInfo.Margin.Right + "," +
							SheetView.PrintInfo.Margin.Top;
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					List<Int32> lstBreakCol = new List<Int32>();
					strBuffer1 = "BreakColNum";
					// Page-break scans start at index 1, so a break on the print column or on the
					// first row is never written; the indices written are sheet indices that
					// include the print column.
					for (int nid = 1; nid < SheetView.Columns.Count; nid++)
					{
						if (SheetView.Columns[nid].PageBreak)
						{
							lstBreakCol.Add(nid);
						}
					}
					strBuffer2 = lstBreakCol.Count.ToString();
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "BreakCols";
					strBuffer2 = "";
					if (lstBreakCol.Count > 0)
					{
						strBuffer2 = lstBreakCol[0].ToString();
						for (int nid = 1; nid < lstBreakCol.Count; nid++)
						{
							strBuffer2 = strBuffer2 + "," + lstBreakCol[nid];
						}
					}
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					List<Int32> lstBreakRow = new List<Int32>();
					strBuffer1 = "BreakRowNum";
					for (int nCnt = 1; nCnt < SheetView.Rows.Count; nCnt++)
					{
						if (SheetView.Rows[nCnt].PageBreak)
						{
							lstBreakRow.Add(nCnt);
						}
					}
					strBuffer2 = lstBreakRow.Count.ToString();
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "BreakRows";
					strBuffer2 = "";
					if (lstBreakRow.Count > 0)
					{
						strBuffer2 = lstBreakRow[0].ToString();
						for (int nCnt = 1; nCnt < lstBreakRow.Count; nCnt++)
						{
							strBuffer2 = strBuffer2 + "," + lstBreakRow[nCnt];
						}

					}
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "PortName";
					strBuffer2 = m_strPortName;
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					strBuffer1 = "PrinterName";
					strBuffer2 = m_strPrinterName;
					strBuffer = "<" + strBuffer1 + ">" + strBuffer2 + "</" + strBuffer1 + ">";
					bw.Write(strBuffer + ByteEndOfLine);
					bw.Close();
				}
				// 日本語のエンコーディングに変換して旧形式で保存する
				string workConvFile = ItiApp.WorkPath + Path.GetFileName(Path.GetTempFileName());
				// Re-encodes the temporary text into the Japanese encoding chosen above, writing
				// it to a second temporary file.
				ItiDocument.EncoderConvert(workOldFile, workConvFile, unicode);
				// Any exception in the steps above is logged and reported as failure.
				bRetCall = ItiDocument.SaveAsOldTableFile(strFileName, workConvFile) == 1;
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.Message);
				bRetCall = false;
			}
			return bRetCall;
		}
		#region　文字調整
		private byte[] ToShiftJis(String unicodeStrings)
		{
			//UTF-8エンコーディングオブジェクトを取得
			Encoding utf8 = Encoding.UTF8;
			//ユニコード文字列をUTF-8のバイト配列に変換
			byte[] utf8Bytes = utf8.GetBytes(unicodeStrings);
			//バイト配列をUTF-8からShift JISへ変換
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			// The string is encoded as UTF-8 and those bytes are converted to Shift-JIS.
			// Characters with no Shift-JIS form get the encoding's replacement fallback.
			// BinaryWriter.Write(byte[]) writes these bytes without a length prefix, so the
			// writer's own encoding plays no part in these calls.
			byte[] sjisBytes = Encoding.Convert(utf8, sjis, utf8Bytes);
			return sjisBytes;
		}
		#endregion
		/// <summary>
		/// Fills the data-only target sheet from the fully loaded source sheet, cell by cell at the
		/// same indices, deciding for each cell whether to keep its raw value or its formatted
		/// text. Both spreads must have a sheet at index sheetnum; an empty sheet collection on
		/// either side returns without copying.
		/// </summary>
		private void CopyFormattedData(FpSpread target, FpSpread source, int ncol, int nrow, int sheetnum)
		{
			if (source == null || target == null || source.Sheets.Count == 0 || target.Sheets.Count == 0)
			{
				return;
			}
			SheetView dstsheet = target.Sheets[sheetnum];
			SheetView srcsheet = source.Sheets[sheetnum];
			for (int r = 0; r < nrow; r++)
			{
				for (int c = 0; c < ncol; c++)
				{
					// エラー値が入っている場合は元の値をそのまま入れる
					if (lstExcelError.Contains(srcsheet.Cells[r, c].Formula) || lstExcelError.Contains(srcsheet.Cells[r, c].Text))
					{
						// A cell whose formula or text is an Excel error string keeps the target's
						// own data-only value; it is written back to itself.
						dstsheet.Cells[r, c].Value = dstsheet.GetValue(r, c);
					}
					else if (srcsheet.Cells[r, c].Formula != "")
					{
						// For a formula cell, a general format without a number format keeps the
						// computed value; any other format keeps the text as displayed.
						if (((srcsheet.Cells[r, c].Formatter != null) && (srcsheet.Cells[r, c].Formatter is GeneralCellType)) && (((GeneralCellType)srcsheet.Cells[r, c].Formatter).NumberFormat == null))
						{
							dstsheet.Cells[r, c].Value = srcsheet.GetValue(r, c);
						}
						else
						{
							dstsheet.Cells[r, c].Value = srcsheet.GetText(r, c);
						}

					}
					else if ((srcsheet.Cells[r, c].Formatter != null) && (srcsheet.Cells[r, c].Formatter is GeneralCellType))
					{
						// A general cell with no format string keeps its raw value.
						if (((GeneralCellType)srcsheet.Cells[r, c].Formatter).FormatString == null)
						{
							dstsheet.Cells[r, c].Value = srcsheet.GetValue(r, c);
						}
						else if ((((GeneralCellType)srcsheet.Cells[r, c].Formatter).FormatString.IndexOf("%") > 0) || ((GeneralCellType)srcsheet.Cells[r, c].Formatter).IsDateFormat)
						{
							// A percent format, with % found after the first character, or a date
							// format keeps the displayed text. With format "0%" the value 0.25 is
							// copied as the text "25%"; a format starting with "%" has IndexOf = 0
							// and falls through to the raw value.
							dstsheet.Cells[r, c].Value = srcsheet.GetText(r, c);
						}
						else
						{
							dstsheet.Cells[r, c].Value = srcsheet.GetValue(r, c);
						}
					}
					else if ((srcsheet.Cells[r, c].Formatter != null) && (srcsheet.Cells[r, c].Formatter is DateTimeCellType))
					{
						// Date-time cell types and plain DateTime values both keep their displayed
						// text rather than the DateTime object.
						dstsheet.Cells[r, c].Value = srcsheet.GetText(r, c);
					}
					else if (srcsheet.GetValue(r, c) is DateTime)
					{
						dstsheet.Cells[r, c].Value = srcsheet.GetText(r, c);
					}
					else
					{
						dstsheet.Cells[r, c].Value = srcsheet.GetValue(r, c);
					}
				}
			}
		}
		/// <summary>
		/// 表をCSVファイルに出力する
		/// </summary>
		/// <param name="strFileName"></param>
		/// <param name="nCurPercent"></param>
		/// <param name="bIsExcel"></param>
		/// <returns></returns>
		private bool ExportCSVFile(string strFileName, int nCurPercent, bool bIsExcel)
		{
			// Writes the table as Shift-JIS CSV, leaving out the print column. Data cells use the
			// same value-or-text rules as CopyFormattedData, and each field is passed through
			// ConvertToQuotationStringForCSV with its trailing delimiter. Any I/O exception is
			// logged and returns false.
			if ((object)SheetView == null)
			{
				SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			if ((object)SheetView == null)
			{
				return false;
			}

			int nSetpercentconst = 1;
			try
			{
				if (File.Exists(strFileName))
				{
					File.Delete(strFileName);
				}
				// CreateNew is used because any existing file was just deleted; a file created
				// between these two steps makes the open throw, which the catch handles.
				FileStream fs = new FileStream(strFileName, FileMode.CreateNew);
				//Windows向けのShift-JISコード
				Encoding unicode = Encoding.GetEncoding("shift_jis");
				using (BinaryWriter bw = new BinaryWriter(fs, unicode))
				{
					// With an item-name header, its second header row is written first as the
					// CSV's first line, so reading the CSV back gives that row as row 0.
					if (SheetView.ColumnHeaderRowCount == 2)
					{
						for (int col = 1; col < this.SheetView.Columns.Count - 1; col++)
						{
							string strCSVEnter = Convert.ToString(this.SheetView.ColumnHeader.Cells.Get(1, col).Value) + ",";
							bw.Write(ToShiftJis(ConvertToQuotationStringForCSV(strCSVEnter, false)));
						}
						string strCSVLastColumn = Convert.ToString(this.SheetView.ColumnHeader.Cells.Get(1, this.SheetView.Columns.Count - 1).Value) + Environment.NewLine;
						bw.Write(ToShiftJis(ConvertToQuotationStringForCSV(strCSVLastColumn, true)));
					}
					int nNumProc = 0;
					int nPercent2 = nCurPercent;
					// Progress rises by 5 each time the written rows pass a sixth of all rows;
					// with 600 rows the bar moves after 101 rows, for example from 30 to 35.
					// Updates happen only when bIsExcel is true.
					nSetpercentconst = Convert.ToInt32(SheetView.Rows.Count / 6);
					// Data rows are read from m_sheet; the header and progress figures above are
					// read through SheetView.
					for (int row = 0; row < this.m_sheet.Rows.Count; row++)
					{
						for (int col = 1; col < this.m_sheet.Columns.Count - 1; col++)
						{
							string strCSVEnter;
							// Columns 1 to Count − 2 get a trailing comma; the last column is
							// handled after the loop with a line break instead.
							if (m_sheet.Cells[row, col].Formula != "")
							{
								if (((m_sheet.Cells[row, col].Formatter != null) && (m_sheet.Cells[row, col].Formatter is GeneralCellType)) && (((GeneralCellType)m_sheet.Cells[row, col].Formatter).NumberFormat == null))
								{
									strCSVEnter = m_sheet.GetValue(row, col) + ",";
								}
								else
								{
									strCSVEnter = m_sheet.GetText(row, col) + ",";
								}
							}
							else if ((m_sheet.Cells[row, col].Formatter != null) && (m_sheet.Cells[row, col].Formatter is GeneralCellType))
							{
								if (((GeneralCellType)m_sheet.Cells[row, col].Formatter).FormatString == null)
								{
									strCSVEnter = m_sheet.GetValue(row, col) + ",";
								}
								else if ((((GeneralCellType)m_sheet.Cells[row, col].Formatter).FormatString.IndexOf("%") > 0) || ((GeneralCellType)m_sheet.Cells[row, col].Formatter).IsDateFormat)
								{
									strCSVEnter = m_sheet.GetText(row, col) + ",";
								}
								else
								{
									strCSVEnter = m_sheet.GetValue(row, col) + ",";
								}

							}
							else if ((m_sheet.Cells[row, col].Formatter != null) && (m_sheet.Cells[row, col].Formatter is DateTimeCellType))
							{
								strCSVEnter = m_sheet.GetText(row, col) + ",";
							}
							else if (m_sheet.GetValue(row, col) is DateTime)
							{
								strCSVEnter = m_sheet.GetText(row, col) + ",";
							}
							else
							{
								strCSVEnter = m_sheet.GetValue(row, col) + ",";
							}
							// Each field is passed with its delimiter attached;
							// ConvertToQuotationStringForCSV strips it, quotes the value when
							// needed and puts it back.
							bw.Write(ToShiftJis(ConvertToQuotationStringForCSV(strCSVEnter, false)));
						}
						string strCSVEnter1;
						// The last column uses the same value-or-text choice as the loop above,
						// ending with a line break.
						if (m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formula != "")
						{
							if (((m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter != null) && (m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter is GeneralCellType)) && (((GeneralCellType)m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter).NumberFormat == null))
							{
								strCSVEnter1 = m_sheet.GetValue(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
							}
							else
							{
								strCSVEnter1 = m_sheet.GetText(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
							}
						}
						else if ((m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter != null) && (m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter is GeneralCellType))
						{
							if (((GeneralCellType)m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter).FormatString == null)
							{
								strCSVEnter1 = m_sheet.GetValue(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
							}
							else if ((((GeneralCellType)m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter).FormatString.IndexOf("%") > 0) || ((GeneralCellType)m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter).IsDateFormat)
							{
								strCSVEnter1 = m_sheet.GetText(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
							}
							else
							{
								strCSVEnter1 = m_sheet.GetValue(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
							}

						}
						else if ((m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter != null) && (m_sheet.Cells[row, m_sheet.Columns.Count - 1].Formatter is DateTimeCellType))
						{
							strCSVEnter1 = m_sheet.GetText(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
						}
						else if (m_sheet.GetValue(row, m_sheet.Columns.Count - 1) is DateTime)
						{
							strCSVEnter1 = m_sheet.GetText(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
						}
						else
						{
							strCSVEnter1 = m_sheet.GetValue(row, m_sheet.Columns.Count - 1) + Environment.NewLine;
						}
						bw.Write(ToShiftJis(ConvertToQuotationStringForCSV(strCSVEnter1, true)));

						nNumProc++;
						// Progress is reported only for the Excel conversion path, where the bar
						// is already running from 30.
						if (bIsExcel && nNumProc > nSetpercentconst)
						{
							nPercent2 = nPercent2 + 5;
							nNumProc = 0;
							UpdateReadingProgress(nPercent2);
						}
					}
					bw.Close();
				}
				fs.Close();
			}
			catch (Exception ex)
			{
				// ファイルへの書き込みに失敗
				ItiApp.WriteBJYLogFile(ex.Message.ToString());
				return false;
			}
			return true;
		}


		/// <summary>
		/// 表をExcelファイルに出力する
		/// </summary>
		/// <param name="strFileName"></param>
		/// <returns></returns>
		private bool ExportExcelFile(string strFileName)
		{
			// Saves a copy of the first sheet as an Excel file. The sheet is cloned into
			// SpreadForPrint, so the shown table is not changed.
			if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1)
			{
				return false;
			}
			ItiApp.MainFrame.SpreadForPrint.Sheets.Clear();
			ItiApp.MainFrame.SpreadForPrint.Sheets.Add((SheetView)ItiApp.MainFrame.GetSpread().Sheets[0].Clone());
			SheetView spreadsheet = ItiApp.MainFrame.SpreadForPrint.Sheets[0];
			// The print column is removed from the copy, and column numbering starts at 1 so that
			// the first data column is numbered 1 in the saved file.
			spreadsheet.Columns.Remove(0, 1);
			spreadsheet.StartingColumnNumber = 1;
			//ヘッダー行の追加
			if (SheetView.ColumnHeaderRowCount == 2)
			{
				// When there are two header rows, the item names from header row 1 are inserted as
				// a new first data row, so they survive as ordinary cells in the saved file.
				spreadsheet.Rows.Add(0, 1);
				CustomCellType normalCellType = new CustomCellType();
				normalCellType.FormatString = "N";
				for (int c = 0; c < spreadsheet.Columns.Count; c++)
				{
					spreadsheet.Cells[0, c].CellType = normalCellType;
					spreadsheet.SetValue(0, c, Convert.ToString(spreadsheet.ColumnHeader.Cells.Get(1, c).Value));
				}
			}
			try
			{
				//文字列の初期設定
				for (int r = 0; r < spreadsheet.Rows.Count; r++)
				{
					for (int c = 0; c < spreadsheet.Columns.Count; c++)
					{
						// String cells get a multi-line text type so that embedded line breaks
						// stay part of one text cell.
						if (spreadsheet.GetValue(r, c) is String == true)
						{
							string str = (string)spreadsheet.GetValue(r, c);
							TextCellType col = new TextCellType();
							// 複数行の文字列を表示する
							col.Multiline = true;
							spreadsheet.Cells[r, c].CellType = col;
							spreadsheet.Cells[r, c].Value = str;
						}
					}
				}
				ItiApp.MainFrame.SpreadForPrint.SaveExcel(strFileName);
			}
			catch
			{
				// On a save exception SpreadForPrint still holds the copied sheet; it is cleared
				// only after a successful save.
				return false;
			}
			ItiApp.MainFrame.SpreadForPrint.Sheets.Clear();
			return true;
		}
		/// <summary>
		///表の引用符を取り除き，２つずつになっている引用符表記を１つずつにして戻す
		/// </summary>
		/// <param name="str">strを使用する</param>
		/// <returns>引用符戻しを行った値</returns>
		private string ConvertToUnQuotationString(string str)
		{
			// Undoes CSV quoting. A field not starting with a quote is returned unchanged.
			// Otherwise the first and last characters are dropped and each "" becomes ". For
			// "a""b" the inner text a""b becomes a"b.
			if (str.Length == 0)
			{
				return str;
			}
			string strDouble;
			int nCnt;
			char chStr = str[0];
			if (chStr.CompareTo('"') != 0)
			{
				return str;
			}
			strDouble = "";
			str = str.Substring(1, str.Length - 2);
			for (nCnt = 0; nCnt < str.Length; nCnt++)
			{
				// After a quote is appended, the next character is skipped, so each doubled quote
				// produces a single one.
				if (str[nCnt].CompareTo('"') == 0)
				{
					strDouble = strDouble + "\"";
					nCnt = nCnt + 1;
				}
				else
				{
					strDouble = strDouble + str[nCnt];
				}
			}
			return strDouble;
		}
		/// <summary>
		/// CSV出力用引用符付け加えメソッド
		/// </summary>
		/// <param name="str">処理させる文字列</param>
		/// <param name="bLastColumn">最終列かどうか</param>
		/// <returns></returns>
		private string ConvertToQuotationStringForCSV(string str, bool bLastColumn)
		{
			// Takes a field that ends with its delimiter, a ',' or a two-character line break for
			// the last column, and returns it quoted as needed with the same delimiter. For "a,b,"
			// the field a,b becomes "a,b" with the quotes, followed by the comma.
			if (str == null || str.Length == 0)
			{
				return "";
			}
			// An empty cell shows up as a bare delimiter and is returned as it is.
			if (str == "," || str == "\r\n" || str == "\r")
			{
				return str;
			}
			//末尾の区切りを取り除く
			if (bLastColumn)
			{
				// Two characters are removed for the last column because Environment.NewLine is
				// CRLF here.
				str = str.Substring(0, str.Length - 2);
			}
			else
			{
				str = str.Substring(0, str.Length - 1);
			}
			String strBuffer = "";
			strBuffer = ConvertToQuotationString(str);
			if (bLastColumn)
			{
				strBuffer = strBuffer + Environment.NewLine;
			}
			else
			{
				strBuffer = strBuffer + ',';
			}
			return strBuffer;
		}
		/// <summary>
		/// 項目名・説明文に対して，csv出力用に文字列を修正する
		/// "を""にする。，や"を含む場合は"で囲む
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string ConvertToQuotationString(string str)
		{
			// Doubles every quote and wraps the value in quotes when it contains a comma or a
			// quote. He said "hi" becomes "He said ""hi""" with outer quotes added.
			string strDouble = "";
			bool isSepNum = false;
			if (str == null || str == "")
			{
				return "";
			}
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i].CompareTo(',') == 0 || str[i].CompareTo('"') == 0)
				{
					isSepNum = true;
				}
				if (str[i].CompareTo('"') == 0)
				{
					strDouble += "\"\"";
				}
				else
				{
					strDouble = strDouble + str[i];
				}
			}
			// Line breaks inside a value become LF only; a value with a line break but no comma or
			// quote is not wrapped in quotes.
			strDouble = strDouble.Replace("\r\n", "\n");
			if (isSepNum)
			{
				strDouble = "\""+strDouble+"\"";
			}
			return strDouble;
		}
		/// <summary>
		/// Loads a file through the same loaders as OpenTable, without InitTable, progress handling
		/// or header handling, and reports its column count, print column included. It returns -1
		/// when the name has no extension or the loader fails, and -2 when no sheet ends up loaded.
		/// An unknown extension leaves bOK true with SheetView null, so it returns -2.
		/// </summary>
		public int GetTempColumnCount(String strFileName)
		{
			Boolean bOK = true;
			FpSpread fpSpread = ItiApp.MainFrame.GetSpread();
			// All sheets of the main spread are cleared and the current sheet is disposed before
			// loading, so calling this replaces the displayed table.
			fpSpread.Sheets.Clear(); // ver 5.0.16
			if (this.SheetView != null)
			{
				this.SheetView.Dispose();
				this.SheetView = null;
			}
			int idxPoint = strFileName.LastIndexOf(".");
			if (idxPoint < 0)
			{
				return -1;
			}
			//拡張子の取得
			string ext = strFileName.Substring(idxPoint + 1, strFileName.Length - idxPoint - 1);
			ext = ext.ToLower();
			if (ext == "csv")
			{
				bOK = this.MakeDataTable(strFileName, 0, false);
			}
			if (ext == "xls" || ext == "xlsx")
			{
				bOK = this.MakeExcelTable(strFileName);
			}
			if (ext == "sid")
			{
				bOK = this.MakeWCSTable(strFileName);
			}
			if (!bOK)
			{
				return -1;
			}
			if (this.SheetView != null)
			{
				return this.SheetView.ColumnCount;
			}
			else
			{
				return -2;
			}
		}
		#endregion

		#region 各種ツール処理
		/// <summary>列と行のセルのサイズを自動調整</summary>
		internal void AutoSize(Boolean bIsReadExcel)
		{
			// Sizes the row header, then every column and row, to its preferred size. Progress
			// counts from 0 in +5 steps, whatever percent the caller had reached.
			if ((object)SheetView == null && ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
			{
				SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			if ((object)SheetView == null)
			{
				return;
			}
			int nLabelWidth = Convert.ToInt32(SheetView.RowHeader.Columns[0].GetPreferredWidth());
			float fHazumi = 0;
			// In the UI the row header width is the measured width of the row-count text in the
			// spread font, so 1500 rows measures "1500".
			if (!ItiApp.IsProcessCommandLine)
			{
				Graphics g = ItiApp.MainFrame.GetSpread().CreateGraphics();
				SizeF size = g.MeasureString(SheetView.RowCount.ToString(), ItiApp.MainFrame.GetSpread().Font);
				fHazumi = size.Width;
				g.Dispose();
			}
			else
			{
				// Without a UI, the row header's preferred width is used, scaled by 4/3 from 1000
				// rows on to fit the extra digit.
				fHazumi = Convert.ToInt32(SheetView.Rows.Count < 1000 ? 
					SheetView.RowHeader.Columns[0].GetPreferredWidth() : 
					SheetView.RowHeader.Columns[0].GetPreferredWidth() * 4 / 3);
			}
			// Ten pixels are added to the measured width as padding.
			SheetView.RowHeader.Columns[0].Width = fHazumi + 10; // はみ出した分の計算
			int nSetpercentconst;
			// A progress step comes every tenth (Excel) or twentieth of columns plus rows. With 10
			// columns and 190 rows the twentieth is 10, so the bar moves after every 11 items.
			if (bIsReadExcel)
			{
				nSetpercentconst = Convert.ToInt32((SheetView.Columns.Count + SheetView.Rows.Count) / 10);
			}
			else
			{
				nSetpercentconst = Convert.ToInt32((SheetView.Columns.Count + SheetView.Rows.Count) / 20);
			}
			int nSetpercent = 0;
			int nPercent = 0;
			int nMaxCol;
			// Columns are sized from last to first; the print column is always fixed at 60 pixels.
			for (nMaxCol = SheetView.Columns.Count - 1; nMaxCol >= 0; nMaxCol--)
			{
				if (nMaxCol == 0)
				{
					SheetView.Columns[nMaxCol].Width = 60;
				}
				else
				{
					SheetView.Columns[nMaxCol].Width = Convert.ToInt32(SheetView.GetPreferredColumnWidth(nMaxCol, false));
				}
				nSetpercent++;
				if (nSetpercent > nSetpercentconst)
				{
					nSetpercent = 0;
					nPercent += 5;
					this.UpdateSizingProgress(nPercent);
				}
			}
			nSetpercent = 0;
			int nMaxRow;
			for (nMaxRow = SheetView.Rows.Count - 1; nMaxRow >= 0; nMaxRow--)
			{
				SheetView.Rows[nMaxRow].Height = Convert.ToInt32(SheetView.GetPreferredRowHeight(nMaxRow, false));
				nSetpercent++;
				if (nSetpercent > nSetpercentconst)
				{
					nSetpercent = 0;
					nPercent += 5;
					this.UpdateSizingProgress(nPercent);
				}
			}

			// Only non-Excel loads close the dialog here; for Excel reads the caller closes it
			// after its remaining steps.
			if (!bIsReadExcel)
			{
				this.UpdateSizingProgress(101);
			}
		}

		/// <summary>文字の大きさのレートを変更する</summary>
		internal void Zoom(Object sender, EventArgs e)
		{
		}

		/// <summary>列サイズを一括変更</summary>
		internal void ReSizeColumns()
		{
			// Sets one width and one height for every column and row, with an undo entry. Any
			// exception is logged and the method returns without rethrowing.
			try
			{
				if ((object)SheetView == null && ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
				{
					SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
				}
				if ((object)SheetView == null)
				{
					return;
				}
				PropSheet.TableView.SetCellSize preFrm = new PropSheet.TableView.SetCellSize();
				// The dialog starts from column 1 and row 1, the first data column and the second
				// row.
				preFrm.numericUpDownWidth.Value = Convert.ToDecimal(SheetView.GetColumnWidth(1));
				preFrm.numericUpDownHeight.Value = Convert.ToDecimal(SheetView.GetRowHeight(1));
				if (preFrm.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
				{
					return;
				}
				// The undo entry stores every row height and then every column width. Undo's
				// ChangeCellSizes reads rows from index 0 and columns starting at an offset equal
				// to the row count, which matches this order.
				ItiUnRedoInstance UnRedotemp = new ItiUnRedoInstance();
				UnRedotemp.ActionName = BelneTo.Properties.Resources.ContextMenuChangeCellSizes;
				UnRedotemp.Action = ItiUnRedoAction.ChangeCellSizes;
				// The range starts at (0, 0) and spans the whole sheet, so undo restores the print
				// column's width as well.
				UnRedotemp.Range = new CellRange(0, 0, SheetView.RowCount, SheetView.ColumnCount);
				UnRedotemp.Changes = new List<Int32>();
				for (int r = 0; r < SheetView.RowCount; r++)
				{
					UnRedotemp.Changes.Add(SheetView.GetRowHeight(r));
				}
				for (int c = 0; c < SheetView.ColumnCount; c++)
				{
					UnRedotemp.Changes.Add(SheetView.GetColumnWidth(c));
				}
				AddAction(UnRedotemp);

				int columnVal = Convert.ToInt32(preFrm.numericUpDownWidth.Value);
				int rowVal = Convert.ToInt32(preFrm.numericUpDownHeight.Value);

				// The undo entry is already on the stack when this check returns, so a value below
				// 1 still leaves an entry that restores the same sizes.
				if (rowVal < 1 || columnVal < 1)
				{
					return;
				}
				// The new width is applied to the print column too.
				for (int c = 0; c < SheetView.Columns.Count; c++)
				{
					SheetView.SetColumnWidth(c, columnVal);
				}
				for (int r = 0; r < SheetView.Rows.Count; r++)
				{
					SheetView.SetRowHeight(r, rowVal);
				}
			}
			catch (Exception e)
			{
				ItiApp.WriteBJYLogFile(e.ToString());
			}
		}
		#endregion

		#region イベント
		/// <summary>キー入力時の挙動</summary>
		internal void KeyDown(KeyEventArgs e)
		{
			// Handles Delete and Enter on the first sheet of the main spread; other keys pass
			// through unhandled.
			FpSpread spread = ItiApp.MainFrame.GetSpread();
			if (spread.Sheets.Count < 1)
			{
				return;
			}
			Keys keys = e.KeyCode;
			switch (keys)
			{
				// Delete clears the formula and then the text of every cell in each selected
				// range.
				case Keys.Delete:
					// 選択範囲を取得する
					CellRange[] selections = spread.Sheets[0].GetSelections();
					if ((object)SheetView == null)
					{
						SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
						if ((object)SheetView == null)
						{
							return;
						}
					}
					foreach (CellRange range in selections)
					{
						int nRow = 0;
						int nRowCount = 0;
						int nCol = 0;
						int nColCount = 0;
						nRow = range.Row;
						nRowCount = range.RowCount;
						nCol = range.Column;
						nColCount = range.ColumnCount;
						// A row value of -1 means whole columns were selected, so every row is
						// cleared.
						if ((range.Row == -1) || (range.RowCount == -1))
						{
							nRow = 0;
							nRowCount = SheetView.RowCount;
						}
						// A column value of -1 means whole rows were selected; clearing then
						// starts at column 1, so print checkboxes stay. A range that names column
						// 0 explicitly still clears it.
						if ((range.Column == -1) || (range.ColumnCount == -1))
						{
							nCol = 1;
							nColCount = SheetView.ColumnCount - 1;
						}
						for (int j = nCol; j < (nCol + nColCount); j++)
						{
							for (int k = nRow; k < (nRow + nRowCount); k++)
							{
								SheetView.SetFormula(k, j, "");
								SheetView.SetText(k, j, "");
							}
						}
					}
					return;
				// Enter moves the active cell one step in the direction set by m_enterAction.
				case Keys.Return: // キーボードの入力Enterの処理
					int nTargetCol = spread.Sheets[0].ActiveColumnIndex;
					int nTargetRow = spread.Sheets[0].ActiveRowIndex;
					switch (m_enterAction)
					{
						case ItiTableEnterAction.left:
							nTargetCol--;
							break;
						case ItiTableEnterAction.up:
							nTargetRow--;
							break;
						case ItiTableEnterAction.down:
							nTargetRow++;
							break;
						case ItiTableEnterAction.right:
							nTargetCol++;
							break;
						// An unknown direction returns without marking the key handled, so the
						// spread's default handling applies.
						default:
							return;
					}
					// The target is kept within columns 1 to Count − 1 and rows 0 to Count − 1, so
					// Enter never lands on the print column; moving left from column 1 stays on
					// column 1.
					nTargetCol = Math.Min(spread.Sheets[0].Columns.Count - 1, Math.Max(1, nTargetCol));
					nTargetRow = Math.Min(spread.Sheets[0].Rows.Count - 1, Math.Max(0, nTargetRow));
					spread.Sheets[0].ActiveRowIndex = nTargetRow;
					spread.Sheets[0].ActiveColumnIndex = nTargetCol;
					spread.Sheets[0].AddSelection(nTargetRow, nTargetCol, 1, 1);
					// Marking the key handled and suppressing it stops the spread from also moving
					// the cell on Enter.
					e.Handled = true;
					e.SuppressKeyPress = true;
					break;
			}
		}
		#endregion

		#region ITI
		/// <summary>
		/// 旧形式の表データをインポートする。
		/// </summary>
		/// <param name="strItiRect">タグ形式の文字列</param>
		internal void ParsingItiXML(string strItiRect)
		{
			// Parses the older tagged table text into the sheet. Each pass takes the text before
			// the next "</", reads the tag and value inside it, and applies them. Row tags fill
			// cells through SetText and SetPrintCheck; the other tags set the selection, column
			// count, header and print settings, which are applied after the loop.
			string strReadText = strItiRect;
			string strTag;
			string strValue;
			string strBuf;
			int nStart;
			int nEnd;
			int nRow = 0;
			int nCol = 0;
			int nMaxCol = 0;
			int nSelectRow = 0;
			Boolean bRetValHeader = false;
			// The header flag is cleared first, so the SetHeader(true) below always goes through
			// when the data requests a header.
			m_bSetHeader = false;
			try
			{
				//印刷情報設定の反映
				PrintInfo pri = new PrintInfo();
				// The paper code defaults to 9 when no paper tag is present.
				int nPaperSize = 9;
				//１タグの読み込みが終わったら、ループさせる
				while (strReadText.Length > 0)
				{
					// 終了タグの位置を取得
					nEnd = strReadText.IndexOf("</");
					if (nEnd < 0)
					{
						nEnd = strReadText.Length;
					}
					// strValue is the text before "</". The next line removes it plus three more
					// characters, "</" and the first letter of the tag name. The rest of the
					// closing tag is left at the front and skipped on the next pass, because
					// parsing starts from the next "<". For "<Row>1,a</Row><nCols>2</nCols>" the
					// next pass sees "ow><nCols>2".
					strValue = strReadText.Substring(0, nEnd);
					// 取得済みのデータを削除
					strReadText = strReadText.Remove(0, Math.Min(strReadText.Length, nEnd + 3));
					nStart = strValue.IndexOf("<");
					if (nStart < 0)
					{
						break;
					}
					nEnd = strValue.IndexOf(">", nStart);
					if (nEnd < 0)
					{
						break;
					}
					// The tag name is the text between the first "<" and the following ">"; the
					// value starts just after "<tag>".
					strTag = strValue.Substring(nStart + 1, nEnd - nStart - 1);
					nStart = strValue.IndexOf("<" + strTag + ">") + strTag.Length + 2;
					nEnd = strValue.Length;
					if (nEnd < 0)
					{
						// 終了タグがない場合は次にあった終了タグまで取得
						if (strReadText.IndexOf("</" + strTag) <= -1)
						{
							continue;
						}
						strValue = strValue.Substring(nStart, strValue.Length - nStart) + strReadText.Substring(0, strReadText.IndexOf("</" + strTag));
					}
					else
					{
						// 値を取得
						strValue = strValue.Substring(nStart, nEnd - nStart);
					}
					// Empty values are skipped, so an empty Row tag adds no row.
					if (strValue == "")
					{
						continue;
					}
					switch (strTag)
					{
						// A Row value is "printflag,cell1,cell2,…": a flag of 0 unticks the row
						// and any other integer ticks it. The cells are split with the same
						// quote-aware rules as MakeDataTable, and nRow moves to the next row.
						case "Row":
							strValue = strValue.Replace("<Row>", "");
							strValue = strValue.Replace("</Row>", "");

							nCol = 0;
							int nValCalc = strValue.IndexOf(",");
							string strVal = strValue.Substring(0, nValCalc);
							//印刷が０ならチェック外れる
							SetPrintCheck(nRow, !(Convert.ToInt32(strVal) == 0));
							// The print flag and its comma are removed before the cells are split.
							strValue = strValue.Remove(0, nValCalc + 1);
							int iMinString = 0; //文字列の位置を0で初期化する
							int iMinStringStock = -1;   //カンマの位置で初期値を-1とする
							int iMinDQuot = -1; //引用符の位置で初期値を-1とする
							//カンマ取った後を文字列最大になるまで繰り返す
							while (iMinString < strValue.Length)
							{
								// The same three cases as MakeDataTable: no comma left, a comma
								// before any quote, or a quoted field whose end is found by
								// counting quotes.
								iMinStringStock = strValue.IndexOf(",", iMinString);   //カンマを検索
								iMinDQuot = strValue.IndexOf("\"", iMinString);   //引用符を検索
								if (iMinStringStock == -1)  //カンマが見つからない（行の最後の項目）
								{
									strBuf = strValue.Substring(iMinString);
									iMinString = strValue.Length;
									SetText(nRow, nCol, ConvertToUnQuotationString(strBuf));
								}
								//引用符を含まない場合
								else if (iMinDQuot == -1 || iMinStringStock < iMinDQuot)
								{
									//項目名を切り出す
									strBuf = strValue.Substring(iMinString, iMinStringStock - iMinString);
									//次の項目名取得のための処理
									iMinString = iMinStringStock + 1;
									//項目名のさし変え
									SetText(nRow, nCol, ConvertToUnQuotationString(strBuf));
								}
								//引用符を含む場合
								else
								{
									//項目名を切り出す
									int nCount = 0;
									int nEndNum = -1;
									// Scanning starts one past the opening quote, and the first
									// non-quote character after an odd number of quotes marks the
									// field end.
									for (int i = iMinDQuot + 1; i < strValue.Length; i++) // 開始の引用符は探さなくていいから１足す
									{
										if (strValue[i].CompareTo('"') == 0)
										{
											nCount++;
											if (i == strValue.Length - 1)
											{
												nEndNum = i + 1;
											}
										}
										else
										{
											if (nCount % 2 == 1)
											{
												nEndNum = i;
												break;
											}
										}
									}
									strBuf = strValue.Substring(iMinString, nEndNum - iMinString);
									//次の項目名取得のための処理：閉じ引用符＋1
									iMinString = nEndNum + 1;
									//項目名のさし変え
									SetText(nRow, nCol, ConvertToUnQuotationString(strBuf));
								}
								nCol++;
							}
							// An empty cell list or a trailing comma adds one empty cell, which is
							// the last field the loop above does not produce.
							if (strValue.Length == 0 || strValue[strValue.Length - 1] == ',')
							{
								SetText(nRow, nCol, "");
								nCol++;
							}
							nRow++;
							break;
						case "m_bSetItemName":
							// Only the value "1" turns the item-name header on.
							bRetValHeader = (strValue == "1");
							break;
						case "m_nSelectRow":
							nSelectRow = Convert.ToInt32(strValue);
							break;
						case "nRows":
							// The row count is only converted, so a non-numeric value throws and
							// ends parsing in the catch; the real row count comes from the Row
							// tags.
							Convert.ToInt32(strValue);
							break;
						case "nCols":
							// The stored count excludes the print column; the sheet is set to
							// nCols + 1 columns after the loop.
							nMaxCol = Convert.ToInt32(strValue);
							break;
						case "m_bPrintBorder":
							if (Convert.ToInt32(strValue) == 0)
							{
								pri.ShowBorder = false;
							}
							else
							{
								pri.ShowBorder = true;
							}
						break;
						case "m_bPrintColor":
							if (Convert.ToInt32(strValue) == 0)
							{
								pri.ShowColor = false;
							}
							else
							{
								pri.ShowColor = true;
							}
						break;
						case "m_bPrintGrid":
							if (Convert.ToInt32(strValue) == 0)
							{
								pri.ShowGrid = false;
							}
							else
							{
								pri.ShowGrid = true;
							}
						break;
						case "m_bPrintShadow":
							if (Convert.ToInt32(strValue) == 0)
							{
								pri.ShowShadows = false;
							}
							else
							{
								pri.ShowShadows = true;
							}
						break;
						case "m_bPrintUseData":
							if (Convert.ToInt32(strValue) == 0)
							{
								pri.UseMax = false;
							}
							else
							{
								pri.UseMax = true;
							}
						break;
						case "m_nPrintOrient":
							int intCase;
							intCase = Convert.ToInt32(strValue);
							// Orientation 2 means landscape; every other value gives portrait.
							if (intCase == 2)
							{
								pri.Orientation = PrintOrientation.Landscape;
							}
							else
							{
								pri.Orientation = PrintOrientation.Portrait;
							}
						break;
						case "m_nPrintPageBreakMode":
							int intCaseorder;
							intCaseorder = Convert.ToInt32(strValue);
							// Page order 2 means across then down; every other value gives down
							// then across.
							if (intCaseorder == 2)
							{
								pri.PageOrder = PrintPageOrder.OverThenDown;
							}
							else
							{
								pri.PageOrder = PrintPageOrder.DownThenOver;
							}
						break;
						case "m_nPrintPaperSize":
							//用紙サイズの設定
							nPaperSize = Convert.ToInt32(strValue);
							// The paper code is looked up by RawKind among the printer's paper
							// sizes; with no match, or no print document on the command line, the
							// default PrintInfo paper is kept.
							if (!ItiApp.IsProcessCommandLine)
							{
								foreach (PaperSize s in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSizes)
								{
									if (s.RawKind == nPaperSize)
									{
										pri.PaperSize = s;
										ItiApp.WriteBJYLogFile("PRINT LOG : ItiTableView.cs File  01 PaperSize.RawKind = " + pri.PaperSize.RawKind);
										break;
									}
								}
							}
							else
							{
								if (ItiApp.printDocument != null)
								{
									foreach (PaperSize paper in ItiApp.printDocument.PrinterSettings.PaperSizes)
									{
										if (paper.RawKind == nPaperSize)
										{
											pri.PaperSize = paper;
											ItiApp.WriteBJYLogFile("PRINT LOG : ItiTableView.cs File  02 PaperSize.RawKind = " + pri.PaperSize.RawKind);
											break;
										}
									}
								}
							}
						break;
						// Margin tags are in mm and are converted to hundredths of an inch: "24"
						// gives 24 / 0.254 ≈ 94.49, stored as 94.
						case "m_fPrintBottomMargin":
							//印刷余白の取得
							pri.Margin.Bottom = Convert.ToInt32(Convert.ToSingle(strValue) / fMmPerHundredthInch);
						break;
						case "m_fPrintLeftMargin":
							pri.Margin.Left = Convert.ToInt32(Convert.ToSingle(strValue) / fMmPerHundredthInch);
						break;
						case "m_fPrintRightMargin":
							pri.Margin.Right = Convert.ToInt32(Convert.ToSingle(strValue) / fMmPerHundredthInch);
						break;
						case "m_fPrintTopMargin":
							pri.Margin.Top = Convert.ToInt32(Convert.ToSingle(strValue) / fMmPerHundredthInch);
						break;
						// Port and printer names are read past without being stored.
						case "PortName":
						break;
						case "PrinterName":
						break;
					}
				}
				if ((object)SheetView != null)
				{
					SetPrintInfo(pri);
				}
				// The stored selection row is applied before the header is set.
				SheetView.ActiveRowIndex = nSelectRow;
				// The sheet is forced to exactly nCols data columns plus the print column, which
				// can cut or add columns beyond those filled by Row tags.
				if (SheetView.ColumnCount != nMaxCol + 1)
				{
					SheetView.ColumnCount = nMaxCol + 1;
				}
				//項目名の設定がONの場合はヘッダーを設定する
				if (bRetValHeader)
				{
					SetHeader(true);
					// SetHeader removes row 0 into the header, so the selected row index moves up
					// by one.
					SheetView.ActiveRowIndex -= 1;
				}
				// Every data cell gets the "N" custom type, but the print column keeps its
				// checkboxes.
				HookEditor();
				CustomCellType cd = new CustomCellType();
				cd.FormatString = "N";
				for (int rcnt = 0; rcnt < SheetView.Rows.Count; rcnt++)
				{
					for (int colCnt = 1; colCnt < SheetView.Columns.Count; colCnt++)
					{
						SheetView.Cells[rcnt, colCnt].CellType = cd;
					}
				}
			}
			catch (Exception e)
			{
				ItiApp.WriteBJYLogFile(e.ToString());
			}
			finally
			{
				// Separators are reapplied even when parsing failed partway, so the cells already
				// loaded follow m_bSetSeperator.
				SetSeperator(m_bSetSeperator);
			}
		}

		/// テーブルの数値に対して「,」の有無を切り替える
		internal void SetSeperator(Boolean bUseSeperator)
		{
			String strBuffer = "";
			// Turns number grouping on or off for data cells of the custom type. When on, numeric
			// text is written back through Text so the cell type can reformat it. When off, string
			// values are stored back unchanged and other values are stored as their text with
			// commas removed, so 1,234,567 becomes the string 1234567.
			NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
			String sepDam = nfi.NumberGroupSeparator;
			if ((object)SheetView == null)
			{
				return;
			}

			// The loop starts at column 1, so print checkboxes are never touched.
			for (int r = 0; r < SheetView.RowCount; r++)
			{
				for (int c = 1; c < SheetView.ColumnCount; c++)
				{
					strBuffer = SheetView.GetText(r, c);
					if ((SheetView.GetCellType(r, c) is CustomCellType) == true)
					{
						//カンマ表示設定
						SheetView.GetCellType(r, c);
						if (bUseSeperator)
						{
							if (ItiApp.IsNumeric(strBuffer, false))
							{
								SheetView.Cells[r, c].Text = strBuffer;
							}
						}
						//カンマを取る
						else
						{
							object obj = SheetView.GetValue(r, c);
							if ((obj as String) != null)
							{
								SheetView.Cells[r, c].Value = strBuffer;
							}
							else
							{
								strBuffer = strBuffer.Replace(",", "");
								SheetView.Cells[r, c].Value = strBuffer;
							}
						}
					}
				}
			}
			// Raising the change events across the whole sheet and refreshing the spread makes the
			// rewritten cells redraw.
			SheetView.RaiseCellChanged(-1, -1, -1, -1);
			SheetView.RaisePropertyChanged("CellType");
			if (!ItiApp.IsProcessCommandLine)
			{
				ItiApp.MainFrame.GetSpread().Refresh();
			}
			else
			{
				ItiApp.fpSpread.Refresh();
			}
		}

		//ヘッダー表示の切り替え
		internal void SetHeader(Boolean bSetHeader)
		{
			//変更がない時は処理しない
			if (m_bSetHeader == bSetHeader)
			{
				return;
			}
			// Moves the first data row into a second column-header row when turning on, and back
			// out when turning off. In the UI this runs only when the spread has exactly one
			// sheet.
			if (!ItiApp.IsProcessCommandLine)
			{
				if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
				{
					return;
				}
			}

			if ((object)SheetView == null)
			{
				if (!ItiApp.IsProcessCommandLine)
				{
					SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
				}
				else
				{
					SheetView = ItiApp.fpSpread.Sheets[0];
				}
			}
			//存在チェック
			if (m_bSetHeader && SheetView.ColumnHeaderRowCount < 2)
			{
				// The flag says a header is set but the sheet has only one header row, so there is
				// nothing to move back, and the change stops.
				MessageBox.Show("Already set up a column header, but there is no the header which users set.");
				return;
			}
			//設定行チェック
			if (bSetHeader && SheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Data) < 1)
			{
				// Turning the header on needs data in row 1 or later, so at least one row stays
				// after row 0 moves into the header.
				MessageBox.Show("項目名の設定を行うには２行以上の表データを作成してください。");
				return;
			}
			// The flag is set before the sheet changes, so a later call with the same value
			// returns early.
			m_bSetHeader = bSetHeader;
			if (m_bSetHeader)
			{
				// Header row 0 keeps the column labels and header row 1 receives row 0's values.
				// For rows [名前, 年齢] and [A, 30] the header shows 名前 and 年齢, and A, 30 becomes the
				// first data row.
				SheetView.ColumnHeaderRowCount = 2;
				// Row 0's print flag is remembered so that turning the header off can restore it.
				bPreHeaderValue = (SheetView.GetValue(0, 0) != null) && (Boolean)SheetView.GetValue(0, 0);
				for (int i = 1; i < SheetView.Columns.Count; i++)
				{
					SheetView.ColumnHeader.Cells.Get(0, i).Value = SheetView.Columns.Get(i).Label;
					// Empty cells are shown in the header as a single space.
					if ((SheetView.Cells[0, i].Value == null) || ((SheetView.Cells[0, i].Value as string) == ""))
					{
						SheetView.ColumnHeader.Cells.Get(1, i).Value = " ";
					}
					else
					{
						SheetView.ColumnHeader.Cells.Get(1, i).Value = SheetView.Cells[0, i].Value;
					}
					SheetView.ColumnHeader.Cells.Get(1, i).HorizontalAlignment = CellHorizontalAlignment.Center;
					SheetView.ColumnHeader.Cells.Get(1, i).VerticalAlignment = CellVerticalAlignment.Center;
				}
				//１行目は削除する
				SheetView.Rows.Remove(0, 1);
			}
			else
			{
				// Turning off inserts a new row 0 and copies header row 1 back into it as text.
				SheetView.Rows.Add(0, 1);
				CustomCellType cd = new CustomCellType();
				cd.FormatString = "N";
				for (int i = 1; i < SheetView.Columns.Count; i++)
				{
					SheetView.Cells[0, i].CellType = cd;
					String strVal = SheetView.ColumnHeader.Cells.Get(1, i).Text;
					object strObject = SheetView.ColumnHeader.Cells.Get(1, i).Value;
					SheetView.SetText(0, i, strVal);
					//カンマ表示設定
					if (!m_bSetSeperator)
					{
						// Without separators, non-string header values lose their commas again,
						// which keeps them consistent with what SetSeperator(false) does.
						if ((strObject as string) == null)
						{
							strVal = strVal.Replace(",", "");
						}
						SheetView.SetValue(0, i, strVal);
					}
				}
				//ヘッダーを消して、行0番目を通常の行に戻す
				SheetView.ColumnHeaderRowCount = 1;
				CustomCheckCellType ct = new CustomCheckCellType();
				// The restored row 0 gets a checkbox holding its saved print flag.
				SheetView.Cells[0, 0].CellType = ct;
				SheetView.SetValue(0, 0, bPreHeaderValue);
			}
		}
		#endregion

		#region プログレスバー
		// ver 5.0.9

		/// <summary>プログレスバーを表示してパーセントを上昇させる</summary>
		internal void UpdateReadingProgress(int nPercent)
		{
			// Updates the shared progress dialog. Nothing is shown while IsTempSpread is set.
			if (ItiApp.IsTempSpread)
			{
				return;
			}
			// Values outside 0–100 are ignored here; only UpdateSizingProgress closes the dialog
			// for such values.
			if (nPercent < 0 || nPercent > 100)
			{
				return;
			}
			// The dialog is created and shown on first use, with a 0–100 range, and then reused.
			if (m_ProgReadData == null)
			{
				m_ProgReadData = new ItiProgReadData();
				m_ProgReadData.Show();
				m_ProgReadData.SetProgressRange(0, 100);
			}
			m_ProgReadData.SetProgressPos(nPercent);
		}

		/// <summary>プログレスバーを表示してパーセントを上昇させる</summary>
		internal void UpdateSizingProgress(int nPercent)
		{
			// Same as UpdateReadingProgress, except that any value outside 0–100 closes the dialog
			// and forgets it. By convention callers pass 101 for this.
			if (ItiApp.IsTempSpread)
			{
				return;
			}
			if (nPercent < 0 || nPercent > 100)
			{
				if (m_ProgReadData != null)
				{
					m_ProgReadData.Close();
					m_ProgReadData = null;
				}
				return;
			}
			if (m_ProgReadData == null)
			{
				m_ProgReadData = new ItiProgReadData();
				m_ProgReadData.Show();
				m_ProgReadData.SetProgressRange(0, 100);
			}
			// The dialog title switches to the sizing message, so the same window serves both the
			// reading and the sizing phase.
			m_ProgReadData.Text = "セルのサイズを自動調整しています。";
			m_ProgReadData.SetProgressPos(nPercent);
		}
		#endregion

		#region AddAction
		/// <summary>Undo,Redo機能に追加する情報</summary>
		/// <param name="undoIns">Undo,Redo機能に追加する情報。ユーザーが入力した情報</param>
		internal void AddAction(ItiUnRedoInstance undoIns)
		{
			// Each new action pushes an entry and clears the redo list, so the history is linear.
			// The main frame counter goes down by one per new action or redo and up by one per
			// undo, so an action followed by its undo leaves it unchanged.
			ItiApp.MainFrame.m_nUndoRedoCounter--;
			listUndo.Add(undoIns);
			listRedo.Clear();
		}
		/// <summary></summary>
		/// <param name="cells">範囲</param>
		/// <param name="action">アクション名</param>
		internal void AddAction(CellRange cells, ItiUnRedoAction action)
		{
			// Records a row or column insert, add or delete, naming it after the matching
			// context-menu text.
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			switch (action)
			{
				case ItiUnRedoAction.InsertRows:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuInsertRows;
					break;
				case ItiUnRedoAction.DeleteRows:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuDeleteRows;
					break;
				case ItiUnRedoAction.InsertColumns:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuInsertColumns;
					break;
				case ItiUnRedoAction.DeleteColumns:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuDeleteColumns;
					break;
				// ver 5.0.22
				case ItiUnRedoAction.AddColumns:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuAddColumns;
					break;
				case ItiUnRedoAction.AddRows:
					undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuAddRows;
					break;
			}
			undotemp.Action = action;
			//印刷列は操作対象にはならないので、対象にならないようにする為の処理
			if (cells.Column == 0)
			{
				// A range that starts on the print column is moved to start at column 1, so undo
				// never removes or restores the print column.
				cells.Column = 1;
			}
			undotemp.Range = cells;
			if (action == ItiUnRedoAction.DeleteColumns
				|| action == ItiUnRedoAction.DeleteRows)
			{
				// For deletions the cells are copied before the caller deletes them, so Undo can
				// paste them back.
				undotemp.ClipBoardData = SheetView.GetClipDataObject(true, cells, ClipboardCopyOptions.All);
			}
			listUndo.Add(undotemp);
			//Redoスタックの情報を全て削除する
			listRedo.Clear();
			ItiApp.MainFrame.m_nUndoRedoCounter--;
		}
		/// <summary>範囲のセル変更をUndo情報に追加する</summary>
		/// <param name="cells">範囲</param>
		internal void AddAction(CellRange cells)
		{
			// Records a cell-range edit together with a copy of the current contents.
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuChangesCells;
			undotemp.Action = ItiUnRedoAction.ChangeCells;
			//操作サイズを限界に変更する
			cells.Column = Math.Max(-1, Math.Min(cells.Column, SheetView.ColumnCount - 1));
			cells.Row = Math.Max(-1, Math.Min(cells.Row, SheetView.RowCount - 1));
			cells.ColumnCount = Math.Max(-1, Math.Min(cells.ColumnCount, SheetView.ColumnCount - cells.Column));
			cells.RowCount = Math.Max(-1, Math.Min(cells.RowCount, SheetView.RowCount - cells.Row));
			undotemp.Range = cells;
			// Undo pastes this copy back, so it has to be taken before the edit changes the cells.
			undotemp.ClipBoardData = SheetView.GetClipDataObject(true, cells, ClipboardCopyOptions.All);
			listUndo.Add(undotemp);
			//Redoスタックの情報を全て削除する
			listRedo.Clear();
			ItiApp.MainFrame.m_nUndoRedoCounter--;
		}
		/// <summary>セル入力編集を行う</summary>
		/// <param name="row">行</param>
		/// <param name="col">列</param>
		internal void AddAction(int row, int col)
		{
			// Records a single-cell edit. If copying the cell throws, the error is logged and
			// nothing is pushed.
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuChagesCell;
			undotemp.Action = ItiUnRedoAction.ChangeCells;
			undotemp.Range = new CellRange(row, col, 1, 1);
			try
			{
				undotemp.ClipBoardData = SheetView.GetClipDataObject(true, undotemp.Range, ClipboardCopyOptions.All);
				listUndo.Add(undotemp);
				//Redoスタックの情報を全て削除する
				listRedo.Clear();
				ItiApp.MainFrame.m_nUndoRedoCounter--;
			}
			catch (Exception e)
			{
				ItiApp.WriteBJYLogFile(e.Message);
			}
		}
		/// <summary>行の高さの変更をUndo情報に追加する</summary>
		/// <param name="e">行の高さの変更データが入っている変数</param>
		internal void AddAction(RowHeightChangingEventArgs e)
		{
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuChangeCellSizes;
			undotemp.Action = ItiUnRedoAction.ChangeCellSizes;
			// Only the first block of the row list is recorded. Column and count are -1, so Undo
			// and Redo adjust heights only.
			undotemp.Range = new CellRange(e.RowList[0].FirstRow, -1, e.RowList[0].LastRow - e.RowList[0].FirstRow + 1, -1);
			undotemp.Changes = new List<Int32>();
			for (int r = e.RowList[0].FirstRow; r <= e.RowList[0].LastRow; r++)
			{
				undotemp.Changes.Add(SheetView.GetRowHeight(r));
			}
			listUndo.Add(undotemp);
			//Redoスタックの情報を全て削除する
			listRedo.Clear();
			ItiApp.MainFrame.m_nUndoRedoCounter--;
		}
		/// <summary>列の幅の変更をUndo情報に追加する</summary>
		/// <param name="e">列の幅の変更データが入っている変数</param>
		internal void AddAction(ColumnWidthChangingEventArgs e)
		{
			// Records the current widths of the first column block being resized.
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			undotemp.ActionName = BelneTo.Properties.Resources.ContextMenuChangeCellSizes;
			undotemp.Action = ItiUnRedoAction.ChangeCellSizes;
			// Row and row count are -1, so Undo skips its row part and reads the widths from
			// offset 0.
			undotemp.Range = new CellRange(-1, e.ColumnList[0].FirstColumn, -1, e.ColumnList[0].LastColumn - e.ColumnList[0].FirstColumn + 1);
			undotemp.Changes = new List<Int32>();
			for (int c = e.ColumnList[0].FirstColumn; c <= e.ColumnList[0].LastColumn; c++)
			{
				undotemp.Changes.Add(SheetView.GetColumnWidth(c));
			}
			listUndo.Add(undotemp);
			//Redoスタックの情報を全て削除する
			listRedo.Clear();
			ItiApp.MainFrame.m_nUndoRedoCounter--;
		}
		/// <summary>表の項目名の表示を行うかどうかのAddActionを行う</summary>
		/// <param name="bSetHeaderName">項目名の表示を行うかどうか</param>
		internal void AddAction(Boolean bSetHeaderName)
		{
			ItiUnRedoInstance undotemp = new ItiUnRedoInstance();
			undotemp.ActionName = BelneTo.Properties.Resources.ContextUndoRedoChangeHeaderSetting;
			undotemp.Action = ItiUnRedoAction.ChangeHeaderName;
			// Undo calls SetHeader(Row == 1), so callers pass the header state that undo should
			// restore; the redo entry stores the opposite value.
			undotemp.Range = new CellRange(bSetHeaderName ? 1 : 0, -1, -1, -1);
			listUndo.Add(undotemp);
			//Redoスタックの情報を全て削除する
			listRedo.Clear();
			ItiApp.MainFrame.m_nUndoRedoCounter--;
		}
		#endregion

		#region Undo Redo 実行
		/// <summary>Undoの処理</summary>
		internal void Undo()
		{
			// Reverts the newest undo entry and pushes its inverse onto the redo list. Clearing
			// the selection first makes any range added below selection 0, which is both where
			// ClipboardPaste lands and what GetSelection(0) reads back.
			SheetView.ClearSelection();
			if (listUndo.Count < 1)
			{
				return;
			}
			// The top of the list is read here and removed only after the redo entry is built.
			ItiUnRedoInstance undoIns = listUndo[listUndo.Count - 1];
			ItiUnRedoInstance redoIns = new ItiUnRedoInstance();
			CustomCheckCellType cb = new CustomCheckCellType();
			CustomCellType nullData = new CustomCellType();
			switch (undoIns.Action)
			{
				// The redo entry flips the stored header state, so Redo applies the opposite.
				case ItiUnRedoAction.ChangeHeaderName:
					SetHeader(undoIns.Range.Row == 1);
					redoIns.Action = ItiUnRedoAction.ChangeHeaderName;
					redoIns.ActionName = undoIns.ActionName;
					redoIns.Range = new CellRange(undoIns.Range.Row != 0 ? 0 : 1, -1, -1, -1);
					ItiApp.MainFrame.UpdateToolStrip();
					break;
				// Inserted columns are copied before removal so the redo entry carries their
				// contents; the main frame then shifts its table-link column indices.
				case ItiUnRedoAction.InsertColumns:
					redoIns.Action = ItiUnRedoAction.InsertColumns;
					redoIns.ActionName = undoIns.ActionName;
					redoIns.Range = undoIns.Range;
					redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
					SheetView.Columns.Remove(undoIns.Range.Column, undoIns.Range.ColumnCount);
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnDelete_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
					break;
				case ItiUnRedoAction.AddColumns:
					redoIns.Action = ItiUnRedoAction.AddColumns;
					redoIns.ActionName = undoIns.ActionName;
					redoIns.Range = undoIns.Range;
					redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
					SheetView.Columns.Remove(undoIns.Range.Column, undoIns.Range.ColumnCount);
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnDelete_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
					break;
				// Deleted columns are reinserted with the "N" custom type on every row, then the
				// saved copy is pasted into the selected columns.
				case ItiUnRedoAction.DeleteColumns:
					// 列挿入してCustomCellTypeを適用
					SheetView.Columns.Add(undoIns.Range.Column, undoIns.Range.ColumnCount);
					for (int i = undoIns.Range.Column; i < (undoIns.Range.Column + undoIns.Range.ColumnCount); i++)
					{
						for (int j = 0; j < SheetView.Rows.Count; j++)
						{
							SheetView.Cells[j, i].CellType = nullData;
						}
					}
					//データを描画
					SheetView.AddSelection(-1, undoIns.Range.Column, -1, undoIns.Range.ColumnCount);
					SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
					redoIns.Action = ItiUnRedoAction.DeleteColumns;
					redoIns.Range = undoIns.Range;
					redoIns.ActionName = undoIns.ActionName;
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnAdd_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
					break;
				// Inserted or added rows are copied and then removed, with no link update for
				// rows.
				case ItiUnRedoAction.InsertRows:
					redoIns.Action = ItiUnRedoAction.InsertRows;
					redoIns.Range = undoIns.Range;
					redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
					redoIns.ActionName = undoIns.ActionName;
					SheetView.Rows.Remove(undoIns.Range.Row, undoIns.Range.RowCount);
					break;
				case ItiUnRedoAction.AddRows:
					redoIns.Action = ItiUnRedoAction.AddRows;
					redoIns.Range = undoIns.Range;
					redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
					redoIns.ActionName = undoIns.ActionName;
					SheetView.Rows.Remove(undoIns.Range.Row, undoIns.Range.RowCount);
					break;
				// Deleted rows are reinserted with custom data cells and a checkbox in the print
				// column before the saved copy is pasted over them.
				case ItiUnRedoAction.DeleteRows:
					// 行挿入してCustomCellTypeを適用
					SheetView.Rows.Add(undoIns.Range.Row, undoIns.Range.RowCount);
					for (int i = undoIns.Range.Row; i < (undoIns.Range.Row + undoIns.Range.RowCount); i++)
					{
						for (int j = 1; j < SheetView.Columns.Count; j++)
						{
							SheetView.Cells[i, j].CellType = nullData;
						}
						// The checkbox type is set before pasting, so the pasted print flags go
						// into checkbox cells.
						SheetView.Cells[i, 0].CellType = cb;
					}
					SheetView.AddSelection(undoIns.Range.Row, -1, undoIns.Range.RowCount, -1);
					SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
					redoIns.Action = ItiUnRedoAction.DeleteRows;
					redoIns.Range = undoIns.Range;
					redoIns.ActionName = undoIns.ActionName;
					break;
				// The current contents of the range become the redo copy, then the older copy is
				// pasted back.
				case ItiUnRedoAction.ChangeCells:
					SheetView.AddSelection(undoIns.Range.Row, undoIns.Range.Column, undoIns.Range.RowCount, undoIns.Range.ColumnCount);
					redoIns.Action = ItiUnRedoAction.ChangeCells;
					redoIns.Range = SheetView.GetSelection(0);
					redoIns.ClipBoardData = SheetView.GetClipDataObject(true, SheetView.GetSelection(0), ClipboardCopyOptions.All);
					redoIns.ActionName = undoIns.ActionName;
					// Pasting from the range's top-left cell fills as many cells as the copy
					// holds.
					SheetView.AddSelection(undoIns.Range.Row, undoIns.Range.Column, 1, 1);
					SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
					break;
				// Current sizes are saved into the redo entry while the stored sizes are applied,
				// so the two entries swap sizes.
				case ItiUnRedoAction.ChangeCellSizes:
					//現在のサイズを情報に格納
					redoIns.Action = ItiUnRedoAction.ChangeCellSizes;
					redoIns.Range = undoIns.Range;
					redoIns.Changes = new List<Int32>();
					redoIns.ActionName = undoIns.ActionName;
					// Widths follow the heights in Changes. For a range at row 2, column 1, with 2
					// rows and 3 columns, Changes holds [h2, h3, w1, w2, w3]; row 3 uses index 1
					// and column 2 uses index 2 + 2 − 1 = 3, which is w2.
					int nCount = 0;
					// 行
					if (undoIns.Range.Row > -1 && undoIns.Range.RowCount > 0)
					{
						for (int r = undoIns.Range.Row; r < undoIns.Range.Row + undoIns.Range.RowCount; r++)
						{
							redoIns.Changes.Add(SheetView.GetRowHeight(r));
							SheetView.SetRowHeight(r, undoIns.Changes[r - undoIns.Range.Row]);
						}
						nCount = undoIns.Range.RowCount;
					}
					// 列
					if (undoIns.Range.Column > -1 && undoIns.Range.ColumnCount > 0)
					{
						for (int c = undoIns.Range.Column; c < undoIns.Range.Column + undoIns.Range.ColumnCount; c++)
						{
							redoIns.Changes.Add(SheetView.GetColumnWidth(c));
							SheetView.SetColumnWidth(c, undoIns.Changes[c + nCount - undoIns.Range.Column]);
						}
					}
					break;
				default:
					break;
			}
			//Redoスタックに情報を追加する
			listRedo.Add(redoIns);
			//Undoスタックから取り除く
			listUndo.RemoveAt(listUndo.Count - 1);
			// An undo moves the counter back up by one, reversing the decrement of the action it
			// reverts.
			ItiApp.MainFrame.m_nUndoRedoCounter++;
		}

		/// <summary>Redoの処理</summary>
		internal void Redo()
		{
			// Replays the newest redo entry and pushes its inverse onto the undo list. This
			// mirrors Undo, and the counter goes down by one as it does for a new action.
			SheetView.ClearSelection();
			//リドゥスタックに情報があるか判定を行い、なければ終了
			if (listRedo.Count < 1)
			{
				return;
			}
			ItiUnRedoInstance redoIns = listRedo[listRedo.Count - 1];
			ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
			CustomCellType nullData = new CustomCellType();
			CustomCheckCellType cell1val = new CustomCheckCellType();
			// Each case rebuilds an undo entry of the same action type, so entries can go back and
			// forth between the two lists.
			switch (redoIns.Action)
			{
				case ItiUnRedoAction.ChangeHeaderName:
					SetHeader(redoIns.Range.Row == 1);
					undoIns.Action = ItiUnRedoAction.ChangeHeaderName;
					undoIns.ActionName = redoIns.ActionName;
					undoIns.Range = new CellRange(redoIns.Range.Row != 0 ? 0 : 1, -1, -1, -1);
					ItiApp.MainFrame.UpdateToolStrip();
					break;
				// Columns are re-added empty with the custom type; inserts and adds each report
				// their own kind of link update to the main frame.
				case ItiUnRedoAction.InsertColumns:
					SheetView.Columns.Add(redoIns.Range.Column, redoIns.Range.ColumnCount);
					for (int i = redoIns.Range.Column; i < (redoIns.Range.Column + redoIns.Range.ColumnCount); i++)
					{
						for (int j = 0; j < SheetView.Rows.Count; j++)
						{
							SheetView.Cells[j, i].CellType = nullData;
						}
					}
					undoIns.Action = ItiUnRedoAction.InsertColumns;
					undoIns.Range = redoIns.Range;
					undoIns.ActionName = redoIns.ActionName;
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnInsert_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
					break;
				case ItiUnRedoAction.AddColumns:
					SheetView.Columns.Add(redoIns.Range.Column, redoIns.Range.ColumnCount);
					for (int i = redoIns.Range.Column; i < (redoIns.Range.Column + redoIns.Range.ColumnCount); i++)
					{
						for (int j = 0; j < SheetView.Rows.Count; j++)
						{
							SheetView.Cells[j, i].CellType = nullData;
						}
					}
					undoIns.Action = ItiUnRedoAction.AddColumns;
					undoIns.Range = redoIns.Range;
					undoIns.ActionName = redoIns.ActionName;
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnAdd_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
					break;
				// Columns are copied before removal so that undoing this redo can paste them back.
				case ItiUnRedoAction.DeleteColumns:
					undoIns.Range = redoIns.Range;
					undoIns.ClipBoardData = SheetView.GetClipDataObject(true, undoIns.Range, ClipboardCopyOptions.All);
					undoIns.Action = ItiUnRedoAction.DeleteColumns;
					undoIns.ActionName = redoIns.ActionName;
					SheetView.Columns.Remove(redoIns.Range.Column, redoIns.Range.ColumnCount);
					//列数が変更されたので、リンク情報の整合性を取る
					ItiApp.MainFrame.ColumnDelete_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
					break;
				// Rows are re-added empty and their print checkboxes are ticked.
				case ItiUnRedoAction.InsertRows:
					SheetView.Rows.Add(redoIns.Range.Row, redoIns.Range.RowCount);
					for (int i = redoIns.Range.Row; i < (redoIns.Range.Row + redoIns.Range.RowCount); i++)
					{
						for (int j = 1; j < SheetView.Columns.Count; j++)
						{
							SheetView.Cells[i, j].CellType = nullData;
						}
					}
					//挿入した行の印刷列にチェックボックスを設定する。
					for (int cnt = (redoIns.Range.Row + redoIns.Range.RowCount - 1); cnt >= (redoIns.Range.Row); cnt--)
					{
						// Re-added rows get a ticked print checkbox, the same as a new table.
						SheetView.Cells[cnt, 0].CellType = cell1val;
						SheetView.SetValue(cnt, 0, true);
					}
					undoIns.Action = ItiUnRedoAction.InsertRows;
					undoIns.Range = redoIns.Range;
					undoIns.ActionName = redoIns.ActionName;
					break;
				case ItiUnRedoAction.AddRows:
					SheetView.Rows.Add(redoIns.Range.Row, redoIns.Range.RowCount);
					for (int i = redoIns.Range.Row; i < (redoIns.Range.Row + redoIns.Range.RowCount); i++)
					{
						for (int j = 1; j < SheetView.Columns.Count; j++)
						{
							SheetView.Cells[i, j].CellType = nullData;
						}
					}
					//追加した行の印刷列にチェックボックスを設定する。
					for (int cnt = (redoIns.Range.Row + redoIns.Range.RowCount - 1); cnt >= (redoIns.Range.Row); cnt--)
					{
						SheetView.Cells[cnt, 0].CellType = cell1val;
						SheetView.SetValue(cnt, 0, true);
					}
					undoIns.Action = ItiUnRedoAction.AddRows;
					undoIns.Range = redoIns.Range;
					undoIns.ActionName = redoIns.ActionName;
					break;
				case ItiUnRedoAction.DeleteRows:
					undoIns.Action = ItiUnRedoAction.DeleteRows;
					undoIns.Range = redoIns.Range;
					undoIns.ClipBoardData = SheetView.GetClipDataObject(true, undoIns.Range, ClipboardCopyOptions.All);
					undoIns.ActionName = redoIns.ActionName;
					SheetView.Rows.Remove(redoIns.Range.Row, redoIns.Range.RowCount);
					break;
				case ItiUnRedoAction.ChangeCells:
					SheetView.AddSelection(redoIns.Range.Row, redoIns.Range.Column, redoIns.Range.RowCount, redoIns.Range.ColumnCount);
					undoIns.Action = ItiUnRedoAction.ChangeCells;
					undoIns.Range = SheetView.GetSelection(0);
					undoIns.ClipBoardData = SheetView.GetClipDataObject(true, SheetView.GetSelection(0), ClipboardCopyOptions.All);
					undoIns.ActionName = redoIns.ActionName;
					SheetView.AddSelection(redoIns.Range.Row, redoIns.Range.Column, 1, 1);
					SheetView.ClipboardPaste(ClipboardPasteOptions.All, redoIns.ClipBoardData);
					break;
				// Sizes are swapped as in Undo. The column loop has no guard: for a row-only
				// entry, column and count are -1, so c starts at -1, the test -1 < -2 fails, and
				// the loop does not run.
				case ItiUnRedoAction.ChangeCellSizes:
					//現在のサイズを情報に格納
					undoIns.Action = ItiUnRedoAction.ChangeCellSizes;
					undoIns.Range = redoIns.Range;
					undoIns.Changes = new List<Int32>();
					undoIns.ActionName = redoIns.ActionName;
					int nCount = 0;
					// 行
					if (redoIns.Range.Row > -1 && redoIns.Range.RowCount > 0)
					{
						for (int r = redoIns.Range.Row; r < (redoIns.Range.Row + redoIns.Range.RowCount); r++)
						{
							undoIns.Changes.Add(SheetView.GetRowHeight(r));
							SheetView.SetRowHeight(r, redoIns.Changes[r - redoIns.Range.Row]);
						}
						nCount = redoIns.Range.RowCount;
					}
					// 列
					for (int c = redoIns.Range.Column; c < redoIns.Range.Column+redoIns.Range.ColumnCount; c++)
					{
						// Column widths in Changes come after the row heights, at offset nCount.
						undoIns.Changes.Add(SheetView.GetColumnWidth(c));
						SheetView.SetColumnWidth(c, redoIns.Changes[c + nCount - redoIns.Range.Column]);
					}
					break;
				default:
					break;
			}
			//Undoスタックに情報を追加する
			listUndo.Add(undoIns);
			//リドゥスタックを取り除く
			listRedo.RemoveAt(listRedo.Count - 1);
			// Like AddAction, a redo moves the counter down by one.
			ItiApp.MainFrame.m_nUndoRedoCounter = ItiApp.MainFrame.m_nUndoRedoCounter - 1;
		}
		#endregion

		#region プロパティ
		/// <summary>CanUndo</summary>
		internal Boolean CanUndo()
		{
			// Only the list counts decide whether undo or redo is available.
			return (listUndo.Count > 0);
		}

		/// <summary>CanRedo</summary>
		internal Boolean CanRedo()
		{
			return (listRedo.Count > 0);
		}

		/// <summary>Undoの機能名を返します</summary>
		/// <returns></returns>
		internal String GetUndoActionName()
		{
			// The name of the entry that the next Undo will revert, or an empty string when there
			// is none.
			if (listUndo.Count > 0)
			{
				return listUndo[listUndo.Count - 1].ActionName;
			}
			return "";
		}

		/// <summary>Redoの機能名を返します</summary>
		/// <returns></returns>
		internal String GetRedoActionName()
		{
			if (listRedo.Count > 0)
			{
				return listRedo[listRedo.Count - 1].ActionName;
			}
			return "";
		}
		#endregion
	}
}
