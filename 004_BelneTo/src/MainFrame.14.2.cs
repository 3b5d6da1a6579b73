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
using Iti6TextFrame;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Properties;
using BelneTo.Objects;
using ItiCommon;
using FarPoint.Win.Spread;

namespace BelneTo
{
	//////////////////////////////////////////////////////////////////////////////
	// メインフレームフォーム
	partial class MainFrame : Form, IMessageFilter
	{
		#region メソッド
		/// <summary>
		///   (-) コンテナサイズ変更イベントハンドラー
		/// <para>     コンテナのサイズの変更に応じてオブジェクトビューのサイズを修正します。</para>
		/// </summary>
		public void ResizeSplitContainer(object sender, EventArgs e)
		{
            if (Document == null) return;
            // A resize made while a document is being opened keeps the full-view flag. Any other
            // resize turns it off, so the current zoom is kept rather than refitted.
            if (!this.isOpening)
                Document.m_bIsAllView = false;          // 全体表示ＦＬＡＧをOFF
            // The top 31 px of the panel are left free above the spread control.
            SpreadMain.Location = new Point(0, 31);
            SpreadMain.Size = new System.Drawing.Size(ContainerAll.Panel2.Width, ContainerAll.Panel2.Height - 31);
			ResizeBackScreen(sender, e);
			// Focus is not moved to the workspace while text is being edited, because that would
			// take focus from the editor.
			if (ItiApp.MainFrame.TextEditor.State != EDITOR_STATE.EDITING) Workspace.Focus();
		}
        /// <summary>
        ///   (-) ワークスペースのサイズ変更
        /// </summary>
        /// <remarks>
        ///   (-) ビューのUIサイズを設定するのではなく、背景のサイズで決定します。背景が存在しない場合は、
        ///   (-) ビューのUIサイズと同じになります。この場合、ワークスペースを操作する事はできません。
        /// <para>     LayoutPaneのサイズが有効であることを事前に確認してください。</para>
        /// </remarks>
        public void ResizeBackScreen(object sender, EventArgs e)
        {
            // Two draw passes are requested so that the repaint after the size change also picks
            // up the new layout.
            this.IsRefreshWorkspaceBack = true;
            //   ワークスぺースを更新するフラグをＯＮにする

            this.RefreshDrawCount = 2;
            //   描写処理を２回実行する指示を出す

            //* スクロールバーのオブジェクトが有効かどうかを取得する
            bool bVScrollObject_Enable = this.VScrollObject.Enabled;
            bool bHScrollObject_Enable = this.HScrollObject.Enabled;

            //* ドキュメントか背景が存在しない場合はスクロールバーオブジェクトを無効にして
            if (this.Document == null || this.Document.BackgroundImage == null)
            {
                // With no background the workspace cannot be operated. The scroll bars are
                // disabled and their layout column and row are collapsed to zero width so they
                // take no space.
                this.VScrollObject.Enabled = false;
                LayoutPane.ColumnStyles[2].Width = 0f;
                this.HScrollObject.Enabled = false;
                LayoutPane.RowStyles[3].Height = 0f;

                bVScrollObject_Enable = false;
                bHScrollObject_Enable = false;

                UpdateToolStrip();
                this.Workspace.Invalidate();
                this.VerticalRuler.Invalidate();
                this.HorizontalRuler.Invalidate();
                return;

            }
            try
            {
               

                
                SizeF oldWorkspaceSize;
		        oldWorkspaceSize = new SizeF();
		       
		        // The workspace parent's origin is expressed in the coordinates of its own parent,
		        // so that the usable screen size excludes whatever sits above and to the left of
		        // it, such as the rulers.
		        Point ptWorkspaceParent = Workspace.Parent.Parent.PointToClient(Workspace.Parent.PointToScreen(new Point(0, 0)));
                Size screenSize = this.Workspace.Parent.Parent.ClientSize;
                screenSize = new Size(screenSize.Width - ptWorkspaceParent.X, screenSize.Height - ptWorkspaceParent.Y);
                //   ビューのUIサイズを取得し、ディスクリプターのサイズ分を減算する。
                //   この時点で、ビューのUIサイズとワークスペースのサイズは同じになる。


                PointF dReso = new PointF(ItiApp.ScreenResolution.X, ItiApp.ScreenResolution.Y);
                SizeF workspaceSize = new SizeF();
                Rectangle clientRect = new Rectangle();
                //   スクリーンの解像度とワークスぺースの変数を用意する。

                clientRect = this.ContainerAll.RectangleToScreen(this.ContainerAll.ClientRectangle);
                Rectangle rWorkspaceParent = Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle);
                clientRect = new Rectangle(ptWorkspaceParent, new Size(rWorkspaceParent.Right - rWorkspaceParent.Left, rWorkspaceParent.Bottom - rWorkspaceParent.Top));
                //   ビューの位置を起点に先ほど計算したUIサイズの値を設定する。


                int nCutBackImageWidth = Document.BackgroundImage.Width;
                int nCutBackImageHeight = Document.BackgroundImage.Height;
                //   背景のサイズを取得する。

                if (Document.m_bIsAllView)
                {
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        // Outside pixel mode the image size is converted from image DPI to screen
                        // DPI. Example: 1000 px at 200 dpi on a 96 dpi screen gives 480.
                        oldWorkspaceSize.Width = Convert.ToSingle(nCutBackImageWidth) / Document.BackgroundImage.HorizontalResolution * dReso.X;
                        oldWorkspaceSize.Height = Convert.ToSingle(nCutBackImageHeight) / Document.BackgroundImage.VerticalResolution * dReso.Y;
                    }
                    else
                    {
                        oldWorkspaceSize = new Size(nCutBackImageWidth, nCutBackImageHeight);
                    }
					// The side that limits the fit is chosen by comparing aspect ratios. A client
					// area that is relatively shorter than the background means the height limits
					// the zoom.
					if (Convert.ToSingle(clientRect.Height) / Convert.ToSingle(clientRect.Width) < oldWorkspaceSize.Height / oldWorkspaceSize.Width)
					{
						// The 42 and 20 pixel margins leave room in the fit so that the background
						// does not touch the edges. Example: a 742 px high area and a 350 px high
						// background give a zoom of 2.0.
						ItiApp.MainFrame.Document.m_fZoom = (Convert.ToSingle(clientRect.Height) - 42) / oldWorkspaceSize.Height;	//縦方向優先
					}
					else
					{
						ItiApp.MainFrame.Document.m_fZoom = (Convert.ToSingle(clientRect.Width) - 20) / oldWorkspaceSize.Width;	//横方向優先
					}
					// The zoom is clamped to the first and last entries of the zoom list, in
					// percent. The comparison is done on the rounded percentage, the same way the
					// combo box shows it.
					if (Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100) < ItiObjectView.m_nlistZoom[0])
					{
						ItiApp.MainFrame.Document.m_fZoom = (float)(ItiObjectView.m_nlistZoom[0]) / (float)100;
					}
                    if (Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100) > ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1])
					{
						ItiApp.MainFrame.Document.m_fZoom = (float)(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / (float)100;
					}
					// ビュー座標での位置
					Document.HPositionRatio = 0.5f;
					Document.VPositionRatio = 0.5f;

                    workspaceSize = clientRect.Size;
                }

                //* ズーム率が変更されたので、それに合わせて、コンボボックスの文字列を変更。
                bIsOnlyTextAssign = true;
                ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";
                bIsOnlyTextAssign = false;

                //* ズーム率が変更されたので、それに合わせて、トラックバーの値を変更。
                IsLoading = true;
                ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
                IsLoading = false;

                SizeF PhysicalBackSize = new SizeF();

                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    PhysicalBackSize.Width = Convert.ToSingle(nCutBackImageWidth) * dReso.X * ItiApp.MainFrame.Document.m_fZoom;
                    PhysicalBackSize.Height = Convert.ToSingle(nCutBackImageHeight) * dReso.Y * ItiApp.MainFrame.Document.m_fZoom;
                }
                else
                {
                    PhysicalBackSize = new Size(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * nCutBackImageWidth), Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * nCutBackImageHeight));
                }

                 // ワークスペースのサイズはビューよりも、常に大きい。UIサイズのほうが大きい場合はUIサイズ中央に配置する。
                 // ワークスペースのサイズはビューのUIサイズの２倍、もしくは描写対象の背景の再小の為、見切れることはない。

                workspaceSize.Width = Math.Max(PhysicalBackSize.Width * 2, clientRect.Width);
                // Doubling the background guarantees a margin of one background size around it, so
                // the workspace is never smaller than twice the scaled image. Example: a 400 px
                // wide image at 150% zoom in pixel units gives 600 px, so the width is 1200 px
                // unless the client area is wider.
                workspaceSize.Height = Math.Max(PhysicalBackSize.Height * 2, clientRect.Height);

                Point oldLocation = new Point(Math.Min(0, WorkspaceLocation.X), Math.Min(0, WorkspaceLocation.Y));


                // When bTempFlag is set, the resize stops here, after the zoom controls have been
                // updated but before the scroll bars and workspace geometry are touched.
                if (bTempFlag) return;

                // Horizontal scrolling is needed only when the doubled background is wider than
                // the client area. Otherwise the bar is disabled and the workspace is centred
                // instead.
                bool isHScrollEnabled = (PhysicalBackSize.Width * 2 > clientRect.Width);
                //   Ａ：横方向
                
                HScrollObject.Minimum = 0;
                HScrollObject.Maximum = Math.Max(0, isHScrollEnabled ? (int)(PhysicalBackSize.Width * 2.0f) : screenSize.Width);
				HScrollObject.SmallChange = 5;
				// When scrolling is enabled, LargeChange is the visible width, so Maximum minus
				// LargeChange is the furthest scroll offset. When it is disabled, LargeChange
				// equals the doubled width, which sets that range to zero or below.
				HScrollObject.LargeChange = Math.Max(0, isHScrollEnabled ? clientRect.Width : (int)(PhysicalBackSize.Width * 2.0f));
                HScrollObject.Enabled = isHScrollEnabled;
                bHScrollObject_Enable = isHScrollEnabled;

                if (!isHScrollEnabled)
                {
                    // This centres the doubled background inside the screen area. Example: a 1000
                    // px wide area and an 800 px doubled background give an offset of 100.
                    oldLocation.X = (int)((screenSize.Width - PhysicalBackSize.Width * 2.0f) / 2.0f);
                    workspaceSize.Width = PhysicalBackSize.Width * 2.0f;
                    //   表示領域に収まる場合はワークスぺースをUI位置の中央に配置する。
                }
                bool isVScrollEnabled = (PhysicalBackSize.Height * 2 > clientRect.Height);
				//   Ｂ：縦方向
                
				VScrollObject.Minimum = 0;
				VScrollObject.Maximum = Math.Max(0, isVScrollEnabled ? (int)(PhysicalBackSize.Height * 2.0f) : screenSize.Height);
				VScrollObject.SmallChange = 5;
				VScrollObject.LargeChange = Math.Max(0, isVScrollEnabled ? clientRect.Height : (int)(PhysicalBackSize.Height * 2.0f));
                VScrollObject.Enabled = isVScrollEnabled;
                bVScrollObject_Enable = isVScrollEnabled;

                if (!isVScrollEnabled)
                {
                    oldLocation.Y = (int)((screenSize.Height - PhysicalBackSize.Height * 2.0f) / 2.0f);
                    workspaceSize.Height = PhysicalBackSize.Height * 2.0f;
                    //   表示領域に収まる場合はワークスぺースをUI位置の中央に配置する。
                }
                
                // ワークスペースの挿入位置を求める。
                Workspace.Size = new System.Drawing.Size((int)Math.Min(workspaceSize.Width, clientRect.Width), (int)Math.Min(workspaceSize.Height, clientRect.Height));
                //   オブジェクトの領域をビューのサイズでトリミングする。
                HScrollObject.Value = Convert.ToInt32((HScrollObject.Maximum - HScrollObject.LargeChange) * Document.HPositionRatio);
                VScrollObject.Value = Convert.ToInt32((VScrollObject.Maximum - VScrollObject.LargeChange) * Document.VPositionRatio);

                // The value is clamped because a ratio outside 0 to 1, or a negative range when
                // LargeChange exceeds Maximum, would produce a value outside what the bar accepts.
                HScrollObject.Value = Math.Max(0, Math.Min(HScrollObject.Maximum - HScrollObject.LargeChange, HScrollObject.Value));
                VScrollObject.Value = Math.Max(0, Math.Min(VScrollObject.Maximum - VScrollObject.LargeChange, VScrollObject.Value));

                // While scrolling, the workspace is shifted by the negative scroll offset.
                // Otherwise the centring offset computed above is used.
                WorkspaceLocation = new Point(isHScrollEnabled ? -HScrollObject.Value : oldLocation.X, isVScrollEnabled ? -VScrollObject.Value : oldLocation.Y);
				//   オーナーディスクリプターに対する相対値を求める
                if (isVScrollEnabled)
                {
                    Workspace.Top = 0;
                }
                else
                {
                    Workspace.Top = WorkspaceLocation.Y;
                    ptWorkspaceLocation.Y = 0;
                }

                //   表示する位置をワークスペースに設定する。
                if (isHScrollEnabled)
                {
                    Workspace.Left = 0;
                }
                else
                {
                    Workspace.Left = WorkspaceLocation.X;
                    ptWorkspaceLocation.X = 0;
                }
                // Column 2 and row 3 hold the vertical and horizontal scroll bars. They are
                // restored to 17 px here after being collapsed when no background was present.
                LayoutPane.ColumnStyles[2].Width = 17f;
                LayoutPane.RowStyles[3].Height = 17f;

				if (TextEditor.Visible) {
					UpdateItiRectRegion();
				}

				Workspace.Invalidate();
				VerticalRuler.Invalidate();
				HorizontalRuler.Invalidate();
			}
		    catch (Exception ex)
			{
		        ItiApp.WriteBJYLogFile(ex.Message);
			}
        }
		/// <summary>
		/// ガイドラインの位置を変更する。取りあえず解像度を変えた時だけの用途
		/// <para>fDPIScale	…	倍率</para>
		/// </summary>
		private void ChangeGuideLine(float fDPIScale)
        {
			// The guide lists are scaled in place, so the document and view both see the new
			// values without being reassigned.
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

			// The grid size is in pixels when the unit is Pixel, so only other units are rescaled
			// with the DPI.
			if (this._iti6document.m_enumUnit != ItiUnit.Pixel) { this._iti6document.m_ptGridSize = new SizeF(_iti6document.m_ptGridSize.Width * fDPIScale, _iti6document.m_ptGridSize.Height * fDPIScale); }
		}

		/// <summary>
		/// ルーラーを表示する。
		/// </summary>
		/// <param name="bRulerOn">ルーラーを表示する場合はTRUE</param>
		private void ShowRuler(bool bRulerOn)
        {
            if (View == null) return;
            
			Document.m_bIsRulerOn = bRulerOn;
			if (bRulerOn)
            {
                // Column 0 and row 1 hold the vertical and horizontal rulers. Setting them to 0
                // hides the rulers without removing the controls.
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
		// For Japanese text Editor
		protected override bool CanEnableIme { get { return true; } }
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
				ItiRegistry.AutoValue.PropertyDialogPosition = new System.Drawing.Rectangle(form_property.Location, form_property.Size);
			}

			if ((form_view_fixsub != null) && form_view_fixsub.Visible) {
				ItiRegistry.AutoValue.FixSubDialogPosition = new System.Drawing.Rectangle(form_view_fixsub.Location, form_view_fixsub.Size);
			}

			if ((form_view_objects != null) && form_view_objects.Visible) {
				ItiRegistry.AutoValue.ObjectListDialogPosition = new System.Drawing.Rectangle(form_view_objects.Location, form_view_objects.Size);
			}

			// Closing is refused while objects are being picked for a formula, so that the pending
			// selection is settled first.
			if (Document != null && Document.IsSelectObjectModeForFormulaEdit) {
				MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
				e.Cancel = true;
				return;
			}


	        // If a rect set is selected, its dialog is shown and the close is cancelled.
	        if ( (View != null) && (View.SelctedObjectAll != null) && (View.ObjectCount > 0) && View.SelctedObject is BelneTo.Objects.ItiRectSet)
			{
                BelneTo.Objects.ItiRectSet ptSet = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                object    A = new object();
				View.RectSetDlgFunction(A, ptSet);

				e.Cancel = true;
				return;
			}

			// The toolbar layout is not stored while the window is minimized.
			if (WindowState != FormWindowState.Minimized)
			{
				StoreToolbarLocation();
			}

			e.Cancel = false;
			ItiApp.IsClosing = true;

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
				ItiRegistry.AutoValue.ShowBothWindow = 0;
			} else if (this.ContainerAll.Panel2Collapsed) {
				ItiRegistry.AutoValue.ShowBothWindow = 1;
			} else {
				ItiRegistry.AutoValue.ShowBothWindow = 2;
			}
			// If the splitter is at its minimum and the object view is unchecked, the object list
			// is recorded as hidden.
			if (this.ContainerAll.SplitterDistance <= ContainerAll.Panel1MinSize && !menuWindowObjectView.Checked)
			{
				ItiRegistry.AutoValue.ShowBothWindow = 2;
			}

			//変更が保存されているかどうか? 
			if (!_iti6document.IsModified) {
				if (ItiApp.FactoryMode) {	//工場出荷時モードのときは無条件に抜ける
					return;
				}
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
								// Any failure while writing the request file is swallowed here.
								// The save tool call below then decides whether to cancel.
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
								// The folder and extension are stripped to leave the bare name for
								// the dialog. Example: a name like folder\a.b.doc becomes a.b.tpx.
								nIndex = strInitialFileName.LastIndexOf("\\") + 1;
								if (nIndex <= 0) nIndex = 0;
								if (strInitialFileName.IndexOf(".") > 0)
								{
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

							if (!e.Cancel)
							{
								//書き出しが成功したら、保存ツールで行われた結果を取得して保存処理をする
								XmlReaderSettings xmlRSet = new XmlReaderSettings();

								// タブ、行、スペースを取り除く。
								xmlRSet.IgnoreWhitespace = true;

								XmlReader xmlR = XmlReader.Create(ItiApp.WorkPath + "inSave.XML", xmlRSet);

								// The reply elements must be read in this exact order. Ext and
								// InitialFileName are read only so that the reader can move past
								// them.
								xmlR.ReadStartElement("SampleTest"); /* Root */

								// ファイルパスを読み込む
								xmlR.ReadStartElement("FilePath");
								string strFilePath = xmlR.ReadContentAsString();
								xmlR.ReadEndElement();

								// 背景保存タイプを読み込む
								xmlR.ReadStartElement("SelIndex");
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
								if (str != "tpx")
								{
									strFilePath = strFilePath + ".tpx";
								}
								if (ItiRegistry.AutoValue.UseLastFolderAsDefault)	//常に最後に開いたフォルダをデフォルトで開く
								{
									ItiRegistry.AutoValue.PreviousFilePath = strFilePath;
								}
								this.FileSave(strFilePath, false);

							}
						}
						else
						{
							this.FileSave(_iti6document.m_strFileName, false);
						}


						// A cancelled save also leaves factory mode.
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
				
				case DialogResult.No: // -- いいえ
				{
					//ドキュメントを削除
					this.procRemoveTab(true, 0);
					break;
				}

				case DialogResult.Cancel: // -- キャンセル
				{
					e.Cancel = true;
					ItiApp.FactoryMode = false;
					break;
				}
			}

			if (form_view_text_object != null)
			{
				form_view_text_object.Close();
			}

			// IsClosing reflects the final outcome, because the branches above may have cancelled
			// after it was first set.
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
