using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using BelneTo.Properties;
using System.Security.Cryptography;
using QRCoder;

using BelneTo.Objects;
namespace BelneTo
{
	internal partial class MainFrame : Form, IMessageFilter
	{

		private void LoadToolTipInformation()
		{

			// Each control gets the same text for the enabled and disabled states, so the hint
			// appears either way.
			m_ToolTipControl.SetToolTip(ribbonTableNew, "新規に表データを作成します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableNew, "新規に表データを作成します。");

			m_ToolTipControl.SetToolTip(ribbonTableOpen, "表データをファイルから読み込みます｡");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableOpen, "表データをファイルから読み込みます｡");

			m_ToolTipControl.SetToolTip(ribbonTableSave, "作業中の表データを新しい名前で保存します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableSave, "作業中の表データを新しい名前で保存します。");

			m_ToolTipControl.SetToolTip(ribbonTableSize, "セルのサイズを手動調整します｡");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableSize, "セルのサイズを手動調整します｡");

			m_ToolTipControl.SetToolTip(ribbonTableLink, "外部の表データファイルとリンクします。");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableLink, "外部の表データファイルとリンクします。");

			m_ToolTipControl.SetToolTip(ribbonTableRefresh, "リンク表データの内容を最新状態に更新します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableRefresh, "リンク表データの内容を最新状態に更新します。");

			m_ToolTipControl.SetToolTip(comboBoxTableZoom, "表データの拡大縮小を変更します。");
			m_ToolTipControl.SetToolTipWhenDisabled(comboBoxTableZoom, "表データの拡大縮小を変更します。");

			m_ToolTipControl.SetToolTip(ribbonTableWindow, "表ウィンドウを分離表示します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonTableWindow, "表ウィンドウを分離表示します。");

			m_ToolTipControl.SetToolTip(ToolComboBoxZoom, "背景画像の拡大縮小を変更します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolComboBoxZoom, "背景画像の拡大縮小を変更します。");


			m_ToolTipControl.SetToolTip(ToolBackgroundZoomIn, "背景画像を拡大表示します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolBackgroundZoomIn, "背景画像を拡大表示します。");

			m_ToolTipControl.SetToolTip(ToolBackgroundZoomOut, "背景画像を縮小表示します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolBackgroundZoomOut, "背景画像を縮小表示します。");


			m_ToolTipControl.SetToolTip(ToolBackgroundZoomNormal, "背景画像を１００％表示します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolBackgroundZoomNormal, "背景画像を１００％表示します。");

			m_ToolTipControl.SetToolTip(ToolBackgroundZoomAll, "ウィンドウに合わせて背景画像を全体表示します。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolBackgroundZoomAll, "ウィンドウに合わせて背景画像を全体表示します。");

			m_ToolTipControl.SetToolTip(ToolBackgroundRotateCW, "背景画像を右90ﾟ回転させます。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolBackgroundRotateCW, "背景画像を右90ﾟ回転させます。");

			m_ToolTipControl.SetToolTip(ToolViewRuler, "定規の表示/非表示を切り替えます。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolViewRuler, "定規の表示/非表示を切り替えます。");

			m_ToolTipControl.SetToolTip(ToolViewGrid, "グリッドの 表示/非表示を切り替えます。");
			m_ToolTipControl.SetToolTipWhenDisabled(ToolViewGrid, "グリッドの 表示/非表示を切り替えます。");

			m_ToolTipControl.SetToolTip(toolStripObjectFieldInfo, "フィールド情報の表示/非表示を切り替えます。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectFieldInfo, "フィールド情報の表示/非表示を切り替えます。");

			m_ToolTipControl.SetToolTip(toolStripObjectSelectObject, "複数のオブジェクトを選択します｡");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectSelectObject, "複数のオブジェクトを選択します｡");



			m_ToolTipControl.SetToolTip(toolStripEditUndo, "直前に行った操作を元に戻します。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditUndo, "直前に行った操作を元に戻します。");

			m_ToolTipControl.SetToolTip(toolStripEditRedo, "「元に戻す」で戻した操作を再度実行します。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditRedo, "「元に戻す」で戻した操作を再度実行します。");

			m_ToolTipControl.SetToolTip(toolStripEditDelete, "選択したオブジェクトを削除します。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditDelete, "選択したオブジェクトを削除します。");

			m_ToolTipControl.SetToolTip(toolStripEditPaste, "「切り取り」または「コピー」したオブジェクトを貼り付けます。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditPaste, "「切り取り」または「コピー」したオブジェクトを貼り付けます。");

			m_ToolTipControl.SetToolTip(toolStripEditCut, "選択したオブジェクトを切り取ります。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditCut, "選択したオブジェクトを切り取ります。");



			m_ToolTipControl.SetToolTip(toolStripEditCopy, "選択したオブジェクトをコピーします。");
			m_ToolTipControl.SetToolTipWhenDisabled(toolStripEditCopy, "選択したオブジェクトをコピーします。");

			//ファイル
			m_ToolTipControl.SetToolTip(toolRibbonFileNew, menuFileNew.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileNew, menuFileNew.ToolTipText);

			m_ToolTipControl.SetToolTip(toolRibbonFileOpen, menuFileOpen.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileOpen, menuFileOpen.ToolTipText);

			m_ToolTipControl.SetToolTip(toolRibbonFileSave, menuFileSave.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileSave, menuFileSave.ToolTipText);

			m_ToolTipControl.SetToolTip(ribbonAlign, "整列ボタンを表示します");
			m_ToolTipControl.SetToolTipWhenDisabled(ribbonAlign, "整列ボタンを表示します");


			m_ToolTipControl.SetToolTip(lblPrintPDF, menuFileSaveToPDF.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblPrintPDF, menuFileSaveToPDF.ToolTipText);



			//背景
			m_ToolTipControl.SetToolTip(lblScanImage, menuBackgroundFromScanner.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblScanImage, menuBackgroundFromScanner.ToolTipText);

			m_ToolTipControl.SetToolTip(lblBackImageFile, menuBackgroundFromFile.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblBackImageFile, menuBackgroundFromFile.ToolTipText);

			//Handle AI recognize
			m_ToolTipControl.SetToolTip(lblRecogOpen, menuObjectNewAI.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblRecogOpen, menuObjectNewAI.ToolTipText);

			//印刷
			m_ToolTipControl.SetToolTip(lblPrintBtn, menuFilePrint.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblPrintBtn, menuFilePrint.ToolTipText);

			m_ToolTipControl.SetToolTip(lblPrintOffset, menuFilePrintAdjust.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblPrintOffset, menuFilePrintAdjust.ToolTipText);

			m_ToolTipControl.SetToolTip(lblCheckPrintBack, menuFilePrintWithBackground.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblCheckPrintBack, menuFilePrintWithBackground.ToolTipText);

			//検索
			m_ToolTipControl.SetToolTip(toolRibbonEditSearch, menuEditFindText.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditSearch, menuEditFindText.ToolTipText);

			m_ToolTipControl.SetToolTip(toolRibbonEditReplace, menuEditReplaceText.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditReplace, menuEditReplaceText.ToolTipText);


			m_ToolTipControl.SetToolTip(lblRecogAuto, menuObjectRecognizeTable.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblRecogAuto, menuObjectRecognizeTable.ToolTipText);
			m_ToolTipControl.SetToolTip(lblRecogManual, menuObjectNewRecogRegion.ToolTipText);
			m_ToolTipControl.SetToolTipWhenDisabled(lblRecogManual, menuObjectNewRecogRegion.ToolTipText);

			

			// The mode toggles on the property form share their text with the matching toolbar
			// items. An unknown name yields an empty tooltip.
			m_ToolTipControl.SetToolTip(form_property.toggleQrMode, GetTooltipTextOfToolbarItem("toolStripObjectNewQrcode"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleQrMode, GetTooltipTextOfToolbarItem("toolStripObjectNewQrcode"));
			m_ToolTipControl.SetToolTip(form_property.toggleBarCodeMode, GetTooltipTextOfToolbarItem("toolStripObjectNewBarcode"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleBarCodeMode, GetTooltipTextOfToolbarItem("toolStripObjectNewBarcode"));
			m_ToolTipControl.SetToolTip(form_property.toggleTextMode, GetTooltipTextOfToolbarItem("toolStripObjectNewText"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleTextMode, GetTooltipTextOfToolbarItem("toolStripObjectNewText"));
			m_ToolTipControl.SetToolTip(form_property.toggleCheckMode, GetTooltipTextOfToolbarItem("toolStripObjectNewCheck"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleCheckMode, GetTooltipTextOfToolbarItem("toolStripObjectNewCheck"));
			m_ToolTipControl.SetToolTip(form_property.toggleShapeMode, GetTooltipTextOfToolbarItem("toolStripObjectNewShape"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleShapeMode, GetTooltipTextOfToolbarItem("toolStripObjectNewShape"));
			m_ToolTipControl.SetToolTip(form_property.toggleImageMode, GetTooltipTextOfToolbarItem("toolStripObjectNewImage"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleImageMode, GetTooltipTextOfToolbarItem("toolStripObjectNewImage"));
			m_ToolTipControl.SetToolTip(form_property.toggleTableMode, GetTooltipTextOfToolbarItem("toolStripObjectNewTableLinker"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleTableMode, GetTooltipTextOfToolbarItem("toolStripObjectNewTableLinker"));
			m_ToolTipControl.SetToolTip(form_property.toggleLabelMode, GetTooltipTextOfToolbarItem("toolStripObjectNewLabelTableLnk"));
			m_ToolTipControl.SetToolTipWhenDisabled(form_property.toggleLabelMode, GetTooltipTextOfToolbarItem("toolStripObjectNewLabelTableLnk"));
		}

		public String GetTooltipTextOfToolbarItem(String szName)
		{
			// Names without a case fall through and return an empty string, never null.
			String szTooltip = "";
			switch (szName)
			{
				case "toolStripObjectNewText":
					szTooltip = "新規に文字オブジェクトを作成します｡";
					break;
				case "toolStripObjectNewMatrix":
					szTooltip = "新規に一括文字オブジェクトを作成します｡";
					break;
				case "toolStripObjectNewCheck":
					szTooltip = "新規にチェックマークオブジェクトを作成します｡";

					break;
				case "toolStripObjectNewShape":
					szTooltip = "新規に図形オブジェクトを作成します｡";
					break;
				case "toolStripObjectNewImage":
					szTooltip = "新規に画像オブジェクトを作成します｡";
					break;
				case "toolStripObjectNewTableLinker":
					szTooltip = "新規に表オブジェクトを作成します｡";
					break;
				case "toolStripObjectNewLabelTableLnk":
					szTooltip = "新規にラベルオブジェクトを作成します。";
					break;
				case "toolStripObjectNewQrcode":
					szTooltip = "新規にQRコードオブジェクトを作成します。";
					break;

				case "toolStripObjectNewBarcode":
					szTooltip = "新規にバーコードオブジェクトを作成します。";
					break;
				
			}
			return szTooltip;
		}


		private void frmPreviewSetActiveRegion()
		{
			// The image size is scaled by the current zoom and rounded to whole pixels.
			float zoomwidth = Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom);
			float zoomheight = Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom);

			// This ratio maps zoomed-workspace pixels onto the preview. For example, a 160 px wide
			// preview over a 1600 px image at zoom 0.5 (800 px) gives 0.2.
			float ratio = frmPreview.Width / (Document.BackgroundImage.Width * Document.m_fZoom);
			float top = HScrollObject.Enabled ? HScrollObject.Value - zoomwidth / 2.0f : 0;
			float left = VScrollObject.Enabled ? VScrollObject.Value - zoomheight / 2.0f : 0;
			zoomheight = Math.Min(zoomheight, Workspace.Height);


			float width = WorkspacePanelObject.Width;
			float height = WorkspacePanelObject.Height;

			// A negative offset means the view starts before the image edge. The overhang is taken
			// off the extent and the offset is clamped to 0, so the active area never starts
			// outside the preview. For example, -40 trims 40 from the width.
			if (top < 0)
			{
				width += top;
				top = 0;
			}
			if (left < 0)
			{
				height += left;
				left = 0;
			}

			top *= ratio;
			left *= ratio;
			width *= ratio;
			height *= ratio;

			frmPreview.SetActiveArea((int)top, (int)left, (int)width, (int)height);
		}

		private void frmPreviewProcessMouseEvent(object sender, MouseEventArgs e)
		{
			float w = frmPreview.Width * 2;
			float h = frmPreview.Height * 2;
			Point pt = new Point(frmPreview.Width / 2 + e.Location.X, frmPreview.Height / 2 + e.Location.Y);

			if (!HScrollObject.Enabled && !VScrollObject.Enabled)
				return;
			int pos;
			if (HScrollObject.Enabled)
			{
				// The click point is shifted by half the preview size and divided by twice the
				// preview size. With a 160 px wide preview, a click at x = 80 gives pt.X = 160 and
				// w = 320, so the scroll position lands at half the usable range. The result is
				// capped at Maximum - LargeChange, the highest value a user can scroll to in
				// WinForms.
				pos = Math.Min(HScrollObject.Maximum - HScrollObject.LargeChange, (int)((HScrollObject.Maximum - HScrollObject.LargeChange) / w * pt.X));
				if (pos < 0)
					pos = 0;
				HScrollObject.Value = pos;
			}
			if (VScrollObject.Enabled)
			{
				pos = Math.Min(VScrollObject.Maximum - VScrollObject.LargeChange, (int)((VScrollObject.Maximum - VScrollObject.LargeChange) / h * pt.Y));
				if (pos < 0)
					pos = 0;
				VScrollObject.Value = pos;
			}
			// A scroll value moves the workspace the opposite way, so its location is the negated
			// value. An axis without a scroll bar keeps its current coordinate.
			WorkspaceLocation = new Point(HScrollObject.Enabled ? -HScrollObject.Value : WorkspaceLocation.X, VScrollObject.Enabled ? -VScrollObject.Value : WorkspaceLocation.Y);
			// The ratio is stored only for a non-zero position, so scrolling to the very start
			// leaves the previously stored ratio unchanged.
			if (HScrollObject.Value != 0)
				Document.HPositionRatio = (float)HScrollObject.Value / (float)(HScrollObject.Maximum - HScrollObject.LargeChange);
			if (VScrollObject.Value != 0)
				Document.VPositionRatio = (float)VScrollObject.Value / (float)(VScrollObject.Maximum - VScrollObject.LargeChange);
			VerticalRuler.Invalidate();
			HorizontalRuler.Invalidate();
			LayoutPane.Update();
			UpdateItiRectRegion();
			Workspace.Invalidate();
			// The mouse point is converted from the preview's client coordinates through screen
			// coordinates into the workspace parent's coordinates, where the ruler caret is drawn.
			DrawRulerCaret(Workspace.Parent.PointToClient(((Control)sender).PointToScreen(e.Location)));
		}

		private void previewBox_MouseClick(object sender, MouseEventArgs e)
		{
			toolStripComboBoxZoom_LostFocus(sender, e);

			// The current zoom, scroll values and workspace location are saved first because the
			// thumbnail is rendered by temporarily changing Document.m_fZoom. All of them are
			// restored below.
			Point wl = WorkspaceLocation;
			float zoom = Document.m_fZoom;
			int x = HScrollObject.Value;
			int y = VScrollObject.Value;
			bTempFlag = true;
			View.ClearSelectObjectList(sender, true);
			Workspace.Invalidate();
			ClearProperty();
			int width = 160;
			int height = 160;
			var size = Document.BackgroundImage.Size;
			float fRatio;
			var newSize = size;

			// The longer side is fitted to 160 px and the other side keeps the aspect ratio. For
			// example, a 2000x1400 image gives a ratio of 0.08 and a 160x112 thumbnail.
			if (size.Width > size.Height)
			{
				fRatio = (float)width / (float)size.Width;
				height = (int)(size.Height * fRatio);
			}
			else
			{
				fRatio = (float)height / (float)size.Height;
				width = (int)(size.Width * fRatio);
			}
			newSize.Width = (int)(newSize.Width * fRatio);
			newSize.Height = (int)(newSize.Height * fRatio);
			Document.m_fZoom = fRatio;
			frmPreview.Init(width, height, newSize.Width, newSize.Height);
			// The bitmap is rendered at twice the thumbnail scale (320x224 in the example above).
			// The preview mouse handler likewise works in doubled preview units.
			var previewImage = new Bitmap((int)(size.Width * Document.m_fZoom * 2), (int)(size.Height * Document.m_fZoom * 2));
			var g = Graphics.FromImage(previewImage);
			base.OnSizeChanged(e);

			// The paper area is disabled only for this off-screen paint and is switched back on
			// immediately after, so on-screen drawing is unaffected.
			ItiApp.DisablePaperArea = true;
			View.Paint(sender, g, false, false, new PointF(), Document.m_ptCoordinate);
			ItiApp.DisablePaperArea = false;

			// Zoom and scroll values are restored before the second OnSizeChanged, so the layout
			// is recomputed for the user's own zoom rather than the thumbnail ratio.
			Document.m_fZoom = zoom;
			HScrollObject.Value = x;
			VScrollObject.Value = y;
			base.OnSizeChanged(e);
			// The same temp file name is used on every click, so each preview overwrites the
			// previous image file.
			String sFile = Path.GetTempPath() + @"ItiTemp.bmp";
			previewImage.Save(sFile);
			bTempFlag = false;
			bMouseCaptured = false;
			WorkspaceLocation = wl;

			Point screenPoint = PreviewPanelObject.PointToScreen(new Point(previewBox.Left, previewBox.Top));
			// The preview window is placed so that its bottom-right corner lines up with the
			// bottom-right corner of previewBox.
			frmPreview.Show(screenPoint.X - frmPreview.Width + previewBox.Width, screenPoint.Y - frmPreview.Height + previewBox.Height, sFile);
			frmPreviewSetActiveRegion();
		}

		private void frmPreview_MouseDown(object sender, MouseEventArgs e)
		{
			// The capture flag set here is cleared when the preview is clicked, after the
			// thumbnail has been rebuilt.
			bMouseCaptured = true;
			frmPreviewProcessMouseEvent(sender, e);
			frmPreviewSetActiveRegion();
		}

		private void frmPreview_MouseMove(object sender, MouseEventArgs e)
		{
			// The preview follows a drag only while the left button is held down.
			if (e.Button == MouseButtons.Left)
			{
				frmPreviewProcessMouseEvent(sender, e);
				frmPreviewSetActiveRegion();
			}
		}

		private void contextMergeObject_Click(object sender, EventArgs e)
		{
			ItiRect basis = null;
			float top = 0, left = 0, bottom = 0, right = 0;
			bool bForumaStatus = false;
			// Before merging, this checks whether any other cell's formula refers to a selected
			// cell by its quoted name. While a label table is being edited, only that table's new
			// cells are searched; otherwise all document objects are searched.
			if(ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
			{
				foreach (ItiDrawObject o in View.SelctedObjectAll)
				{
					if (o is ItiRect)
					{
						foreach (ItiRect s in ForcedEdit_LabelTable.NewCellRects)
						{
							if (o == s)
								continue;
							else if (s.FormulaText.Contains("\"" + o.Name + "\""))
							{
								bForumaStatus = true;
								break;
							}
						}
						// Once one reference is found, the outer loop stops as well. A single
						// match is enough to require confirmation.
						if (bForumaStatus)
						{
							break;
						}
					}

				}
			}
			else
			{
				foreach (ItiDrawObject CurDrawObject in View.SelctedObjectAll)
				{
					if (CurDrawObject is ItiRect)
					{
						foreach (ItiDrawObject objectiti in View.Document.m_listObjects)
						{
							if (!(objectiti is ItiRect) || CurDrawObject == objectiti)
								continue;
							else if ((objectiti as ItiRect).FormulaText.Contains("\"" + CurDrawObject.Name + "\""))
							{
								bForumaStatus = true;
								break;
							}
						}
						if (bForumaStatus)
						{
							break;
						}
					}

				}
			}

			if (bForumaStatus)
			{
				if (MessageBox.Show(BelneTo.Properties.Resources.ConfirmMergeFormula,
					Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
					return;
			}

			if (View.SelctedObjectAll.Count < 2)
				return;

			// The undo snapshot is taken before any region or selection changes, so the whole
			// merge can be undone as one step.
			BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

			basis = null;
			top = 0; left = 0; bottom = 0; right = 0;

			for (int intCounter = 0; intCounter < View.SelctedObjectAll.Count; intCounter++)
			{
				ItiDrawObject CurDrawObject = View.SelctedObjectAll[intCounter];
				// The exact-type check ignores subclasses of ItiRect when building the merged
				// bounds, although the formula scan above uses "is" and does include them. The
				// first matching object becomes the cell that survives the merge.
				if (CurDrawObject.GetType() == typeof(ItiRect))
				{
					if (basis == null)
					{
						basis = (ItiRect)CurDrawObject;
						top = basis.Region.Top;
						bottom = basis.Region.Bottom;
						left = basis.Region.Left;
						right = basis.Region.Right;
					}
					else
					{
						if (top > ((ItiRect)CurDrawObject).Region.Top)
							top = ((ItiRect)CurDrawObject).Region.Top;
						if (left > ((ItiRect)CurDrawObject).Region.Left)
							left = ((ItiRect)CurDrawObject).Region.Left;
						if (bottom < ((ItiRect)CurDrawObject).Region.Bottom)
							bottom = ((ItiRect)CurDrawObject).Region.Bottom;
						if (right < ((ItiRect)CurDrawObject).Region.Right)
							right = ((ItiRect)CurDrawObject).Region.Right;
					}
				}
			}

			// The surviving cell becomes the union of all selected rectangles. For example,
			// (10,10)-(50,30) and (50,10)-(90,30) give x 10, y 10, width 80, height 20.
			basis.Region = new RectangleF((float)left, (float)top, right - left, bottom - top);

			// The surviving cell is taken out of the selection and deselected, so the following
			// delete call only acts on the other selected objects.
			for (int i = 0; i < View.SelctedObjectAll.Count; i++)
			{
				if(View.SelctedObjectAll[i] == basis)
				{
					View.SelctedObjectAll.RemoveAt(i);
					basis.SetSelection = false;
				}
			}

			deleteSelectedObject(false);
			Workspace.Invalidate();
			UpdateToolStrip();
			RefreshObjectRectList();
			m_prpRect.RestoreProperties();
			ItiApp.SetOpLogs(ItiEnumOpLog.PM_binding_selected_objects);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
