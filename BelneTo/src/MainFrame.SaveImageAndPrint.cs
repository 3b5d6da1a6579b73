/*
 * Event handlers on the main form that turn the current document into output: page images saved to
 * files, a print preview, a printout of the spreadsheet table, and a print pass over every tab.
 * The image export and the preview share the form's printDocument, which Document.GetPrintInfo
 * fills first. They also share the nNowPage counter and restore the table's begin row through
 * RestoreRowIndex when they finish. The table setup dialog stores m_nPrintTablePages and a margin,
 * and the table print handler then uses both. CheckSetUpPrintSetting compares the document's paper
 * settings with printDocument.
 */
using Crownwood.Magic.Controls;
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
using Jalrelin.resources;

namespace BelneTo
{
	internal partial class MainFrame : Form, IMessageFilter
	{

		#region メインフレームで使用するサブルーチン

		#region 印刷
		#region 画像ファイルに保存
		private void menuFileSaveToImage_Click(object sender, EventArgs e)
		{
            // While objects are being picked for a formula edit, the export is refused before
            // anything else runs.
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
			try
			{
				if (!CanDoOperation(sender, false))
					return;
				// Refreshes the table first so that the rendered pages reflect current values.
				doTableRefresh(true);
				this.TextEditor.Visible = false;
				this.TextEditor.Enabled = false;

				SaveFileDialog dig = new SaveFileDialog();
                string strTemp = ItiRegistry.AutoValue.PreviousPrintImageSave;
                // Starts the dialog in the folder of the last saved image. With no directory
                // separator in the stored path, LastIndexOf gives -1 and the directory becomes empty.
                dig.InitialDirectory = strTemp.Substring(0, strTemp.LastIndexOf(Path.DirectorySeparatorChar) + 1);

				// default file name
				dig.AddExtension = true;
				dig.FilterIndex = 0;
                // Each Replace must match the codec's filter text exactly, or that entry stays in
                // the list; the all-files entry is matched with its leading bar because it comes
                // last.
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
					// Cuts the document name down to its base name, for example "C:\docs\form.xyz"
					// becomes "form", and offers it as the suggested file name.
					strFileCaption = strFileCaption.Substring(strFileCaption.LastIndexOf(@"\") + 1,
						strFileCaption.Length - strFileCaption.LastIndexOf(@"\") - 1);
					strFileCaption = strFileCaption.Substring(0, strFileCaption.LastIndexOf("."));
				}
				dig.FileName = strFileCaption;
				if (dig.ShowDialog(this) != DialogResult.OK)
					return;
				string strFileName = dig.FileName;
                int nFileType = dig.FilterIndex;
                // Stores the full chosen path, so the next dialog opens in the same folder.
                ItiRegistry.AutoValue.PreviousPrintImageSave = strFileName;
				PointF dpi = new PointF(Document.BackgroundImage.HorizontalResolution,
					Document.BackgroundImage.VerticalResolution);
				Bitmap bmp;
				// The paper size is in hundredths of an inch, so it is scaled by the background
				// DPI. For example, a width of 827 at 96 DPI gives 827*96/100 = 793.92, which
				// rounds to 794 pixels. Landscape swaps the width and height.
				if (!Document.m_bPrintPortrait)
					bmp = new Bitmap(Convert.ToInt32((float)Document.m_PaperSize.Height * dpi.X / 100f),
									Convert.ToInt32((float)Document.m_PaperSize.Width * dpi.Y / 100f));
				else
					bmp = new Bitmap(Convert.ToInt32((float)Document.m_PaperSize.Width * dpi.X / 100f),
									Convert.ToInt32((float)Document.m_PaperSize.Height * dpi.Y / 100f));
				bmp.SetResolution(dpi.X, dpi.Y);
				Graphics g = Graphics.FromImage(bmp);
				// apply size to page setting
				int nOldV = -1;
				int nOldH = -1;
				Document.GetPrintInfo(ref printDocument, ref nOldV, ref nOldH);
				// Splits the chosen path into folder and name so that page numbers can be put in
				// front of the name. For example, "D:\out\sheet.png" with page 2 becomes
				// "D:\out\2sheet.png".
				string strOnlyFileName = strFileName.Substring(strFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1,
					strFileName.Length - strFileName.LastIndexOf(Path.DirectorySeparatorChar) - 1);
				strFileName = strFileName.Substring(0, strFileName.LastIndexOf(Path.DirectorySeparatorChar));
				// nNowPage is a form field that counts the pages written here; the preview handler
				// resets it as well.
				nNowPage = 0;
				int nPage = -1;

                int nFirstTableBeginRow = 0;
                if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
                {
                    // Remembers the table's begin row so that RestoreRowIndex can put it back
                    // after the page loop moves the selection.
                    nFirstTableBeginRow = ItiApp.m_nBeginRow;
                }

                int nMaxRow = Document.GetTotalRowsCountPerPage();
				// The per-page path runs only when a table exists and page 0 maps to a row;
				// otherwise a single image of the current view is written.
				if (Document.m_itiTable != null && Document.m_itiTable.m_sheet != null && (nPage = Document.GetRowIdxOfPage(nNowPage, nMaxRow)) != -1)
				{
                    //ページ数を数える
					int nTotal = nNowPage;
					// Counts the pages by probing until GetRowIdxOfPage returns -1. Files get a
					// page-number prefix only when there is more than one page.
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
						RefreshObjects(true);
						// 元の状態に復元
						ItiApp.MainFrame.bOnlyContents = true;
						// 印刷イメージ作成
						++nNowPage;
						// Filling with white clears the previous page from the reused bitmap
						// before the next paint.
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
						// In book print mode only the first page is written; nNowPage becomes -1
						// as the loop exits.
						if (Document.m_bIsBookPrintMode)
						{
                            nNowPage = -1;
							break;
						}
					}
                    RestoreRowIndex(nFirstTableBeginRow);
				}
				else
				{
					// Without table pages, the current view is painted once and saved under the
					// chosen name with no page number.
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
				// Any failure is only logged; the user gets no message.
				ItiApp.WriteBJYLogFile(_x.ToString());
			}
		}
		#endregion 画像ファイルに保存

		#region PDF形式で保存
		#endregion PDF形式で保存

		#region 印刷プレビュー
		private void menuFilePrintPreview_Click(object sender, EventArgs e)
		{
			// The text editor is hidden before the checks, so it stays hidden even when the
			// preview is refused.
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

				// Sizes the dialog to the main form's client area, replacing the size set above.
				dlg.ClientSize = this.ClientSize;
				// apply size to page setting
				int nOldV = 0;
				int nOldH = 0;
				int nOldP = 0;
				// Marks the document as previewing; this handler does not set the flag back.
				Document.bIsPreview = true;
				nNowPage = 0;
				Document.GetPrintInfo(ref printDocument, ref nOldV, ref nOldH);
				// If the document's printer is not installed, the printer name is replaced by the
				// default printer, which a new PrinterSettings instance reports.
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
                    // Remembers the begin row so that it is restored after the preview, whose page
                    // rendering may move it.
                    nOldP = ItiApp.m_nBeginRow;
				}
				dlg.ShowDialog(this);
				RestoreRowIndex(nOldP);
			}
			catch (Exception _x)
			{
				ItiApp.WriteBJYLogFile(_x.Message);
			}
		}
        #endregion 印刷プレビュー

        #region 印刷設定

		#endregion 印刷設定

		#region 表計算を印刷する

		/// <summary>
		/// 表計算の印刷設定メニュー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuTableSetUpPrint_Click(object sender, EventArgs e)
		{
			// Without any installed printer, neither the setup dialog nor the stored settings are
			// touched.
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
			// The page count chosen here becomes the page range and maximum page in
			// menuTablePrint.
			m_nPrintTablePages = frmTblPrintSetup.m_nPages;
            ItiRegistry.AutoValue.MarginForTablePrint = frmTblPrintSetup.MarginForTablePrint;
		}

		/// <summary>
		/// 表計算印刷
		/// </summary>
		private void menuTablePrint_Click(object sender, EventArgs e)
		{
			if (SpreadMain.Sheets.Count < 1)
				return;
			doTableRefresh(true);

			// Printing uses a clone in a separate spread, so the row and column removals below
			// leave SpreadMain unchanged.
			SpreadForPrint.Sheets.Clear();
			SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
			SheetView view = SpreadForPrint.ActiveSheet;
			// Walks backwards so that removing a row does not shift rows not yet visited. Rows
			// whose first cell holds false are dropped; rows with any other value, including
			// non-bool values, are kept.
			for (int i = view.Rows.Count - 1; i >= 0; i--)
                if (view.GetValue(i, 0) is bool && !(bool)view.GetValue(i, 0))
                    view.Rows.Remove(i, 1);

            // Removes the first column after filtering, and numbering starts at 1 so the printed
            // headers begin at 1.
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
			
			// Orientation comes from the document table's sheet print info, not from the cloned
			// sheet.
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



		#endregion 表計算を印刷する
		#region 印刷のための支援メソッド

		/// <summary>
		/// プロパティシート用紙設定との差異を見ている
		/// </summary>
		/// <returns></returns>
		private bool CheckSetUpPrintSetting()
		{
			// Returns true on the first difference in printer name, paper width or height, or
			// orientation. m_bPrintPortrait true matches Landscape false.
			if (Document.m_strPrinterName != printDocument.PrinterSettings.PrinterName)
				return true;

			if (Document.m_PaperSize.Width != printDocument.DefaultPageSettings.PaperSize.Width ||
				Document.m_PaperSize.Height != printDocument.DefaultPageSettings.PaperSize.Height)
				return true;

			if (Document.m_bPrintPortrait != !printDocument.DefaultPageSettings.Landscape)
				return true;
			return false;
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
			// A document without a background is refused before any tab is visited.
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
				// IsTabAddNewing is true only while the selected tab changes, and is cleared
				// straight after.
				ItiApp.IsTabAddNewing = true;
				tabControl.SelectedIndex = i;
				ItiApp.IsTabAddNewing = false;
				doTableRefresh(true);

				// Shows a confirmation for each tab in order. Cancel stops all remaining tabs,
				// Ignore skips only this tab, and any other result prints it through doFilePrint.
				ConfirmPrint dlg = new ConfirmPrint(Document, View);

				dlg.ShowDialog(this);
				
				   
				if (dlg.DialogResult == DialogResult.Cancel)
					return;
					if (dlg.DialogResult != DialogResult.Ignore)
						doFilePrint();
			}
		}


		#endregion
		#endregion
		
	}
}
#endregion
