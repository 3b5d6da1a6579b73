/*
 * Main-form partial that rescales guide lines for a DPI change, toggles the ruler strips, and runs
 * the close sequence. On closing, it saves the bounds of visible dialogs and refuses to close
 * while a formula-edit selection or a rect-set selection is pending. It then stores toolbar and
 * splitter state and asks whether to exit or save. Saving an untitled or non-.tpx document goes
 * through an external save tool that exchanges XML files in ItiApp.WorkPath. ItiApp.IsClosing is
 * set true before the prompts and reset to false on the paths that cancel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Text;
using System.Security.Permissions;
using System.Xml;
using System.Linq;

using System.Security.Cryptography;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Properties;
using BelneTo.Objects;
using FarPoint.Win.Spread;

namespace BelneTo
{
	//////////////////////////////////////////////////////////////////////////////
	// メインフレームフォーム
	partial class MainFrame : Form, IMessageFilter
	{
		#region メソッド
		/// <summary>
		/// ガイドラインの位置を変更する。取りあえず解像度を変えた時だけの用途
		/// <para>fDPIScale	…	倍率</para>
		/// </summary>
		private void ChangeGuideLine(float fDPIScale)
        {
			// The document's guides and the view's selected guides are all scaled in place so the
			// selection keeps matching the guides; a guide at 100 with fDPIScale 1.5 becomes 150.
			List<float> vGuide = this.Document.m_listVGuide;
			List<float> hGuide = this.Document.m_listHGuide;
			List<float> vselGuide = ItiApp.MainFrame.View.m_listSelectedVGuide;
			List<float> hselGuide = ItiApp.MainFrame.View.m_listSelectedHGuide;

			for (int i = 0; i < vGuide.Count; i++)
			{
				vGuide[i] = vGuide[i] * fDPIScale;
			}
			for (int i = 0; i < hGuide.Count; i++)
			{
				hGuide[i] = hGuide[i] * fDPIScale;
			}
			for (int i = 0; i < vselGuide.Count; i++)
			{
				vselGuide[i] = vselGuide[i] * fDPIScale;
			}
			for (int i = 0; i < hselGuide.Count; i++)
			{
				hselGuide[i] = hselGuide[i] * fDPIScale;
			}

			// Grid size is rescaled only when the document unit is not Pixel.
			if (this._iti6document.m_enumUnit != ItiUnit.Pixel) { this._iti6document.m_ptGridSize = new SizeF(_iti6document.m_ptGridSize.Width * fDPIScale, _iti6document.m_ptGridSize.Height * fDPIScale); }
		}

		/// <summary>
		/// ルーラーを表示する。
		/// </summary>
		/// <param name="bRulerOn">ルーラーを表示する場合はTRUE</param>
		private void ShowRuler(bool bRulerOn)
        {
            // With no view the method returns before the ruler flag, layout, menu or button
            // change.
            if (View == null) return;
            
			Document.m_bIsRulerOn = bRulerOn;
			if (bRulerOn)
            {
                // Column 0 and row 1 of LayoutPane hold the rulers; a size of 20 shows them and 0
                // collapses them.
                this.LayoutPane.ColumnStyles[0].Width = 20f;
                this.LayoutPane.RowStyles[1].Height = 20f;
            }
            else
            {
                this.LayoutPane.ColumnStyles[0].Width = 0f;
                this.LayoutPane.RowStyles[1].Height = 0f;
            }
			//* 表示メニューを更新
			menuViewRuler.Checked = bRulerOn;

			//* 表示状態ボタンを更新
			ToolViewRuler.ribbonButton.Checked = bRulerOn;
		}
		#endregion

		#region -- オーバーライド --
		#endregion

		#region -- イベントハンドラー --
		/// <summary>
		///   (-) 終了時
		/// <para>     セーブ監視が有効な場合にドキュメントの変更有無を褒めます。</para>
		/// <para>     抜ける場合はツールバーの位置を設定レジストリに保存します。</para>
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Save diolog position
			if ((form_property != null) && form_property.Visible) {
				// Bounds are stored only for dialogs that exist and are visible.
				ItiRegistry.AutoValue.PropertyDialogPosition = new System.Drawing.Rectangle(form_property.Location, form_property.Size);
			}

			if ((form_view_fixsub != null) && form_view_fixsub.Visible) {
				ItiRegistry.AutoValue.FixSubDialogPosition = new System.Drawing.Rectangle(form_view_fixsub.Location, form_view_fixsub.Size);
			}

			if ((form_view_objects != null) && form_view_objects.Visible) {
				ItiRegistry.AutoValue.ObjectListDialogPosition = new System.Drawing.Rectangle(form_view_objects.Location, form_view_objects.Size);
			}

			// Closing is refused while objects are being picked for a formula, before any other
			// state is stored.
			if (Document != null && Document.IsSelectObjectModeForFormulaEdit) {
				MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
				e.Cancel = true;
				return;
			}


	        // When the selected object is an ItiRectSet, its dialog is opened instead and the
	        // close is cancelled.
	        if ( (View != null) && (View.SelctedObjectAll != null) && (View.ObjectCount > 0) && View.SelctedObject is BelneTo.Objects.ItiRectSet)
			{
                BelneTo.Objects.ItiRectSet ptSet = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                object    A = new object();
				View.RectSetDlgFunction(A, ptSet);

				e.Cancel = true;
				return;
			}

			// Toolbar positions are not stored while minimized.
			if (WindowState != FormWindowState.Minimized)
			{
				StoreToolbarLocation();
			}

			e.Cancel = false;
			ItiApp.IsClosing = true;

			// Without a document there is nothing to save, so only the text-object form is closed;
			// IsClosing stays true.
			if (Document == null)
			{
				if (form_view_text_object != null)
				{
					form_view_text_object.Close();
				}
				return;
			}

			//セパレータの位置を設定
			ItiRegistry.AutoValue.SplitterDistance = this.ContainerAll.SplitterDistance;

			//オブジェクトリスト表示デフォルト位置を設定
			if (!this.ContainerAll.Panel2Collapsed && !this.ContainerAll.Panel1Collapsed) {
				// ShowBothWindow is 0 when both panels show, 1 when Panel2 is collapsed, and 2
				// when Panel1 is collapsed.
				ItiRegistry.AutoValue.ShowBothWindow = 0;
			} else if (this.ContainerAll.Panel2Collapsed) {
				ItiRegistry.AutoValue.ShowBothWindow = 1;
			} else {
				ItiRegistry.AutoValue.ShowBothWindow = 2;
			}
			// A splitter at or below Panel1MinSize with the object-view menu unchecked is also
			// recorded as 2.
			if (this.ContainerAll.SplitterDistance <= ContainerAll.Panel1MinSize && !menuWindowObjectView.Checked)
			{
				ItiRegistry.AutoValue.ShowBothWindow = 2;
			}

			//変更が保存されているかどうか? 
			if (!_iti6document.IsModified) {
				// In factory mode an unmodified document exits with no prompt, leaving the text
				// form open and autosaves unremoved.
				if (ItiApp.FactoryMode) {	//工場出荷時モードのときは無条件に抜ける
					return;
				}
				// Answering No cancels and clears IsClosing, yet the text form is still closed and
				// old autosaves deleted.
				if (MessageBox.Show(Properties.Resources.DecideAppExit, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
				{
					e.Cancel = true;
					ItiApp.IsClosing = false;
				}
				if (form_view_text_object != null) {
					form_view_text_object.Close();
				}

				DeleteOldAutosave();

				return;
			}

			// （－）ファイルを保存する？
			switch (MessageBox.Show(Properties.Resources.NotifyFileSave, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
			{
			
				case DialogResult.Yes: // -- はい
				{
					if (_iti6document.CheckNoBackground(false))
					{
						MessageBox.Show(Properties.Resources.NoBackground, Application.ProductName);
						e.Cancel = true;
					}
					else
					{
						//拡張子が.tpxでない場合はタイトル保存ダイアログ表示
						if (_iti6document.m_strFileName == "" || _iti6document.m_strFileName == Properties.Resources.NoTitle || !_iti6document.m_strFileName.EndsWith(".tpx"))
						{
							// 最後に開いたフォルダをデフォルトにする               
							string strPreviousFilePath = ItiRegistry.AutoValue.PreviousFilePath;
							//デスクトップに設定されていた場合VISTAしたでは、アクセスできず、例外。
							if(!System.IO.File.Exists(ItiRegistry.AutoValue.PreviousFilePath) && !System.IO.Directory.Exists(ItiRegistry.AutoValue.PreviousFilePath))
							{
								System.Windows.Forms.MessageBox.Show("指定した保存場所にアクセスできないため、デスクトップを一時的な保存場所に設定します。", System.Windows.Forms.Application.ProductName );
								// The fallback folder gets a trailing backslash.
								strPreviousFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop)+"\\";
							}

							XmlWriterSettings xmlWSet = new XmlWriterSettings();
							xmlWSet.Encoding = Encoding.UTF8;
							xmlWSet.Indent = true;
							xmlWSet.IndentChars = "   ";

							// Step 2) XML 文書を作成する
							//---------------------------

							try
							{
								// Any exception while writing outSave.XML is swallowed, and the
								// save tool is still started afterwards.
								XmlWriter xmlW = XmlWriter.Create(ItiApp.WorkPath + "outSave.XML", xmlWSet);
								xmlW.WriteStartElement("SampleTest");    //ルート要素がSampleTestとする

								xmlW.WriteStartElement("Filter");
								xmlW.WriteValue(Properties.Resources.FilterTPXSave + "||"); // ファイルフィルター
								xmlW.WriteEndElement();

								xmlW.WriteStartElement("DefaultPath");
								xmlW.WriteValue(strPreviousFilePath); // デフォルトフォルダ
								xmlW.WriteEndElement();

								xmlW.WriteStartElement("Ext");
								xmlW.WriteValue("tpx"); // 初期拡張子
								xmlW.WriteEndElement();

								string strInitialFileName = _iti6document.m_strFileName;

								int nIndex = 0;
								// LastIndexOf returns -1 when there is no backslash, so nIndex
								// becomes 0 and the whole name is kept.
								nIndex = strInitialFileName.LastIndexOf("\\") + 1;
								if (nIndex <= 0) nIndex = 0;
								if (strInitialFileName.IndexOf(".") > 0)
								{
									// Directory and extension are stripped only when a dot appears
									// after position 0; "C:\\work\\plan.bmp" becomes "plan" and
									// then "plan.tpx".
									strInitialFileName = strInitialFileName.Substring(nIndex, strInitialFileName.LastIndexOf(".") - nIndex);
								}
								strInitialFileName = strInitialFileName + ".tpx";

								xmlW.WriteStartElement("InitialFileName");
								xmlW.WriteValue(strInitialFileName); // 保存するファイル名
								xmlW.WriteEndElement();

								xmlW.Close();
							}
							catch (Exception)
							{
							}

							// ここで書き込んだxmlをよみこんで、保存ツール起動
							if (GetJalrelinFileSave(ItiApp.WorkPath + "outSave.XML", ItiApp.WorkPath + "inSave.XML") == 0)
							{
								//XMLファイルに書き出す事ができなかったらキャンセルと判断し、終了ループ
								e.Cancel = true;
							}

							// A return of 0 from the save tool has already set e.Cancel, so the
							// reply file is not read.
							if (!e.Cancel)
							{
								//書き出しが成功したら、保存ツールで行われた結果を取得して保存処理をする
								XmlReaderSettings xmlRSet = new XmlReaderSettings();

								// タブ、行、スペースを取り除く。
								xmlRSet.IgnoreWhitespace = true;

								// Elements must appear in the order FilePath, SelIndex, Ext,
								// InitialFileName; the last two are read and discarded.
								XmlReader xmlR = XmlReader.Create(ItiApp.WorkPath + "inSave.XML", xmlRSet);

								xmlR.ReadStartElement("SampleTest"); /* Root */

								// ファイルパスを読み込む
								xmlR.ReadStartElement("FilePath");
								string strFilePath = xmlR.ReadContentAsString();
								xmlR.ReadEndElement();

								// 背景保存タイプを読み込む
								xmlR.ReadStartElement("SelIndex");
								// SelIndex becomes the background-image save type, which must be
								// set before FileSave runs.
								Document.nBackImageSaveType = xmlR.ReadContentAsInt();
								xmlR.ReadEndElement();

								xmlR.ReadStartElement("Ext");
								xmlR.ReadContentAsString();
								xmlR.ReadEndElement();

								xmlR.ReadStartElement("InitialFileName");
								xmlR.ReadContentAsString();
								xmlR.ReadEndElement();

								xmlR.ReadEndElement(); /* SampleTest */

								xmlR.Close();

								//拡張子の補正
								string str = strFilePath.Substring(strFilePath.LastIndexOf(".") + 1, strFilePath.Length - strFilePath.LastIndexOf(".") - 1);
								// A path with no dot yields the whole path here, which is not
								// "tpx", so ".tpx" is appended.
								if (str != "tpx")
								{
									strFilePath = strFilePath + ".tpx";
								}
								if (ItiRegistry.AutoValue.UseLastFolderAsDefault)	//常に最後に開いたフォルダをデフォルトで開く
								{
									// The registry keeps the chosen path only when the last-folder
									// option is on.
									ItiRegistry.AutoValue.PreviousFilePath = strFilePath;
								}
								this.FileSave(strFilePath, false);

							}
						}
						else
						{
							this.FileSave(_iti6document.m_strFileName, false);
						}


						// A cancelled save clears FactoryMode; a completed one removes the
						// document tab.
						if (e.Cancel)
						{
							ItiApp.FactoryMode = false;
						}
						else
						{
							//ドキュメントを削除
							this.procRemoveTab(true, 0);
						}
					}
					break;
				}
				
				// Declining to save discards the document by removing its tab without saving.
				case DialogResult.No: // -- いいえ
				{
					//ドキュメントを削除
					this.procRemoveTab(true, 0);
					break;
				}

				case DialogResult.Cancel: // -- キャンセル
				{
					// Cancel keeps the form open and clears FactoryMode.
					e.Cancel = true;
					ItiApp.FactoryMode = false;
					break;
				}
			}

			if (form_view_text_object != null)
			{
				form_view_text_object.Close();
			}

			// IsClosing is resynced with the final e.Cancel, since the Yes branch may have
			// cancelled after it was set true.
			if (!e.Cancel)
			{
				ItiApp.IsClosing = true;
			}
			else
			{
				ItiApp.IsClosing = false;
			}

			DeleteOldAutosave();
		}
		#endregion
	}
}
