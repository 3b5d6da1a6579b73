using Crownwood.Magic.Commands;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using System;
using Itipro.extension;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Itipro.dialogs.Commons;
using FarPoint.Excel;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.Model;
using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet.TableView;
using BelneTo.Properties;
using BelneTo.Extension;
using BelneTo.Extension.PrintPreview;
using Itipro.dialogs;
using Itipro.dialogs.Header;
using Jalrelin.resources;

namespace BelneTo
{
	internal partial class MainFrame : Form, IMessageFilter
	{

		#region メインフレームで使用するサブルーチン

		#region 印刷
		#region 画像ファイルに保存
		/// <summary>
		/// Exports the current page as image files, one file per data-table row page when the
		/// document has a table, otherwise a single file.
		/// </summary>
		private void menuFileSaveToImage_Click(object sender, EventArgs e)
		{
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
			try
			{
				if (!CanDoOperation(sender, false))
					return;
				doTableRefresh(true);
				this.TextEditor.Visible = false;
				this.TextEditor.Enabled = false;

				SaveFileDialog dig = new SaveFileDialog();
                string strTemp = ItiRegistry.AutoValue.PreviousPrintImageSave;
                // Starts the dialog in the folder of the last saved image. With no backslash in
                // the stored path, LastIndexOf gives -1 and the directory becomes empty.
                dig.InitialDirectory = strTemp.Substring(0, strTemp.LastIndexOf(@"\") + 1);

				// default file name
				dig.AddExtension = true;
				dig.FilterIndex = 0;
                string filter = ImageCodec.EncodeFilterString;
                //以下のフォーマットを受け付けない
                filter = filter.Replace("GIF Files(*.gif)|*.gif|", "");
                filter = filter.Replace("JPEG Files(*.jpeg)|*.jpeg|", "");
                filter = filter.Replace("TIFF Files(*.tiff)|*.tiff|", "");
                filter = filter.Replace("|すべてのﾌｧｲﾙ (*.*)|*.*", "");
                dig.Filter = filter;			
				dig.Title = "印刷を画像ファイルに保存";
				// check current information
				string strFileCaption = _iti6document.m_strFileName;
				if (strFileCaption != Resources.NoTitle)
				{
					// Turns the document path into a bare name for the default file name, e.g.
					// "C:\forms\tax.itx" becomes "tax". An untitled document keeps the NoTitle
					// text as it is.
					strFileCaption = strFileCaption.Substring(strFileCaption.LastIndexOf(@"\") + 1,
						strFileCaption.Length - strFileCaption.LastIndexOf(@"\") - 1);
					strFileCaption = strFileCaption.Substring(0, strFileCaption.LastIndexOf("."));
				}
				dig.FileName = strFileCaption;
				if (dig.ShowDialog(this) != DialogResult.OK)
					return;
				string strFileName = dig.FileName;
                // FilterIndex is 1-based once the dialog returns.
                int nFileType = dig.FilterIndex;
                // The full path is saved so the next export opens in the same folder.
                ItiRegistry.AutoValue.PreviousPrintImageSave = strFileName;
				PointF dpi = new PointF(Document.BackgroundImage.HorizontalResolution,
					Document.BackgroundImage.VerticalResolution);
				Bitmap bmp;
				// PaperSize is in hundredths of an inch, so pixels = size * dpi / 100. For
				// example, 827 x 1169 at 200 dpi gives 1654 x 2338. In landscape the width and
				// height are swapped before scaling.
				if (!Document.m_bPrintPortrait)
					bmp = new Bitmap(Convert.ToInt32((float)Document.m_PaperSize.Height * dpi.X / 100f),
									Convert.ToInt32((float)Document.m_PaperSize.Width * dpi.Y / 100f));
				else
					bmp = new Bitmap(Convert.ToInt32((float)Document.m_PaperSize.Width * dpi.X / 100f),
									Convert.ToInt32((float)Document.m_PaperSize.Height * dpi.Y / 100f));
				// The bitmap takes the background image's resolution so the form and the overlay
				// line up in the saved file.
				bmp.SetResolution(dpi.X, dpi.Y);
				Graphics g = Graphics.FromImage(bmp);
				// apply size to page setting
				int nOldV = -1;
				int nOldH = -1;
				// Applies the document's page settings to printDocument before any page is
				// painted.
				Document.GetPrintInfo(ref printDocument, ref nOldV, ref nOldH);
				// Splits the chosen path into folder and file name so a page number can be put in
				// front of the name.
				string strOnlyFileName = strFileName.Substring(strFileName.LastIndexOf(@"\") + 1,
					strFileName.Length - strFileName.LastIndexOf(@"\") - 1);
				strFileName = strFileName.Substring(0, strFileName.LastIndexOf(@"\"));
				// nNowPage is shared state. It is reset here and advanced once per exported page.
				nNowPage = 0;
				int nPage = -1;

                // The table's current begin row is kept so the on-screen row can be put back after
                // the loop walks through every page.
                int nFirstTableBeginRow = 0;
                if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
                {
                    nFirstTableBeginRow = ItiApp.m_nBeginRow;
                }

                int nMaxRow = Document.GetTotalRowsCountPerPage();
				if (Document.m_itiTable.m_sheet != null && (nPage = Document.GetRowIdxOfPage(nNowPage, nMaxRow)) != -1)
				{
                    //ページ数を数える
					int nTotal = nNowPage;
					// The first pass only counts pages. With more than one page, each file gets a
					// number prefix, e.g. "2out.png" for the second page; a single page keeps the
					// plain name.
					while (Document.GetRowIdxOfPage(nTotal, nMaxRow) != -1)
					{
                        nTotal++;
					}
					while ((nPage = Document.GetRowIdxOfPage(nNowPage, nMaxRow)) != -1)
					{
						// 表データ 行を選択
                        SpreadMain.Sheets[0].AddSelection(nPage, -1, 1, -1);
                        SpreadMain.Sheets[0].SetActiveCell(nPage, 0, false);

						// 印刷内容更新
						ItiApp.MainFrame.bOnlyContents = false;
						// bOnlyContents is off for the refresh and then set back on, so the
						// refresh redraws everything and not only the contents.
						RefreshObjects(true);
						// 元の状態に復元
						ItiApp.MainFrame.bOnlyContents = true;
						// 印刷イメージ作成
						++nNowPage;
						// The bitmap is cleared to white on every page, otherwise the previous
						// page's drawing would show through.
						g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, bmp.Width, bmp.Height));
						View.Paint(Workspace,
							g,
							true,
							true,
							new PointF(),
							Document.m_ptCoordinate);

						// イメージを書き出し
						if (nTotal > 1)
							ImageCodec.Encode(bmp, strFileName + @"\" + nNowPage.ToString() + strOnlyFileName);
						else
							ImageCodec.Encode(bmp, strFileName + @"\" + strOnlyFileName);
						// Book print mode writes only the first page. nNowPage = -1 marks the run
						// as finished.
						if (Document.m_bIsBookPrintMode)
						{
                            nNowPage = -1;
							break;
						}
					}
                    // Puts the table back on the row that was shown before the export.
                    RestoreRowIndex(nFirstTableBeginRow);
				}
				else
				{
					g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, bmp.Width, bmp.Height));
					View.Paint(Workspace,
						g,
						true,
						true,
						new PointF(),
						Document.m_ptCoordinate);
					ImageCodec.Encode(bmp, strFileName + @"\" + strOnlyFileName);
				}
				// 事後処理
				g.Dispose();
				g = null;
			}
			catch (Exception _x)
			{
				// Failures are only logged. The user gets no message, and a half-written set of
				// files may be left behind.
				ItiApp.WriteBJYLogFile(_x.ToString());
			}
		}
		#endregion 画像ファイルに保存

		#region PDF形式で保存
		/// <summary>
		/// Saves the document as PDF by printing it to the PDF writer printer. The save is only
		/// possible when that printer is installed.
		/// </summary>
		private void menuFileSaveToPDF_Click(object sender, EventArgs e)
		{
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
			// remember back image
			bool bBack = Document.m_bPrintBackImage;
			try
			{
				if (!CanDoOperation(sender, false))
					return;
				doTableRefresh(true);
				this.TextEditor.Visible = false;
				this.TextEditor.Enabled = false;

				// check the install of PDFWriter
				bool bInstalled = false;
				// Searches installed printers by the exact name from resources and selects the
				// first match.
				foreach (string ps in PrinterSettings.InstalledPrinters)
				{
					if (ps == Resources.NameOfPDFWriter)
					{
						bInstalled = true;
						printDocument.PrinterSettings.PrinterName = Resources.NameOfPDFWriter;
						break;
					}
				}
				if (!bInstalled)
				{
					MessageBox.Show(Resources.NoPDFWriter, "PDF形式で保存",
						MessageBoxButtons.OK);
					return;
				}

				// save back image
				Document.m_bPrintBackImage = true;

				nNowPage = 0;
				int nBeginRow = 0;
				if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
				{
                    nBeginRow = ItiApp.m_nBeginRow;
				}

				// Start print process
				if (Document != null && Document.BackgroundImage != null)
				{
					// 印刷范囲緑色区切り線が出ないよう 設定する
					printDocument.OriginAtMargins = false;


					int nOldV = -1;
					int nOldH = -1;

					// apply size to page setting
					Document.bIsPreview = true;
					Document.GetPrintInfo(ref printDocument, ref nOldV, ref nOldH);
					printDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
					printDocument.PrinterSettings.PrinterName = Resources.NameOfPDFWriter;

					//ドキュメント名を登録する
					string recentFileName = _iti6document.m_strFileName;
					if (recentFileName != Resources.NoTitle)
					{
						recentFileName = recentFileName.Substring(recentFileName.LastIndexOf(@"\") + 1,
							recentFileName.Length - recentFileName.LastIndexOf(@"\") - 1);
						recentFileName = recentFileName.Substring(0, recentFileName.LastIndexOf("."));
					}
					recentFileName = recentFileName + ".pdf";
					printDocument.DocumentName = recentFileName;

					// All pages are printed in one job. The begin row is restored only when Print
					// returns without throwing.
					printDocument.Print();
					RestoreRowIndex(nBeginRow);
				}
			}
			catch
			{
			}
			Document.m_bPrintBackImage = bBack;
		}
		#endregion PDF形式で保存

		#region 印刷プレビュー
		/// <summary>
		/// Shows the maximized print preview over printDocument, using the document's own page
		/// settings.
		/// </summary>
		private void menuFilePrintPreview_Click(object sender, EventArgs e)
		{
			this.TextEditor.Visible = false;
			this.TextEditor.Enabled = false;
			if (!CanDoOperation(sender, false))
				return;
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
			// check the install of printer
			if (PrinterSettings.InstalledPrinters.Count < 1)
			{
				MessageBox.Show(Resources.NoPrinter, Application.ProductName);
				return;
			}
			try
			{
				doTableRefresh(true);
				EnhancedPrintPreviewDialog dlg = new EnhancedPrintPreviewDialog();
				dlg.ClientSize = new Size(400, 300);
				dlg.Location = new Point(29, 29);
				dlg.Name = this.Text;
				printDocument.DocumentName = _iti6document.m_strFileName;
				dlg.MinimumSize = new Size(375, 250);
				dlg.UseAntiAlias = true;
				bool bInstalled = false;
				dlg.Document = printDocument;

				dlg.ClientSize = this.ClientSize;
				// apply size to page setting
				int nOldV = 0;
				int nOldH = 0;
				int nOldP = 0;
				Document.bIsPreview = true;
				nNowPage = 0;
				Document.GetPrintInfo(ref printDocument, ref nOldV, ref nOldH);
				// If the printer saved with the document is not installed, the system default
				// printer is used instead.
				foreach (string ps in PrinterSettings.InstalledPrinters)
				{
					if (ps == printDocument.PrinterSettings.PrinterName)
					{
						bInstalled = true;
						break;
					}
				}
                //使用プリンターが存在しなければデフォルトプリンターを使用する
				if (!bInstalled)
				{
					PrinterSettings prs = new PrinterSettings();
					printDocument.PrinterSettings.PrinterName = prs.PrinterName;
				}
				dlg.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
                dlg.Icon = Resources.BelneTo;
				dlg.Text = this.Text;
				if (Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
				{
                    nOldP = ItiApp.m_nBeginRow;
				}
				dlg.ShowDialog(this);
				// The preview steps through table rows, so the row shown before it is put back
				// afterwards.
				RestoreRowIndex(nOldP);
			}
			catch (Exception _x)
			{
				ItiApp.WriteBJYLogFile(_x.Message);
			}
		}
        #endregion 印刷プレビュー

        #region 印刷設定
		/// <summary>
		/// Page setup goes through an external dialog. It exchanges files in WorkPath: pgset_in.XML
		/// plus the devmode.raw and devnames.raw blobs go in, and pgset_out.XML comes back.
		/// </summary>
		private void menuFileSetUpPrint_Click(object sender, EventArgs e)
		{
			TextEditor.Visible = false;
			TextEditor.Enabled = false;
			if (!ItiPrpRect.m_bInputSettle)
			{
				System.Windows.Forms.MessageBox.Show(Resources.MsgEquInputSettle, System.Windows.Forms.Application.ProductName);
				return;
			}
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
			// check the install of printer
			if (PrinterSettings.InstalledPrinters.Count < 1)
			{
				MessageBox.Show(Resources.NoPrinter, Application.ProductName);
				return;
			}

			// check the existance of printwer in profile
			bool bInstalled = false;
			foreach (string ps in PrinterSettings.InstalledPrinters)
				if (ItiApp.MainFrame.Document.m_strPrinterName == ps)
				{
					bInstalled = true;
					break;
				}
			if (!bInstalled)
			{
				MessageBox.Show("設定に保存されているプリンターが見つかりませんでした。\nプリンターの再設定を行ってください。",
					this.ProductName);
				// A saved printer that is no longer installed is replaced by printDocument's
				// current printer before the dialog opens.
				ItiApp.MainFrame.Document.m_strPrinterName = ItiApp.MainFrame.printDocument.PrinterSettings.PrinterName;
			}
			// save the information to temporary file
			XmlWriterSettings xset = new XmlWriterSettings();
			xset.Encoding = Encoding.UTF8;
			xset.Indent = true;
			xset.IndentChars = "   ";
			XmlWriter xw = XmlWriter.Create(ItiApp.WorkPath + "pgset_in.XML", xset);
			// The element names and their order here must match what the external dialog expects.
			xw.WriteStartElement("SampleTest");

			xw.WriteStartElement("DevModePath");
			using (FileStream fs =
				File.Open(ItiApp.WorkPath + "devmode.raw", FileMode.Create))
			{
				fs.Write(Document.m_ptDevMode, 0, Document.m_ptDevMode.Length);
			}
			xw.WriteValue(@ItiApp.WorkPath + "devmode.raw");
			xw.WriteEndElement();

			xw.WriteStartElement("DevNamePath");
			using (FileStream fs =
				File.Open(ItiApp.WorkPath + "devnames.raw", FileMode.Create))
			{
				fs.Write(Document.m_ptDevNames, 0, Document.m_ptDevNames.Length);
			}
			xw.WriteValue(@ItiApp.WorkPath + "devnames.raw");
			xw.WriteEndElement();

			xw.WriteStartElement("Set_Orientation");
			// Orientation code: 1 means portrait and 2 means landscape, the same codes read back
			// below.
			xw.WriteValue(ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape ? 2 : 1);
			xw.WriteEndElement();

			xw.WriteEndElement();

			xw.Close();

			// call the non-managed printing dialog
			int nRest = GetPrintDialog(ItiApp.WorkPath + "pgset_in.XML",
				ItiApp.WorkPath + "pgset_out.XML");
			// reset as current info
			string strDeviceName = Document.m_strPrinterName;
			int nPaperModeIndex = (int)Document.m_PaperSize.RawKind;
			int nOrientation = Document.m_bPrintPortrait ? 1 : 2;
			int nPaperSourceIndex = (int)Document.m_PaperSource.RawKind;
			// modify information
			try
			{
				XmlReaderSettings rset = new XmlReaderSettings();
				rset.IgnoreWhitespace = true;
				XmlReader xr = XmlReader.Create(ItiApp.WorkPath + "pgset_out.XML", rset);
				// Elements are read strictly in the order DeviceName, PageSize, Orientation,
				// PageSource. A parse error keeps whatever was read up to that point.
				xr.ReadStartElement("SampleTest");
				xr.ReadStartElement("DeviceName");
				strDeviceName = xr.ReadContentAsString();
				xr.ReadEndElement();
				xr.ReadStartElement("PageSize");
				nPaperModeIndex = xr.ReadContentAsInt();
				xr.ReadEndElement();
				xr.ReadStartElement("Orientation");
				nOrientation = xr.ReadContentAsInt();
				xr.ReadEndElement();
				xr.ReadStartElement("PageSource");
				nPaperSourceIndex = xr.ReadContentAsInt();
				xr.ReadEndElement();
				xr.Close();
			}
			catch (FileNotFoundException)
			{
                // ファイルが見つからない場合でも何もメッセージを出さない
				strDeviceName = Document.m_strPrinterName;
				nPaperModeIndex = (int)Document.m_PaperSize.RawKind;
				nOrientation = Document.m_bPrintPortrait ? 1 : 2;
				nPaperSourceIndex = (int)Document.m_PaperSource.RawKind;
			}
			catch (Exception)
			{
			}
			// 一時ファイルをバイナリに取り込んで
			try
			{
				// The raw blobs are read back before the cancel check, so the document holds the
				// file contents even when the dialog is aborted.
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
			// and erase it
			ItiDocument.ClearPgSetFiles();
			// if it abort
			if (nRest == 0)
				return;

			ItiApp.MainFrame.Document.m_strPrinterName = strDeviceName;
			ItiApp.MainFrame.printDocument.PrinterSettings.PrinterName = strDeviceName;
			if (ItiApp.MainFrame.Document.m_itiTable != null &&
				ItiApp.MainFrame.Document.m_itiTable.m_sheet != null)
				ItiApp.MainFrame.Document.m_itiTable.m_sheet.PrintInfo.Printer = strDeviceName;

			// The paper is looked up by RawKind on the selected printer. With no match the size
			// stays 0 x 0, a message is shown, and the old paper size is kept.
			PaperSize popPaperSize = new PaperSize();
			foreach (PaperSize item in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSizes)
			{
				if (item.RawKind == nPaperModeIndex)
				{
					popPaperSize = item;
					break;
				}
			}
			if (popPaperSize.Width <= 0 || popPaperSize.Height <= 0)
			{
				MessageBox.Show("ページ設定が適当ではありません。",
								this.ProductName);
			}
            else
            {
                // apply information to this document
                ItiApp.MainFrame.Document.m_PaperSize = popPaperSize;
                ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSize = popPaperSize;
            }
			// A source with no RawKind match leaves an empty PaperSource, and that is still
			// applied.
			PaperSource popPaperSource = new PaperSource();
			foreach (PaperSource item in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSources)
			{
				if (item.RawKind == nPaperSourceIndex)
				{
					popPaperSource = item;
					break;
				}
			}
			ItiApp.MainFrame.Document.m_PaperSource = popPaperSource;
			ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSource = popPaperSource;
			ItiApp.MainFrame.Document.m_bPrintPortrait = nOrientation == 1 ? true : false;
			ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape = !ItiApp.MainFrame.Document.m_bPrintPortrait;

			// remember the 'Modified state'
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
			ItiApp.MainFrame.UpdateToolStrip();

			View.bIsGot_print_area_info = false;
			Workspace.Invalidate();
			// exit
			return;
		}

		#endregion 印刷設定

		#region 表計算を印刷する

		/// <summary>
		/// 表計算の印刷設定メニュー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuTableSetUpPrint_Click(object sender, EventArgs e)
		{
			if (PrinterSettings.InstalledPrinters.Count < 1)
			{
				MessageBox.Show(Resources.NoPrinter, Application.ProductName);
				return;
			}

			TablePrintSetup frmTblPrintSetup = new TablePrintSetup();
			frmTblPrintSetup.m_Table = Document.m_itiTable;
			frmTblPrintSetup.MarginForTablePrint = ItiRegistry.AutoValue.MarginForTablePrint;
			if (frmTblPrintSetup.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
				return;
			// The page count chosen here becomes the page range and maximum page used when the
			// table is printed.
			m_nPrintTablePages = frmTblPrintSetup.m_nPages;
            ItiRegistry.AutoValue.MarginForTablePrint = frmTblPrintSetup.MarginForTablePrint;
		}

		/// <summary>
		/// 表計算印刷
		/// </summary>
		private void menuTablePrint_Click(object sender, EventArgs e)
		{
			// Prints only the checked rows of the active sheet, from a clone held in
			// SpreadForPrint, so the main sheet is not changed.
			if (SpreadMain.Sheets.Count < 1)
				return;
			doTableRefresh(true);

			SpreadForPrint.Sheets.Clear();
			SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
			SheetView view = SpreadForPrint.ActiveSheet;
			// Rows are removed from the bottom up so each removal does not shift rows still to be
			// checked. Column 0 holds the check value.
			for (int i = view.Rows.Count - 1; i >= 0; i--)
                if (!(bool)view.GetValue(i, 0))
                    view.Rows.Remove(i, 1);

            // The check column is dropped, and numbering starts at 1 so the printed column headers
            // begin at the first data column.
            view.Columns.Remove(0, 1);
            view.StartingColumnNumber = 1;
            SpreadForPrint.ActiveSheet.PrintInfo.Preview = false;
			string strOnlyFileName = _iti6document.m_strFileName;
			if (strOnlyFileName != Resources.NoTitle)
				strOnlyFileName = strOnlyFileName.Substring(strOnlyFileName.LastIndexOf(@"\") + 1,
					strOnlyFileName.Length - strOnlyFileName.LastIndexOf(@"\") - 1);
			printDocument.PrinterSettings.FromPage = 1;
			printDocument.PrinterSettings.ToPage	= m_nPrintTablePages;
			printDocument.PrinterSettings.MaximumPage = m_nPrintTablePages;
			
			printDocument.DefaultPageSettings.Landscape = (Document.m_itiTable.m_sheet.PrintInfo.Orientation == PrintOrientation.Landscape);
			PrintDialog dlgPrint = new PrintDialog();
			dlgPrint.Document = this.printDocument;
			dlgPrint.AllowSelection = true;
			dlgPrint.AllowCurrentPage = true;
			dlgPrint.AllowSomePages = true;
			dlgPrint.UseEXDialog = true;
			DialogResult dlgResult = dlgPrint.ShowDialog(ItiApp.MainFrame);
			if (dlgResult == DialogResult.OK)
			{
				// properties of the sheet for print
				SpreadForPrint.ActiveSheet.PrintInfo.Printer = dlgPrint.PrinterSettings.PrinterName;
				SpreadForPrint.ActiveSheet.PrintInfo.JobName = strOnlyFileName;
                SpreadForPrint.ActiveSheet.PrintInfo.Margin = ItiRegistry.AutoValue.MarginForTablePrint;
                SpreadForPrint.PrintSheet(SpreadForPrint.ActiveSheet);
			}
		}

		/// <summary>
		/// プレビュー
		/// </summary>
		private void menuTablePrintPreview_Click(object sender, EventArgs e)
		{
			if (SpreadMain.Sheets.Count < 1)
				return;
			// check the install of printer
			if (PrinterSettings.InstalledPrinters.Count < 1)
			{
				MessageBox.Show(Resources.NoPrinter, Application.ProductName);
				return;
			}

			doTableRefresh(true);
			SpreadForPrint.Sheets.Clear();
			SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
			SheetView view = SpreadForPrint.ActiveSheet;
			// A row whose check cell is not a bool, for example null, makes the cast throw. That
			// row is kept in the preview.
			for (int i = view.Rows.Count - 1; i >= 0; i--)
                try
                {
                    if (!(bool)view.GetValue(i, 0))
                    {
                        view.Rows.Remove(i, 1);
                    }
                }
                catch
                {
                }
			view.Columns.Remove(0, 1);
            view.StartingColumnNumber = 1;
            SpreadForPrint.ActiveSheet.PrintInfo.Preview = true;
            SpreadForPrint.ActiveSheet.PrintInfo.Margin = ItiRegistry.AutoValue.MarginForTablePrint;
            // A handler is added on every preview call. The bIsTablePreview flag decides whether
            // the handler shows the dialog.
            SpreadForPrint.PrintPreviewShowing +=
				new PrintPreviewShowingEventHandler(SpreadForPrint_PrintPreviewShowing);
			bIsTablePreview = true;
			SpreadForPrint.PrintSheet(SpreadForPrint.ActiveSheet);
		}

		private void SpreadForPrint_PrintPreviewShowing(object sender, PrintPreviewShowingEventArgs e)
		{
			// The built-in preview is always cancelled. Our own dialog is shown only for a preview
			// started from the table menu, and the flag is then cleared.
			e.Cancel = true;
			if (!bIsTablePreview)
				return;

            
			EnhancedPrintPreviewDialog dlg = new EnhancedPrintPreviewDialog();
			dlg.WindowState = FormWindowState.Maximized;
			dlg.Document = e.PreviewDialog.Document;
			dlg.ShowDialog(this);
			bIsTablePreview = false;
		}

		#endregion 表計算を印刷する
		#region 印刷のための支援メソッド

		/// <summary>
		/// プロパティシート用紙設定との差異を見ている
		/// </summary>
		/// <returns></returns>
		private bool CheckSetUpPrintSetting()
		{
			// Returns true when the printer, paper size or orientation differs from what the
			// document has stored.
			if (Document.m_strPrinterName != printDocument.PrinterSettings.PrinterName)
				return true;

			if (Document.m_PaperSize.Width != printDocument.DefaultPageSettings.PaperSize.Width ||
				Document.m_PaperSize.Height != printDocument.DefaultPageSettings.PaperSize.Height)
				return true;

			if (Document.m_bPrintPortrait != !printDocument.DefaultPageSettings.Landscape)
				return true;
			return false;
		}

		/// <summary>
		/// 印刷位置の調整を適用するか確認する
		/// </summary>
		private void ControlPrintSetting()
		{
			// Asks only when adjustment is not yet applied or the document flags an update. Yes
			// stores the current offset and unit as the applied adjustment; No clears the applied
			// flag.
			if (!ItiRegistry.AutoValue.ApplyPrint || Document.m_bUpdate)
			{

				if (MessageBox.Show(Resources.PrintConform, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ItiRegistry.AutoValue.ApplyVerzMove = Document.m_ptCoordinate.X;
					ItiRegistry.AutoValue.ApplyHorzMove = Document.m_ptCoordinate.Y;
					ItiRegistry.AutoValue.PrevPrintAdjustUnit = (int)_iti6document.m_prevenumUnit;
					Document.m_ptPrivCoordinate.X = ItiRegistry.AutoValue.ApplyVerzMove;
					Document.m_ptPrivCoordinate.Y = ItiRegistry.AutoValue.ApplyHorzMove;
					ItiRegistry.AutoValue.ApplyPrint = true;
					Document.m_bUpdate = false;
				}
				else
				{
					ItiRegistry.AutoValue.ApplyPrint = false;
					Document.m_bUpdate = true;
				}
			}
		}
		#endregion 印刷のための支援メソッド
		#region 複数ファイルを連続して印刷する

		/// <summary>
		/// 帳票のすべて印刷する
		/// 試験運用中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuFilePrintAll_Click(object sender, System.EventArgs e)
		{
			// Runs a confirmation for every tab in order. Cancel stops the remaining tabs, Ignore
			// skips printing the current tab.
			if (_iti6document.CheckNoBackground(false) == true)
			{
				MessageBox.Show(Resources.NoBackground, Application.ProductName);
				return;
			}
			// タブの数だけ確認動作が起動する
			List<int> bArrange = new List<int>();
			for (int i = 0; i < tabControl.TabPages.Count; i++)
			{
				bArrange.Add(i);
			}
			for (int i = 0; i < bArrange.Count; i++)
			{
				// IsTabAddNewing is set only while the selection changes, around each tab switch.
				ItiApp.IsTabAddNewing = true;
				tabControl.SelectedIndex = i;
				ItiApp.IsTabAddNewing = false;
				doTableRefresh(true);

				ConfirmPrint dlg = new ConfirmPrint(Document, View);

				dlg.ShowDialog(this);
				
				   
				if (dlg.DialogResult == DialogResult.Cancel)
					return;
					if (dlg.DialogResult != DialogResult.Ignore)
						doFilePrint();
			}
		}

		private void menuFilePrintCustom_Click(object sender, EventArgs e)
		{
			if (_iti6document.CheckNoBackground(false) == true)
			{
				MessageBox.Show(Resources.NoBackground, Application.ProductName);
				return;
			}
			Itipro.dialogs.Commons.SelectPrintTab selectmPrintTab = new Itipro.dialogs.Commons.SelectPrintTab();
			List<String> bArrange = new List<string>();
			for (int i = 0; i < tabControl.TabPages.Count; i++)
			{
				bArrange.Add(tabControl.TabPages[i].Title);
			}
			selectmPrintTab.setSheetList(bArrange);
			selectmPrintTab.ShowDialog(this);
			if (selectmPrintTab.DialogResult == DialogResult.Cancel) return;
			List<int> mArrange = selectmPrintTab.getSheetList();
			for (int i = 0; i < mArrange.Count; i++)
			{
				ItiApp.IsTabAddNewing = true;
				tabControl.SelectedIndex = mArrange[i];
				ItiApp.IsTabAddNewing = false;
				doTableRefresh(true);

				ConfirmPrint dlg = new ConfirmPrint(Document, View);

				dlg.ShowDialog(this);

				if (dlg.DialogResult == DialogResult.Cancel)
					return;
				if (dlg.DialogResult != DialogResult.Ignore)
					doFilePrint();
			}
		}

		private void menuFilePrintAllCustom_Click(object sender, EventArgs e)
		{
			if (_iti6document.CheckNoBackground(false) == true)
			{
				MessageBox.Show(Resources.NoBackground, Application.ProductName);
				return;
			}
			Itipro.dialogs.Commons.SelectPrintTab selectmPrintTab = new Itipro.dialogs.Commons.SelectPrintTab();
			List<String> bArrange = new List<string>();
			List<int> qArrange = new List<int>();
			for (int i = 0; i < tabControl.TabPages.Count;i++ )
			{
				bArrange.Add(tabControl.TabPages[i].Title);
				qArrange.Add(i);
			}
			selectmPrintTab.setSheetList(bArrange);
			selectmPrintTab.setCheck(qArrange, true);
			selectmPrintTab.ShowDialog(this);
			if (selectmPrintTab.DialogResult == DialogResult.Cancel) return;
			m_lstPrintPage = selectmPrintTab.getSheetList();
			// The current tab index is added at the end of the list. The refresh loop stops before
			// that last entry, so it refreshes only the chosen tabs.
			if (m_lstPrintPage.Count > 0)
			{
				m_lstPrintPage.Add(tabControl.SelectedIndex);
			}else{
				return;
			}
			for (int i = 0; i < m_lstPrintPage.Count - 1; i++)
			{
				ItiApp.IsTabAddNewing = true;
				tabControl.SelectedIndex = m_lstPrintPage[i];
				ItiApp.IsTabAddNewing = false;
				doTableRefresh(true);
			}
			// All chosen tabs are printed in one doFilePrint call starting from tab 0.
			// m_lstPrintPage is cleared afterwards so later prints are not limited to these tabs.
			tabControl.SelectedIndex = 0;
			try
			{
				doFilePrint();
			}
			catch (Exception _x)
			{
				Activate();
				ItiApp.WriteBJYLogFile(_x.ToString());
			}
			m_lstPrintPage = new List<int>();
		}
		#endregion
		#endregion
		
	}
}
#endregion
