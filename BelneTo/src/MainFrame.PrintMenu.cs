/*
 * Menu handlers and helpers on the main form for printing. They cover adjusting print offsets per
 * sheet, saving to PDF through an installed PDF printer, and print setup through an external
 * dialog. That dialog exchanges XML and raw DEVMODE/DEVNAMES files with the form in the work path.
 * The handlers also preview the checked rows of the table and print chosen sheets one by one or
 * together. They share Document, printDocument, _iti6document.CurrentPage, bIsTablePreview and
 * m_lstPrintPage, and several switch the current sheet or tab while they run, so the order of
 * steps matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Crownwood.Magic.Controls;
using System.Xml;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.Extension.PrintPreview;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet.TableView;
using System.IO.MemoryMappedFiles;
using FarPoint.Win.Spread;
using System.Drawing.Printing;
using BarCoder;
using Jalrelin.resources;
using System.Diagnostics.Eventing.Reader;
using NTwain;
using System.Security.Cryptography.X509Certificates;
using AForge.Imaging;
using System.Linq;
using Directory = System.IO.Directory;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using SingleImage = System.Drawing.Image;
using AForge;
using System.Diagnostics.Eventing;
using System.Runtime.Remoting.Messaging;

namespace BelneTo
{
	/// <summary>
	///MainFrame用
	/// </summary>
	internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
	{
		#region Menu Events For Print

        private void menuFilePrintAdjust_Click(object sender, System.EventArgs e)
        {
		    // Gate first, then refuse while a formula is being entered by selecting objects, since
		    // the sheet state is not settled then.
		    if (!CanDoOperation(sender, false)) return;
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
            }
            else
            {
                //印刷位置調整ダイアログの作成
                AdjustPrinterOffsetManual dlgPrintAdjust = new AdjustPrinterOffsetManual(Document, View);

                List<string> lstSheetName = new List<string>();
                List<int> lstSheetIdx = new List<int>();
                // Remember the current sheet because the loop below switches CurrentPage to read
                // each sheet's TabDocument, and it must be put back afterwards.
                int nCurrentPage = _iti6document.CurrentPage; //現在のシートを記憶しておく
                int nSelectedIdx = 0;
                string strSelected = tabControl.TabPages[nCurrentPage].Title;
                // Only sheets with a background image are offered; lstSheetIdx maps each list
                // position back to its tab index. Example: tabs A (no image), B, C with C current
                // give names [B, C], indices [1, 2] and nSelectedIdx 1.
                for (int i = 0; i < tabControl.TabPages.Count; i++)
				{
                    _iti6document.CurrentPage = i;
                    if (_iti6document.TabDocument.BackgroundImage == null) continue;
                    // The selection is matched by title, so with duplicate titles the last match
                    // wins; if the current sheet has no background image, nSelectedIdx stays 0.
                    if (strSelected == tabControl.TabPages[i].Title) nSelectedIdx = lstSheetName.Count;
                    lstSheetName.Add(tabControl.TabPages[i].Title);
                    lstSheetIdx.Add(i);
                }
                // Restores the sheet that was current before the scan, so the rest of the form
                // sees no change.
                _iti6document.CurrentPage = nCurrentPage;
				
                dlgPrintAdjust.setSheetList(lstSheetName, lstSheetIdx, nSelectedIdx);

                try
				{
                    // Only OK marks the document modified and refreshes the toolbar and workspace;
                    // exceptions from the dialog are logged and otherwise swallowed.
                    if (dlgPrintAdjust.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                    {
                        // m_bReset is read from the dialog after it closes; when it is set, the
                        // user is told the offsets were reset.
                        if (dlgPrintAdjust.m_bReset)
                        {
                            MessageBox.Show(Properties.Resources.EndResetPrintOffset, Application.ProductName, MessageBoxButtons.OK);
                        }
                        _iti6document.IsModified = true;
                        UpdateToolStrip();
                        Workspace.Invalidate();
                    }
				}
                catch (Exception ex)
				{
					ItiApp.WriteBJYLogFile(ex.ToString());
                }
			}
		}


		private void menuFileSaveToPDF_Click(object sender, System.EventArgs e)
		{
			if (this.Document.IsSelectObjectModeForFormulaEdit)
			{
				MessageBox.Show(Properties.Resources.MsgEquInputSettle, System.Windows.Forms.Application.ProductName);
			}
			else
			{
				// The back-image flag is forced on for PDF output and restored at the end; both
				// early returns below happen before it is changed, so skipping the restore is
				// harmless.
				bool bOldValue = Document.m_bPrintBackImage;
				try
				{
					if (!CanDoOperation(sender, false)) return;
					TextEditor.Visible = false;
					TextEditor.Enabled = false;

					//プリンターがあるかないか
					bool bExistPDFPrinter = false;
					// Looks for the printer whose name equals the PDF writer resource and selects
					// it; without it, the save stops with a message.
					foreach (string st in PrinterSettings.InstalledPrinters)
					{
						if (st == Properties.Resources.NameOfPDFWriter)
						{
							bExistPDFPrinter = true;
							printDocument.PrinterSettings.PrinterName = Properties.Resources.NameOfPDFWriter;
							break;
						}
					}
					if (!bExistPDFPrinter)
					{
						MessageBox.Show(Properties.Resources.NoPDFWriter, "PDF形式で保存", MessageBoxButtons.OK);
						return;
					}

					// 背景画像の印刷を設定
					Document.m_bPrintBackImage = true;

					nNowPage = nCurPageInPreview;
					int nBeginRow = 0;
					// nBeginRow is taken from ItiApp only when a table sheet exists, otherwise 0;
					// it is handed back through RestoreRowIndex after printing.
					if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null) nBeginRow = ItiApp.m_nBeginRow;

					if (Document != null && Document.BackgroundImage != null)
					{
						printDocument.OriginAtMargins = false;
						// -1 is passed for both page bounds, and the range is forced to all pages
						// right after GetPrintInfo, whatever it returned.
						int fromPage = -1;
						int toPage = -1;
						Document.bIsPreview = false;
						Document.GetPrintInfo(ref printDocument, ref fromPage, ref toPage);
						printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
						// The printer name is set again after GetPrintInfo, which receives
						// printDocument by ref, so the PDF writer stays selected.
						printDocument.PrinterSettings.PrinterName = Properties.Resources.NameOfPDFWriter;
						string filename = _iti6document.m_strFileName;
						if (filename != Properties.Resources.NoTitle)
						{
							// Strips the folder and then the extension from the stored path.
							// Example: "dir\plan.abc" becomes "plan", then "plan.pdf" is used as
							// the document name. An untitled document keeps the no-title text and
							// only gets ".pdf" appended.
							filename = filename.Substring(filename.LastIndexOf(@"\") + 1, filename.Length - filename.LastIndexOf(@"\") - 1);
							filename = filename.Substring(0, filename.LastIndexOf("."));
						}
						filename += ".pdf";
						printDocument.DocumentName = filename;
						// bIsSavePdf is on only for the duration of Print(); the catch below also
						// clears it when printing throws.
						this.Document.bIsSavePdf = true;
						printDocument.Print();
						this.Document.bIsSavePdf = false;
						RestoreRowIndex(nBeginRow, true);
					}
					ItiApp.SetOpLogs((ItiEnumOpLog)ItiApp.g_nOpLog);
				}
				catch (Exception ex)
				{
					// Logged and the form activated again as in the other print paths; the PDF flag is cleared.
					this.Document.bIsSavePdf = false;
					this.Activate();
					ItiApp.WriteBJYLogFile(ex.ToString());
				}
				Document.m_bPrintBackImage = bOldValue;
			}
		}

		public void menuFileSetUpPrint_Click(object sender, System.EventArgs e)
		{
			// The text editor is hidden before any checks, so it is closed even when setup is
			// refused.
			TextEditor.Visible = false;
			TextEditor.Enabled = false;

            if (!BelneTo.PropSheet.ItiPrpRect.m_bInputSettle)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
            }
			else if (Document.IsSelectObjectModeForFormulaEdit)
			{
				MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
			}
			else if (PrinterSettings.InstalledPrinters.Count < 1)
			{
				MessageBox.Show(Properties.Resources.NoPrinter, Application.ProductName);
			}
			else
                {
				// When the printer saved with the document is no longer installed, the user is
				// warned and the document takes the printer currently set on printDocument.
				bool bExistInstalledPrinter = false;//印刷設定保存時と設定時のプリンタが異なるとき用
				foreach (string st in PrinterSettings.InstalledPrinters)
				{
					if (ItiApp.MainFrame.Document.m_strPrinterName == st)
					{
						bExistInstalledPrinter = true;
						break;
					}
				}
				if (!bExistInstalledPrinter)
				{
					//プリンターが見つからないメッセージボックス
					MessageBox.Show("設定に保存されているプリンターが見つかりませんでした。\nプリンターの再設定を行ってください。", this.ProductName);
					ItiApp.MainFrame.Document.m_strPrinterName = ItiApp.MainFrame.printDocument.PrinterSettings.PrinterName;
				}

                #region 設定ファイル出力

                // Builds pgset_in.XML for the external dialog: DEVMODE and DEVNAMES bytes are
                // written to raw files whose paths go into the XML, orientation is 2 for landscape
                // and 1 for portrait, and the page size is a raw paper kind.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";

                //印刷設定出力のためのXML
                XmlWriter writer = XmlWriter.Create(ItiApp.WorkPath + "pgset_in.XML", settings);
                writer.WriteStartElement("SampleTest");
                        writer.WriteStartElement("DevModePath");
                        using (FileStream fs = File.Open(ItiApp.WorkPath + "devmode.raw", FileMode.Create))
                        {
                            fs.Write(Document.m_ptDevMode, 0, Document.m_ptDevMode.Length);
                        }
                        writer.WriteValue(ItiApp.WorkPath + "devmode.raw");
                        writer.WriteEndElement();
                        writer.WriteStartElement("DevNamePath");
                        using (FileStream fs = File.Open(ItiApp.WorkPath + "devnames.raw", FileMode.Create))
                        {
                            fs.Write(Document.m_ptDevNames, 0, Document.m_ptDevNames.Length);
                        }
                        writer.WriteValue(ItiApp.WorkPath + "devnames.raw");
                        writer.WriteEndElement();
                        writer.WriteStartElement("Set_Orientation");
						writer.WriteValue(ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape ? 2 : 1);
                    writer.WriteEndElement();
                    writer.WriteStartElement("PageSize");
                        // The stretched print paper size is sent only when both stretch-to-page
                        // and back-image printing are on; otherwise the document's paper size is
                        // sent.
                        if (!Document.m_bStretchToPage || !Document.m_bPrintBackImage)
                            writer.WriteValue(Document.m_PaperSize.RawKind);
                        else
                            writer.WriteValue(Document.m_printPaperSize.RawKind);
                    writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();
                #endregion

                #region ダイアログ表示

                //ダイアログ表示
                int nSts = GetPrintDialog(ItiApp.WorkPath + "pgset_in.XML", ItiApp.WorkPath + "pgset_out.XML",ItiApp.MainFrame.Document.m_strPrinterName, true);
				
				// 印刷ページフラグ設定
				// OKのみの場合に設定
				if(nSts == 1) Document.m_bIsPrintSettings = true;

				#endregion
				
				#region 退避

				// 印刷設定変更退避用
				string	strPrinterName			= this.Document.m_strPrinterName;
				// These hold the current settings as defaults, so the values applied below stay as
				// they were for anything the output XML does not supply.
				int		nRowPaperSize			= this.Document.m_PaperSize.RawKind;
				int		nPrintOrientation		= this.Document.m_bPrintPortrait ? 1 : 2;
				int		nRowPaperSources		=  (this.Document.m_PaperSource ?? printDocument.DefaultPageSettings.PaperSource).RawKind;
				int		nPageHeight				=   0;
				int		nPageWidth				=   0;

				#endregion

				#region 出力結果xml読み込み

				//出力結果のxmlを読み当て設定を行う
                try
                {
                    // 印刷設定読み込み用
                    XmlReaderSettings xmlReadSetting = new XmlReaderSettings();

                    xmlReadSetting.IgnoreWhitespace = true;
                    // Elements are read in a fixed order (DeviceName, PageSize, Orientation,
                    // PageSource, PageHeight, PageWidth); ReadStartElement throws if the order or
                    // names differ.
                    XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "pgset_out.XML", xmlReadSetting);
                    reader.ReadStartElement("SampleTest");
                        reader.ReadStartElement("DeviceName");
                        strPrinterName = reader.ReadContentAsString();
                        reader.ReadEndElement();
                        reader.ReadStartElement("PageSize");
                        nRowPaperSize = reader.ReadContentAsInt();
                        reader.ReadEndElement();
                        reader.ReadStartElement("Orientation");
                        nPrintOrientation = reader.ReadContentAsInt();
                        reader.ReadEndElement();
                        reader.ReadStartElement("PageSource");
                        nRowPaperSources = reader.ReadContentAsInt();
                        reader.ReadEndElement();
                        reader.ReadStartElement("PageHeight");
                        nPageHeight = reader.ReadContentAsInt();
                        reader.ReadEndElement();
                        reader.ReadStartElement("PageWidth");
                        nPageWidth = reader.ReadContentAsInt();
                        reader.ReadEndElement();
                    reader.Close();

                }
				// キャンセル時はこの処理の前に保存
				catch (FileNotFoundException)
				{
					// With no output file, the settings fall back to the document's values; page
					// width and height stay 0. Any other exception is swallowed, keeping whatever
					// was read before it.
					strPrinterName = this.Document.m_strPrinterName;
					nRowPaperSize = this.Document.m_PaperSize.RawKind;
					nPrintOrientation = this.Document.m_bPrintPortrait ? 1 : 2;
					nRowPaperSources = (this.Document.m_PaperSource ?? printDocument.DefaultPageSettings.PaperSource).RawKind;
				}
				catch (Exception)
				{
				}

				// The raw DEVMODE/DEVNAMES files are read back into the document, so whatever the
				// dialog left in them replaces the in-memory copies; read errors are ignored.
				try
				{
					// メモリに展開
					using (FileStream fs = File.OpenRead(ItiApp.WorkPath + "devmode.raw"))
					{
						Document.m_ptDevMode = new byte[fs.Length];
						fs.Read(Document.m_ptDevMode, 0, Convert.ToInt32(fs.Length));
					}
					using (FileStream fs = File.OpenRead(ItiApp.WorkPath + "devnames.raw"))
					{
						Document.m_ptDevNames = new byte[fs.Length];
						fs.Read(Document.m_ptDevNames, 0, Convert.ToInt32(fs.Length));
					}
				}
				catch (Exception)
				{
				}

				// 設定出力ファイルは、使用後消す
				ItiDocument.ClearPgSetFiles("pgset_in.XML");

				// キャンセル時終了
				if (nSts == 0) return;	//キャンセルなら終了

				#endregion

				#region 設定
				
				// 印刷設定更新
				ItiApp.MainFrame.Document.m_strPrinterName	= strPrinterName;
				// The chosen printer is applied to the document, to printDocument and, when a
				// table sheet exists, to that sheet's print info.
				ItiApp.MainFrame.printDocument.PrinterSettings.PrinterName	= strPrinterName;
				if(ItiApp.MainFrame.Document.m_itiTable != null && ItiApp.MainFrame.Document.m_itiTable.m_sheet != null) ItiApp.MainFrame.Document.m_itiTable.m_sheet.PrintInfo.Printer = strPrinterName;

				// Looks up the chosen kind among the current printer's sizes (a custom-kind size,
				// of which a printer can list many, by the width and height the dialog returned,
				// but the user-defined one, raw kind 256, which takes them below);
				// when none matches, sizeTmp keeps zero width and height, the message below is
				// shown and the paper size is left unchanged.
				PaperSize sizeTmp = new PaperSize();
				foreach (PaperSize size in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSizes)
				{
					if (size.RawKind == nRowPaperSize && (size.Kind != PaperKind.Custom || nRowPaperSize == 256 || (size.Width == nPageWidth && size.Height == nPageHeight)))
					{
						sizeTmp = size;
						break;
					}
				}
				// サイズが不適当ならメッセージボックスでユーザーに通知。
				if (sizeTmp.Width <= 0 || sizeTmp.Height <= 0)
				{
					MessageBox.Show(@"ページ設定が適当ではありません。", this.ProductName);
				}
				else if (nRowPaperSize == 256 && sizeTmp.Kind == PaperKind.Custom)
				{
					//カスタムならPaperSize.Rawkind == 256
					ItiApp.MainFrame.Document.m_CustomPaperSize = new PaperSize(sizeTmp.PaperName, nPageWidth, nPageHeight);
					ItiApp.MainFrame.Document.m_CustomPaperSize.RawKind = sizeTmp.RawKind;
					ItiApp.MainFrame.Document.m_PaperSize = ItiApp.MainFrame.Document.m_CustomPaperSize;
					this.lblPaperSize.Text = sizeTmp.PaperName;
					ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSize = ItiApp.MainFrame.Document.m_PaperSize;
				}
				else
				{
					ItiApp.MainFrame.Document.m_PaperSize = sizeTmp;
					this.lblPaperSize.Text = sizeTmp.PaperName;
					ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSize = sizeTmp;
				}
				// The source is matched by raw kind; when none matches, a new default PaperSource
				// is stored in both places.
				PaperSource sourceTmp = new PaperSource();
				foreach (PaperSource paper_source in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSources)
				{
					if (paper_source.RawKind == nRowPaperSources)
					{
						sourceTmp = paper_source;
						break;
					}
				}
				ItiApp.MainFrame.Document.m_PaperSource = sourceTmp;
				ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSource = sourceTmp;

				// Orientation 1 means portrait; any other value gives landscape.
				ItiApp.MainFrame.Document.m_bPrintPortrait = (nPrintOrientation == 1) ? true : false;
				ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape = !ItiApp.MainFrame.Document.m_bPrintPortrait;

				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
				ItiApp.MainFrame.UpdateToolStrip();

				//余白の測定結果が無効になるので、画面に印刷可能範囲を再描画
				// 印刷範囲が変更された場合の処理
				this.View.bIsGot_print_area_info = false;            
                Workspace.Invalidate();

				// Only status 1 refreshes the print-size combo and the preview; any status other
				// than 0 and 1 applies the settings above but skips this.
				if (nSts == 1)
                {
					#region 印刷プレビュー設定

					// return時終了するからここでチェック
					if (Document.m_bStretchToPage && Document.m_bPrintBackImage)
					{
						//印刷サイズのコンボボックスの編集
						int fromPage = 0;
						int toPage = 0;
						// GetPrintInfo is run so printDocument reflects the new printer before the
						// combo is refilled with that printer's paper names.
						Document.GetPrintInfo(ref printDocument, ref fromPage, ref toPage);
						cmbPrintSize.Items.Clear();
						foreach (PaperSize psize in printDocument.PrinterSettings.PaperSizes)
							cmbPrintSize.Items.Add(psize.PaperName);
					}

					// 印刷プレビューが選択されている時
					if (tabLeftPrint.Selected) InitPrintPreview(false);

					#endregion

				}
				#endregion

			}
		}

		
		
		/// <summary>
		/// 表印刷プレビュー実行 
		/// </summary>
		private void menuTablePrintPreview_Click(object sender, System.EventArgs e)
		{
            // Nothing to preview without a sheet; without an installed printer only a message is
            // shown.
            if (SpreadMain.Sheets.Count < 1) return;
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
				MessageBox.Show(Properties.Resources.NoPrinter, Application.ProductName);
			}
			else
			{
				// 印刷表示用のSPREAD
				SpreadForPrint.Sheets.Clear();
				// The preview works on a clone of the active sheet in a second spread, so removing
				// rows and columns leaves the main table untouched.
				SpreadForPrint.Sheets.Add((SheetView)SpreadMain.ActiveSheet.Clone());
				SheetView sheetView = SpreadForPrint.ActiveSheet;

				// Rows are removed from the bottom up so that indices of rows not yet visited do
				// not shift. Rows whose first cell is not true are removed; a cell that cannot be
				// cast to bool throws, and that row is kept.
				for (int i = sheetView.Rows.Count - 1; i >= 0; i--)
				{
					try
					{
						if (!((bool)sheetView.GetValue(i, 0)))
							sheetView.Rows.Remove(i, 1);
					}
					catch
					{
					}
				}
				// Column 0 holds the print flags tested above, so it is dropped and column
				// numbering restarts at 1.
				sheetView.Columns.Remove(0, 1);
                sheetView.StartingColumnNumber = 1;
				SpreadForPrint.ActiveSheet.PrintInfo.Preview = true;
				SpreadForPrint.ActiveSheet.PrintInfo.Margin = ItiRegistry.AutoValue.MarginForTablePrint;

				// イベントハンドラの追加
				SpreadForPrint.PrintPreviewShowing += new PrintPreviewShowingEventHandler(SpreadForPrint_PrintPreviewShowing);

				// The flag must be set before PrintSheet, which raises PrintPreviewShowing; that
				// handler shows the preview only while the flag is true.
				bIsTablePreview = true;

				SpreadForPrint.PrintSheet(SpreadForPrint.ActiveSheet);
			
			}
			
		}

		/// <summary>
		/// 表印刷プレビューのイベント
		/// </summary>
		private void SpreadForPrint_PrintPreviewShowing(object sender, PrintPreviewShowingEventArgs e)
		{
			// 印刷プレビューをキャンセル
			e.Cancel = true;

			// 表プレビュー
			if (!bIsTablePreview) return;
				// The spread's own preview is always cancelled; its print document is shown in a
				// maximized enhanced preview dialog instead, and the flag is cleared afterwards.
				EnhancedPrintPreviewDialog dlg = new EnhancedPrintPreviewDialog();
			dlg.WindowState = FormWindowState.Maximized;
			dlg.Document = e.PreviewDialog.Document;
			dlg.ShowDialog(this);		

			bIsTablePreview = false;
		}


		#endregion

		#region Methods For Print

		//プリンターか、紙サイズ変更時
		private void ControlPrintSetting()
		{
			// Asks only when the offsets have not been applied yet or an update is pending. Yes
			// stores the document's coordinate and unit as the applied values and clears the
			// pending flag. No leaves both flags set, so the question comes back next time.
			if (!ItiRegistry.AutoValue.ApplyPrint || Document.m_bUpdate)
			{
				//印刷設定(プリンタ、紙など)が変更されました。印刷位置の補正値を再確認しますか？
				if (MessageBox.Show(Properties.Resources.PrintConform, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ItiRegistry.AutoValue.ApplyVerzMove = Document.m_ptCoordinate.X;
					ItiRegistry.AutoValue.ApplyHorzMove = Document.m_ptCoordinate.Y;
					ItiRegistry.AutoValue.PrevPrintAdjustUnit = (int)_iti6document.m_prevenumUnit;
					// The values just stored are copied back into the previous-coordinate point,
					// so both hold the same accepted offsets.
					Document.m_ptPrivCoordinate.X = ItiRegistry.AutoValue.ApplyVerzMove;
					Document.m_ptPrivCoordinate.Y = ItiRegistry.AutoValue.ApplyHorzMove;
					ItiRegistry.AutoValue.ApplyPrint = true;
					Document.m_bUpdate = false;
				}
				//ユーザーが「いいえ」を選んだ時
				else
				{
					ItiRegistry.AutoValue.ApplyPrint = false;
					Document.m_bUpdate = true;
				}
			}
		}

        #region menuFile Print All

		private void menuFilePrintCustom_Click(object sender, System.EventArgs e)
		{
			// The dialog is not offered when CheckNoBackground(false) reports a missing
			// background.
			if (_iti6document.CheckNoBackground(false))
			{
				MessageBox.Show(Properties.Resources.NoBackground, Application.ProductName);
			}
			else
			{
				Itipro.dialogs.Commons.SelectPrintTab dlg = new Itipro.dialogs.Commons.SelectPrintTab();

				//リストの作成
				List<string> sheetList = new List<string>();
				for (int i = 0; i < tabControl.TabPages.Count; i++) sheetList.Add(tabControl.TabPages[i].Title);
				dlg.setSheetList(sheetList);

				dlg.ShowDialog(this);

				//キャンセルで終了
				if (dlg.DialogResult == DialogResult.Cancel) return;

				// Each chosen tab is selected in turn, with IsTabAddNewing raised only around the
				// index change. Its own confirmation follows: Cancel stops all remaining sheets,
				// Ignore skips this sheet, and any other result prints it.
				List<int> lstSheet = dlg.getSheetList();
				for (int i = 0; i < lstSheet.Count; i++)
				{
					//印刷処理
					ItiApp.IsTabAddNewing = true;
					tabControl.SelectedIndex = lstSheet[i];
					ItiApp.IsTabAddNewing = false;

					//印刷の確認ダイアログ
					ConfirmPrint dlgPrint = new ConfirmPrint(Document, View);
					dlgPrint.ShowDialog(this);
					if (dlgPrint.DialogResult == DialogResult.Cancel) return;//キャンセル
					if (dlgPrint.DialogResult == DialogResult.Ignore) continue;//次のページ

					doFilePrint();
				}
			}
		}

		/// <summary>
		/// プリンタ設定画面へ遷移
		/// </summary>
		private void menuControlPrinter_Click(object sender, System.EventArgs e)
        {
            string path;
            // ShellExecute runs "control" with this argument to open the printers folder; show
            // command 9 is the Win32 restore value.
            path = @" printers";
            // プリンタ設定画面の立ち上げ
            Win32.Shell.ShellExecute(IntPtr.Zero, @"open", "control", path , null, 9);
            ItiApp.SetOpLogs(ItiEnumOpLog.M_open_control_panel);
        }
        /// <summary>
        /// 印刷メニューを得る
        /// </summary>
        private void menuFilePrintAllCustom_Click(object sender, System.EventArgs e)
		{
			if (_iti6document.CheckNoBackground(false))
			{
				MessageBox.Show(Properties.Resources.NoBackground, Application.ProductName);
			}
			else
			{
				Itipro.dialogs.Commons.SelectPrintTab dlg = new Itipro.dialogs.Commons.SelectPrintTab();

				//リストの作成
				List<string> sheetList = new List<string>();
				List<int> sheetListIdx = new List<int>();
				for (int i = 0; i < tabControl.TabPages.Count; i++)
				{
					sheetList.Add(tabControl.TabPages[i].Title);
					sheetListIdx.Add(i);
				}
				dlg.setSheetList(sheetList);

				//全チェック初期状態
				dlg.setCheck(sheetListIdx, true);

				dlg.ShowDialog(this);

				//キャンセルで終了
				if (dlg.DialogResult == DialogResult.Cancel) return;

				// The current tab index is appended as the last entry. Example: selections [0, 2]
				// with tab 1 current give [0, 2, 1], and the loop below visits tabs 0 and 2 only.
				// An empty selection counts as cancel.
				m_lstPrintPage = dlg.getSheetList();
				if (m_lstPrintPage.Count > 0) m_lstPrintPage.Add(tabControl.SelectedIndex);
				else return;//実質キャンセルだから終了

				//All印刷処理
				for (int i = 0; i < m_lstPrintPage.Count - 1; i++)
				{
                    //印刷処理
                    ItiApp.IsTabAddNewing = true;
					tabControl.SelectedIndex = m_lstPrintPage[i];
					ItiApp.IsTabAddNewing = false;
				}

				//全て印刷処理
				tabControl.SelectedIndex = 0;
				try
				{
					doFilePrint();
				}
				catch (Exception ex)
				{
					this.Activate();
					ItiApp.WriteBJYLogFile(ex.ToString());
				}
				// The list is reset after printing, whether or not doFilePrint threw, so a later
				// print does not reuse this selection.
				m_lstPrintPage = new List<int>();
			}
		}

        #endregion // menuFile Print All

        #endregion
	}
}
