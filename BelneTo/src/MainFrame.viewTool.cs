/*
 * Handles the main form's view-side features: hover tips for the ribbon and object toolbar, a
 * thumbnail navigator, merging selected rectangles, and the View menu toggles. Ribbon buttons
 * reuse the tip text of their matching menu items, while object-toolbar buttons get fixed text
 * from GetTooltipTextOfToolbarItem. The navigator renders the document into a temp bitmap at
 * thumbnail zoom and briefly swaps Document.m_fZoom, restoring it before the scroll values. Clicks
 * and drags in the preview are turned into HScrollObject/VScrollObject values, WorkspaceLocation
 * and Document.HPositionRatio/VPositionRatio. The toolbar toggles copy menu check states into
 * ItiRegistry.AutoValue and then call StoreToolbarLocation followed by LoadToolbarLocation.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BelneTo.MainClasses;
using BelneTo.Objects;
using FarPoint.Win.Spread;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using QRCoder;
using BelneTo.Extension;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// マウスカーソルが上に来たときに表示するツールチップ(ヒント)の読み込み
        /// </summary>
        private void LoadToolTipInformation()
        {
            // ツールチップの設定
            m_ToolTipControl = new ToolTipEx(this.components);
            // Each tip stays up for 5000 ms once shown and appears after a 500 ms hover.
            // ShowAlways lets tips appear even when the form is not the active window.
            m_ToolTipControl.AutoPopDelay = 5000;
            m_ToolTipControl.InitialDelay = 500;
            m_ToolTipControl.ShowAlways = true;

            //----------------------
            // ツールバー
            //----------------------
            // ファイル[新規]
            m_ToolTipControl.SetToolTip(toolRibbonFileNew, menuFileNew.ToolTipText);
            // Each ribbon button takes its text from the ToolTipText of the matching menu item, so
            // editing the menu text changes both. The ToolTipEx call registers the same text a
            // second time, for when the button is disabled.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileNew, menuFileNew.ToolTipText);
            // ファイル[開く]
            m_ToolTipControl.SetToolTip(toolRibbonFileOpen, menuFileOpen.ToolTipText);
            // As with File New, the same menu text is registered for both the enabled and the
            // disabled state.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileOpen, menuFileOpen.ToolTipText);
            // ファイル[上書き保存]
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileSave, menuFileSave.ToolTipText);
            // ファイル[PDFに保存]
            m_ToolTipControl.SetToolTip(toolRibbonFileSaveToPDF, menuFileSaveToPDF.ToolTipText);
            // The PDF ribbon button shares the tip of the File menu's save-to-PDF entry.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFileSaveToPDF, menuFileSaveToPDF.ToolTipText);
            // 背景[スキャナから読み込む]
            m_ToolTipControl.SetToolTip(toolRibbonBackgroundFromScanner, menuBackgroundFromScanner.ToolTipText);
            // The scanner import button and its menu item share one text source.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonBackgroundFromScanner, menuBackgroundFromScanner.ToolTipText);
            // 背景[ファイルから読み込む]
            m_ToolTipControl.SetToolTip(toolRibbonBackgroundImport, menuBackgroundFromFile.ToolTipText);
            // The ribbon import button is paired with menuBackgroundFromFile, whose name differs
            // from the button's own.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonBackgroundImport, menuBackgroundFromFile.ToolTipText);
            // マークシート認識[読取開始]
            m_ToolTipControl.SetToolTip(toolRibbonMarksheetRead, menuObjectNewAI.ToolTipText);
            // The marksheet read button takes its text from menuObjectNewAI, not from a menu item
            // with a matching name.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonMarksheetRead, menuObjectNewAI.ToolTipText);
            // オブジェクト整列[左揃え]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignLeft, menuObjectAlignLeft.ToolTipText);
            // The alignment buttons below each pair with the menuObjectAlign item named in the
            // call.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignLeft, menuObjectAlignLeft.ToolTipText);
            // オブジェクト整列[上揃え]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignTop, menuObjectAlignTop.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignTop, menuObjectAlignTop.ToolTipText);
            // オブジェクト整列[下揃え]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignBottom, menuObjectAlignBottom.ToolTipText);
            // Bottom alignment follows the same two-call pattern as the other alignment buttons.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignBottom, menuObjectAlignBottom.ToolTipText);
            // オブジェクト整列[右揃え]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignRight, menuObjectAlignRight.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignRight, menuObjectAlignRight.ToolTipText);
            // オブジェクト整列[横間隔を揃える]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignEqualizeVertSpace, menuObjectAlignEqualizeHorzSpace.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignEqualizeVertSpace, menuObjectAlignEqualizeHorzSpace.ToolTipText);
            // オブジェクト整列[中央で水平位置をそろえる]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignMiddle, menuObjectAlignMiddle.ToolTipText);
            // The middle-alignment button pairs with menuObjectAlignMiddle.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignMiddle, menuObjectAlignMiddle.ToolTipText);
            // オブジェクト整列[縦間隔をそろえる]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignEqualizeHorzSpace, menuObjectAlignEqualizeVertSpace.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignEqualizeHorzSpace, menuObjectAlignEqualizeVertSpace.ToolTipText);
            // オブジェクト整列[中央で垂直位置をそろえる]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignCenter, menuObjectAlignCenter.ToolTipText);
            // The center-alignment button pairs with menuObjectAlignCenter.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignCenter, menuObjectAlignCenter.ToolTipText);
            // オブジェクト整列[オブジェクトの幅を揃える]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignEqualizeWidth, menuObjectAlignEqualizeWidth.ToolTipText);
            // The size-equalizing buttons (width, height, size) each reuse their menu item's text.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignEqualizeWidth, menuObjectAlignEqualizeWidth.ToolTipText);
            // オブジェクト整列[オブジェクトの高さを揃える]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignEqualizeHeight, menuObjectAlignEqualizeHeight.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignEqualizeHeight, menuObjectAlignEqualizeHeight.ToolTipText);
            // オブジェクト整列[オブジェクトの大きさを揃える]
            m_ToolTipControl.SetToolTip(toolRibbonObjectAlignEqualizeSize, menuObjectAlignEqualizeSize.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonObjectAlignEqualizeSize, menuObjectAlignEqualizeSize.ToolTipText);
            // 印刷[印刷]
            m_ToolTipControl.SetToolTip(toolRibbonFilePrint, menuFilePrint.ToolTipText);
            // The print button shares its tip with the File menu's print entry.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFilePrint, menuFilePrint.ToolTipText);
            // 印刷[印刷プレビュー]
            m_ToolTipControl.SetToolTip(toolRibbonFilePrintPreview, menuFilePrintPreview.ToolTipText);
            // The print preview button reuses menuFilePrintPreview's text.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFilePrintPreview, menuFilePrintPreview.ToolTipText);
            // 印刷[印刷検証対象の設定]
            m_ToolTipControl.SetToolTip(toolRibbonFilePrintPosition, menuFilePrintAdjust.ToolTipText);
            // The print position button is paired with menuFilePrintAdjust.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFilePrintPosition, menuFilePrintAdjust.ToolTipText);
            // 印刷[下敷を使用して印刷]
            m_ToolTipControl.SetToolTip(toolRibbonFilePrintBackground, menuFilePrintWithBackground.ToolTipText);
            // Printing with the underlay uses the tip of menuFilePrintWithBackground.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonFilePrintBackground, menuFilePrintWithBackground.ToolTipText);
            // 編集[検索]
            m_ToolTipControl.SetToolTip(toolRibbonEditSearch, menuEditFindText.ToolTipText);
            // The search and replace buttons use the Edit menu's find and replace texts.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditSearch, menuEditFindText.ToolTipText);
            // 編集[置換]
            m_ToolTipControl.SetToolTip(toolRibbonEditReplace, menuEditReplaceText.ToolTipText);
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditReplace, menuEditReplaceText.ToolTipText);
            // 編集[自動表検出]
            m_ToolTipControl.SetToolTip(toolRibbonEditAutoTable, menuObjectRecognizeTable.ToolTipText);
            // Automatic table detection is paired with menuObjectRecognizeTable.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditAutoTable, menuObjectRecognizeTable.ToolTipText);
            // 編集[認識域の配置]
            m_ToolTipControl.SetToolTip(toolRibbonEditRecog, menuObjectNewRecogRegion.ToolTipText);
            // The recognition-region button takes its text from menuObjectNewRecogRegion.
            m_ToolTipControl.SetToolTipWhenDisabled(toolRibbonEditRecog, menuObjectNewRecogRegion.ToolTipText);
            //----------------------
            // オブジェクトツールバー
            //----------------------
            // オブジェクトツールバー[QRコード]
            m_ToolTipControl.SetToolTip(toolStripObjectNewQrcode, GetTooltipTextOfToolbarItem("toolStripObjectNewQrcode"));
            // The object toolbar items are looked up by their control name, passed as a string
            // literal. A literal that does not match a case in GetTooltipTextOfToolbarItem yields
            // an empty tip.
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewQrcode, GetTooltipTextOfToolbarItem("toolStripObjectNewQrcode"));
            // オブジェクトツールバー[文字]
            m_ToolTipControl.SetToolTip(toolStripObjectNewText, GetTooltipTextOfToolbarItem("toolStripObjectNewText"));
            // The lookup runs twice per item, once for each state, and returns the same string
            // both times.
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewText, GetTooltipTextOfToolbarItem("toolStripObjectNewText"));
            // オブジェクトツールバー[一括文字]
            m_ToolTipControl.SetToolTip(toolStripObjectNewMatrix, GetTooltipTextOfToolbarItem("toolStripObjectNewMatrix"));
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewMatrix, GetTooltipTextOfToolbarItem("toolStripObjectNewMatrix"));
            // オブジェクトツールバー[チェックマーク]
            m_ToolTipControl.SetToolTip(toolStripObjectNewCheck, GetTooltipTextOfToolbarItem("toolStripObjectNewCheck"));
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewCheck, GetTooltipTextOfToolbarItem("toolStripObjectNewCheck"));
            // オブジェクトツールバー[図形]
            m_ToolTipControl.SetToolTip(toolStripObjectNewShape, GetTooltipTextOfToolbarItem("toolStripObjectNewShape"));
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewShape, GetTooltipTextOfToolbarItem("toolStripObjectNewShape"));
            // オブジェクトツールバー[画像]
            m_ToolTipControl.SetToolTip(toolStripObjectNewImage, GetTooltipTextOfToolbarItem("toolStripObjectNewImage"));
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewImage, GetTooltipTextOfToolbarItem("toolStripObjectNewImage"));
            // オブジェクトツールバー[表]
            m_ToolTipControl.SetToolTip(toolStripObjectNewTableLinker, GetTooltipTextOfToolbarItem("toolStripObjectNewTableLinker"));
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewTableLinker, GetTooltipTextOfToolbarItem("toolStripObjectNewTableLinker"));
            // オブジェクトツールバー[ラベル]
            m_ToolTipControl.SetToolTip(toolStripObjectNewLabelTableLnk, GetTooltipTextOfToolbarItem("toolStripObjectNewLabelTableLnk"));
            // Renaming any of these controls also requires changing the literal here and the
            // matching case label.
            m_ToolTipControl.SetToolTipWhenDisabled(toolStripObjectNewLabelTableLnk, GetTooltipTextOfToolbarItem("toolStripObjectNewLabelTableLnk"));

        }

        /// <summary>
        /// オブジェクトツールバー、
        /// ソースから呼出し用の定数→指定された定数名文字列に変換
        /// </summary>
        /// <param name="szName">変換対象の定数名文字列</param>
        /// <returns>変換された定数名文字列</returns>
        public String GetTooltipTextOfToolbarItem(String szName)
        {
            // Any name without a matching case returns this empty string, and so does null,
            // because a null string matches no case label.
            String strText = "";
            // Matching is exact and case-sensitive against the control names used by
            // LoadToolTipInformation.
            switch (szName)
            {
                // 文字
                case "toolStripObjectNewText":
                    // Each case only picks the Japanese tip for its object type; nothing else is
                    // looked up.
                    strText = "新規に文字オブジェクトを作成します｡";
                    break;
                // 一括文字
                case "toolStripObjectNewMatrix":
                    strText = "新規に一括文字オブジェクトを作成します｡";
                    break;
                // チェックマーク
                case "toolStripObjectNewCheck":
                    strText = "新規にチェックマークオブジェクトを作成します｡";
                    break;
                // 図形
                case "toolStripObjectNewShape":
                    strText = "新規に図形オブジェクトを作成します｡";
                    break;
                // 画像
                case "toolStripObjectNewImage":
                    strText = "新規に画像オブジェクトを作成します｡";
                    break;
                // 表
                case "toolStripObjectNewTableLinker":
                    strText = "新規に表オブジェクトを作成します｡";
                    break;
                // ラベル
                case "toolStripObjectNewLabelTableLnk":
                    // The label and QR code entries are the last two keys the loader relies on.
                    strText = "新規にラベルオブジェクトを作成します。";
                    break;
                // QRコード
                case "toolStripObjectNewQrcode":
                    strText = "新規にQRコードオブジェクトを作成します。";
                    break;
            }
            // The result is assigned directly to both tooltip states by the caller.
            return strText;
        }

        /// <summary>
        /// Computes the part of the thumbnail that matches the visible workspace and sends that
        /// rectangle, in preview pixels, to frmPreview.SetActiveArea.
        /// </summary>
        private void frmPreviewSetActiveRegion()
        {
            // Document size at the current zoom, rounded to whole pixels by Convert.ToInt32 but
            // held as float.
            float fdocWidth = Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom);
            float fdocHeight = Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom);
            // Factor from zoomed document pixels to preview pixels. For example, a preview 160
            // wide over an image 2000 wide at zoom 0.5 gives 160/1000 = 0.16.
            float fratio = this.frmPreview.Width / (Document.BackgroundImage.Width * Document.m_fZoom);

            // The left edge of the view is the scroll value minus half the document width, or 0
            // when the bar is disabled. For example, Value 600 with width 1000 gives 100.
            float xOrigin = HScrollObject.Enabled ? HScrollObject.Value - fdocWidth / 2 : 0;
            float yOrigin = VScrollObject.Enabled ? VScrollObject.Value - fdocHeight / 2 : 0;
            fdocHeight = Math.Min(fdocHeight, this.Workspace.Height);
            // From here the visible size is taken from the workspace panel rather than the
            // document.
            fdocWidth = this.WorkspacePanelObject.Width;
            fdocHeight = this.WorkspacePanelObject.Height;

            // A negative origin means the view starts before the document's edge. The overhang is
            // cut from the size and the origin clamped to 0, so an origin of -50 with width 800
            // becomes 750 at 0.
            if (xOrigin < 0)
            {
                fdocWidth = fdocWidth + xOrigin;
                xOrigin = 0;
            }

            if (yOrigin < 0)
            {
                fdocHeight = fdocHeight + yOrigin;
                yOrigin = 0;
            }

            // All four values are scaled into preview coordinates, so 100 × 0.16 = 16.
            xOrigin = xOrigin * fratio;
            yOrigin = yOrigin * fratio;
            fdocWidth = fdocWidth * fratio;
            fdocHeight = fdocHeight * fratio;

            // The int casts truncate toward zero.
            this.frmPreview.SetActiveArea((int)xOrigin, (int)yOrigin, (int)fdocWidth, (int)fdocHeight);
        }

        /// <summary>
        /// Turns a mouse point on the preview form into scroll positions, moves the workspace to
        /// match, stores the position ratios and repaints the rulers and workspace.
        /// </summary>
        private void frmPreviewProcessMouseEvent(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //プレビューフォームの伸長比率
            float fDocFormWidthRate = this.frmPreview.Width * 2f;
            float fDocFormHeightRate = this.frmPreview.Height * 2f;
            // プレビューを移動させようとするクリック座標の移動量（プレビューボックスの左上を原点とする）
            Point preClikPointOfFrmImg = new Point(this.frmPreview.Width / 2 + e.Location.X, this.frmPreview.Height / 2 + e.Location.Y);

            // With both bars disabled the whole document is visible, so nothing is scrolled or
            // repainted.
            if (HScrollObject.Enabled == false && VScrollObject.Enabled == false)
            {//縦横ともにスクロールバーが無効=プレビューフォームを動かす必要がない。
                return;
            }
            int value;
            if (HScrollObject.Enabled)
            {//横スクロールバーが有効=プレビューフォームの横移動が必要
                // Maximum minus LargeChange is the highest value the bar can be scrolled to. The
                // new value is that range over twice the width, times the shifted X, capped at the
                // range. With Maximum 1100, LargeChange 100, width 160 and X 120: 1000/320 × 120 =
                // 375.
                value = Math.Min(HScrollObject.Maximum - HScrollObject.LargeChange,
                                        (int)((HScrollObject.Maximum - HScrollObject.LargeChange) /
                                        fDocFormWidthRate * preClikPointOfFrmImg.X));
                // The value goes negative only when the shifted point is left of the preview's
                // origin, for example while dragging past its edge. It is floored at 0.
                if (value < 0)
                    value = 0;

                HScrollObject.Value = value;     //横スクロールバーのValueプロパティを上記の値に設定
            }

            if (VScrollObject.Enabled)
            {//縦スクロールバーが有効=プレビューフォームを縦に動かす必要がある。
                // The vertical bar uses the same formula with the preview height.
                value = Math.Min(VScrollObject.Maximum - VScrollObject.LargeChange,
                                        (int)((VScrollObject.Maximum - VScrollObject.LargeChange) /
                                        fDocFormHeightRate * preClikPointOfFrmImg.Y));

                if (value < 0)
                    value = 0;

                VScrollObject.Value = value;
            }

            // The workspace moves opposite to the scroll value. An axis whose bar is disabled
            // keeps its current coordinate.
            WorkspaceLocation =
                new Point((!HScrollObject.Enabled) ? WorkspaceLocation.X : -HScrollObject.Value,
                    (!VScrollObject.Enabled) ? WorkspaceLocation.Y : -VScrollObject.Value);

            // スクロールバーの比率を設定する
            if (HScrollObject.Value != 0)
            {
                // Stored as a fraction of the scrollable range, so 375 over a range of 1000 gives
                // 0.375. When Value is 0 the previous ratio is left unchanged.
                Document.HPositionRatio =
                    HScrollObject.Value / (float)(HScrollObject.Maximum - HScrollObject.LargeChange);
            }

            if (VScrollObject.Value != 0)
            {
                // The vertical ratio follows the same rule and is also skipped at 0.
                Document.VPositionRatio =
                    VScrollObject.Value / (float)(VScrollObject.Maximum - VScrollObject.LargeChange);
            }

            // Rulers, layout pane, the rect region and the workspace are all refreshed after the
            // scroll values change.
            VerticalRuler.Invalidate();
            HorizontalRuler.Invalidate();
            LayoutPane.Update();
            UpdateItiRectRegion();
            Workspace.Invalidate();
            // The mouse position is converted from the sender's client coordinates to screen
            // coordinates, then into the workspace parent's coordinates, before the ruler caret is
            // drawn.
            DrawRulerCaret(Workspace.Parent.PointToClient(((Control)sender).PointToScreen(e.Location)));

        }

        /// <summary>
        /// Renders a thumbnail of the document into a temp bitmap, opens the preview form beside
        /// the preview box and marks the visible area on it.
        /// </summary>
        private void previewBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Any pending edit in the zoom combo box is committed first, so the zoom saved below
            // is current.
            this.toolStripComboBoxZoom_LostFocus(sender, e);//拡大率ツールストリップコンボボックスが選択中だった場合を考慮。

            //クリック時に他の編集モードに移らないように、ワークスペース位置を記憶しておく
            Point oldWorkspacePoint = WorkspaceLocation;

            // Zoom and scroll values are saved because the rendering below overwrites m_fZoom.
            float curOriginalZoom = Document.m_fZoom;
            int nowHScroll = this.HScrollObject.Value;
            int nowVScroll = this.VScrollObject.Value;
            // bTempFlag stays set while the thumbnail is built and is cleared once it is done.
            bTempFlag = true;
            // The selection and the property pane are cleared before rendering.
            View.ClearSelectObjectList(sender, true);
            Workspace.Invalidate();
            ClearProperty();

            //「見本」状態の用紙エリアを見せる為に、拡大率を再計算
            int x = 160, y = 160;
            // The image is fitted into a 160×160 box, keeping its aspect ratio so that the longer
            // side becomes 160. A 2480×3508 portrait image gives a ratio of 160/3508 ≈ 0.0456 and
            // x = 113.
            Size photoSize = Document.BackgroundImage.Size;
            float ratio;
            Size stretchSize = photoSize;
            // A square image takes the else branch and ends up 160×160.
            if (photoSize.Width > photoSize.Height)
            {
                ratio = (float)x / (float)photoSize.Width;
                y = (int)(photoSize.Height * ratio);
            }
            else
            {
                ratio = (float)y / (float)photoSize.Height;
                x = (int)(photoSize.Width * ratio);
            }
            // Thumbnail size in pixels, which matches x and y apart from float rounding.
            stretchSize.Width = (int)(stretchSize.Width * ratio);
            stretchSize.Height = (int)(stretchSize.Height * ratio);
            // Setting the zoom to the thumbnail ratio makes View.Paint draw at thumbnail scale.
            Document.m_fZoom = ratio;
            //プレビューボックスとプレビューフォームの初期化
            this.frmPreview.Init(x, y, stretchSize.Width, stretchSize.Height);
            //スケールを変更することで、見た目の大きさは同じでも
            //解像度は元の画像より大きいので、きめ細かい選択矩形を表示できる。
            Image backgroundImage = new Bitmap((int)(photoSize.Width * Document.m_fZoom * 2f),
                                               (int)(photoSize.Height * Document.m_fZoom * 2f));
            // The bitmap is twice the thumbnail size (about 226×320 in the example), and gx draws
            // into it.
            Graphics gx = Graphics.FromImage(backgroundImage);

            //定規の再描画を行うため
            base.OnSizeChanged(e);

            //適切な拡大率での画面を描画する。
            ItiApp.DisablePaperArea = true;
            // DisablePaperArea is true only for this paint call and is set back to false straight
            // after.
            View.Paint(sender, gx, false, false, new PointF(), Document.m_ptCoordinate);
            ItiApp.DisablePaperArea = false;

            // The zoom must be restored before the scroll values, so that rulers and layout use
            // the real zoom again.
            Document.m_fZoom = curOriginalZoom;

            //現在のX/Yスクロールバーの値を記憶して
            HScrollObject.Value = nowHScroll;
            // The saved scroll values are written back so the workspace returns to where it was.
            VScrollObject.Value = nowVScroll;

            //定規の再描画を行うため
            base.OnSizeChanged(e);

            // The file name is fixed, so each click overwrites the same file in the user's temp
            // folder.
            string filePath = System.IO.Path.GetTempPath() + "ItiTemp.bmp";
            // The saved path is handed to frmPreview.Show, which displays the image.
            backgroundImage.Save(filePath);

            //プレビューフォーム表示完了後にフラグを折る。
            this.bTempFlag = false;
            // The mouse capture flag is cleared together with bTempFlag.
            this.bMouseCaptured = false;

            // Putting the workspace back at its old location keeps the click from switching to
            // another editing mode.
            WorkspaceLocation = oldWorkspacePoint;

            // The preview box's top-left corner is converted to screen coordinates through its
            // parent panel.
            Point initialClkPoint =
                PreviewPanelObject.PointToScreen(new Point(previewBox.Left, previewBox.Top));
            // The form is placed so that its bottom-right corner lines up with the preview box's
            // bottom-right corner.
            frmPreview.Show(initialClkPoint.X - frmPreview.Width + previewBox.Width,
                            initialClkPoint.Y - frmPreview.Height + previewBox.Height, filePath);
            // The active area is set after Show, once the scroll values have been restored.
            frmPreviewSetActiveRegion();
        }


        /// <summary>
        /// While the left button is held, each move scrolls the workspace. The scroll is processed
        /// first because frmPreviewSetActiveRegion reads the updated scroll values.
        /// </summary>
        private void frmPreview_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //プレビューフォームを指定した部分まで移動させた時のみ
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                frmPreviewProcessMouseEvent(sender, e);
                frmPreviewSetActiveRegion();
            }
        }

        /// <summary>
        /// テンプレートの結合処理（ラベル作成から）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMergeObject_Click(object sender, System.EventArgs e)
        {
            //数式を含む場合のみ確認ダイアログを出す。
            bool isExistFormula = false;
            //ラベル作成時（強制編集モード）
            if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                //ラベル内のセルに結合対象のオブジェクトが含まれるか
                foreach (Objects.ItiDrawObject itiObject in View.SelctedObjectAll)
                {
                    // Only ItiRect objects are checked. A formula refers to an object when its
                    // FormulaText contains the name in double quotes; for example, Rect1 is found
                    // as "Rect1" with the quotes.
                    if (itiObject is Objects.ItiRect)
                    {
                        // In label editing mode only the label's new cell rectangles are searched.
                        foreach (ItiRect cell in ForcedEdit_LabelTable.NewCellRects)
                        {
                            // A cell's own formula is skipped, so a reference to itself does not
                            // count.
                            if (itiObject != cell && cell.FormulaText.Contains("\"" + itiObject.Name + "\""))
                            {
                                isExistFormula = true;
                                // The first match ends the inner search, and the check below ends
                                // the outer loop too.
                                break;
                            }
                        }
                        if (isExistFormula)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                //結合オブジェクトの中に、数式が紐づいているオブジェクトがあった場合
                foreach (Objects.ItiDrawObject sourceObj in View.SelctedObjectAll)
                {
                    if (sourceObj is Objects.ItiRect)
                    {
                        // Outside label editing, every object in the document is searched for a
                        // formula.
                        foreach (Objects.ItiDrawObject destObj in View.Document.m_listObjects)
                        {
                            // Only ItiRect destinations have formulas to inspect, and the source
                            // itself is skipped.
                            if (destObj is Objects.ItiRect && sourceObj != destObj &&
                                ((Objects.ItiRect)destObj).FormulaText.Contains("\"" + sourceObj.Name + "\""))
                            {
                                isExistFormula = true;
                                break;
                            }
                        }
                        if (isExistFormula)
                        {
                            break;
                        }
                    }
                }
            }
            // The user is asked once. Cancel leaves everything unchanged, before any undo record
            // is made.
            if (isExistFormula)
            {
                // 「結合対象のオブジェクトには数式が紐づいています。新規作成されるオブジェクトには数式が紐づいていませんがよろしいですか？」
                if (MessageBox.Show(Properties.Resources.ConfirmMergeFormula, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    // Nothing is merged or recorded.
                    return;
                }
            }

            // The count check comes after the dialog, so with fewer than two objects selected the
            // user may be asked and still see no change.
            if (View.SelctedObjectAll.Count < 2)
            {
                return;
            }

            // Undo用に記録
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            // 結合元の矩形を処理対象のまま残す
            Objects.ItiRect maibarea = null;

            // 結合前の矩形の左上,右下の座標を記録
            float mtop = 0, mbottom = 0, mleft = 0, mright = 0;

            // 結合元の矩形の座標を記録
            for (int j = 0; j < View.SelctedObjectAll.Count; j++)
            {
                // The loop builds the union bounding box of the selected rectangles.
                ItiDrawObject selectedObj = View.SelctedObjectAll[j];
                // This test matches exactly ItiRect, so subclasses are left out of the box, unlike
                // the is checks above.
                if (selectedObj.GetType() == typeof(ItiRect))
                {
                    if (maibarea == null)
                    {
                        // The first ItiRect in selection order is the one kept. Its bounds seed
                        // the box.
                        maibarea = (Objects.ItiRect)selectedObj;
                        mtop = maibarea.Region.Top;
                        mbottom = maibarea.Region.Bottom;
                        mleft = maibarea.Region.Left;
                        mright = maibarea.Region.Right;
                    }

                    // 座標の比較
                    else
                    {
                        // Each later rectangle widens the box. A at (10,10)-(50,30) and B at
                        // (40,20)-(90,60) give (10,10)-(90,60), so 80 wide and 50 high.
                        if (mtop > ((ItiRect)selectedObj).Region.Top)
                        {
                            mtop = ((ItiRect)selectedObj).Region.Top;
                        }

                        if (mleft > ((ItiRect)selectedObj).Region.Left)
                        {
                            mleft = ((ItiRect)selectedObj).Region.Left;
                        }

                        if (mbottom < ((ItiRect)selectedObj).Region.Bottom)
                        {
                            mbottom = ((ItiRect)selectedObj).Region.Bottom;
                        }

                        if (mright < ((ItiRect)selectedObj).Region.Right)
                        {
                            mright = ((ItiRect)selectedObj).Region.Right;
                        }
                    }
                }
            }

            // 結合後の座標に修正
            maibarea.Region = new RectangleF(mleft, mtop, mright - mleft, mbottom - mtop);

            for (int i = 0; i < View.SelctedObjectAll.Count; i++)
            {
                // The kept rectangle is taken out of the selection and unselected, so the delete
                // below removes only the other selected objects.
                if (View.SelctedObjectAll[i] == maibarea)
                {
                    View.SelctedObjectAll.RemoveAt(i);
                    maibarea.SetSelection = false; //結合元オブジェクトの選択を解除
                }
            }

            // 不要になった矩形を削除
            deleteSelectedObject(false);

            // The workspace, toolbar state and object list are refreshed after the deletion.
            Workspace.Invalidate();

            UpdateToolStrip();
            RefreshObjectRectList();
            // The rectangle property pane is updated last.
            m_prpRect.RestoreProperties();
        }

        /// <summary>
        /// メインツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewMainToolbar_Click(object sender, EventArgs e)
        {
            // The menu item's Checked value is copied to the registry setting as it stands when
            // the handler runs. The current positions are then stored and the layout loaded again
            // with the new flag.
            ItiRegistry.AutoValue.IsMainTBar = menuViewMainToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        /// <summary>
        /// 編集系ツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewEditToolbar_Click(object sender, EventArgs e)
        {
            // The edit toolbar uses the same store-then-load sequence, so the other toolbars keep
            // their stored positions.
            ItiRegistry.AutoValue.IsEditTBar = menuViewEditToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        /// <summary>
        /// 文書操作ツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewObjectToolbar_Click(object sender, System.EventArgs e)
        {
            // The object toolbar flag follows the same pattern.
            ItiRegistry.AutoValue.IsObjectTBar = menuViewObjectToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }
        
        /// <summary>
        /// 図形変更ツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewCreateShapeToolbar_Click(object sender, System.EventArgs e)
        {
            // The shape toolbar's visibility is saved and applied in the same way.
            ItiRegistry.AutoValue.IsCreateShapeTBar = menuViewCreateShapeToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        /// <summary>
        /// オブジェクト整列ツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewArrangeToolbar_Click(object sender, System.EventArgs e)
        {
            // The alignment toolbar flag is stored before the layout is rebuilt.
            ItiRegistry.AutoValue.IsArrangeTBar = menuViewArrangeToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        /// <summary>
        /// 印刷ツールバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewControlToolbar_Click(object sender, System.EventArgs e)
        {
            // The print toolbar's visibility is saved and applied in the same way.
            ItiRegistry.AutoValue.IsControlTBar = menuViewControlToolbar.Checked;
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        /// <summary>
        /// ステータスバー表示の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewStatusBar_Click(object sender, System.EventArgs e)
        {
            // The status bar is not part of the toolbar layout, so only its Visible property
            // changes.
            ItiRegistry.AutoValue.IsStatusBar = menuViewStatusBar.Checked;
            itiStatusBar.Visible = ItiRegistry.AutoValue.IsStatusBar;
        }

        /// <summary>
        /// ツールバー位置リセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewResetToolbar_Click(object sender, EventArgs e)
        {
            // ツールバーのアイコンを小さくする
            menuViewSwitchToolbarIcon.Checked = true;
            // A reset always switches to small icons and checks the matching menu item.
            SwitchToolBarIcon(menuViewSwitchToolbarIcon.Checked);

            // オブジェクトリストがダイアログ表示中なら閉じる
            if (SpreadMain.Parent is PropSheet.Commons.ItiTblDlgFrame)
            {
                ((ItiTblDlgFrame)SpreadMain.Parent).Close();
            }
            // The object list dialog, if floating, is closed before the toolbars are reset.
            ToolBarReset();

            // ステータスバーを表示する
            menuViewStatusBar.Checked = true;
            // The status bar is shown again and the setting saved.
            itiStatusBar.Visible = true;
            ItiRegistry.AutoValue.IsStatusBar = true;

            // The object list panel is expanded and ContainerAll shows only its first panel.
            splitContainerView.Panel1Collapsed = false;
            ContainerAll.Panel2Collapsed = true;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();

            // 現在のオブジェクトのプロパティを表示中なら
            // すべてリセットする
            if (form_property.Visible)
            {
                // The property window's shown flag is zeroed before it is opened again.
                ItiRegistry.AutoValue.PropertyDialogShowed = 0;
                ShowPropertyWnd();
            }

            //開いていなかったか
            if (Document != null && Document.BackgroundImage != null)
            {
                // オブジェクトリストを表示
                ItiRegistry.AutoValue.ObjectListDialogShowed = 0;
                // The object list and formula dialogs are shown again only when a document with a
                // background image is open.
                ShowObjectListDialog();

                // 数式修正
                ItiRegistry.AutoValue.FixSubDialogShowed = 0;
                ShowFixSubDialog();
            }

            UpdateToolStrip();

            // The back screen is resized last, after all panels have changed.
            ResizeBackScreen(sender, e);
        }

        /// <summary>
        /// オブジェクト一覧表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewObjectProperty_Click(object sender, EventArgs e)
        {
            // Toggles the object list panel. The ghost scroll bar is refreshed only when the panel
            // is expanded and has content.
            splitContainerView.Panel1Collapsed = !splitContainerView.Panel1Collapsed;
            if (!splitContainerView.Panel1Collapsed && m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
            {
                form_view_objects.RefreshGhostVScrollBar();
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// ツールバーのアイコンサイズの切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewSwitchToolbarIcon_Click(object sender, System.EventArgs e)
        {
            // The icon size follows the menu check state as it stands when the handler runs.
            SwitchToolBarIcon(menuViewSwitchToolbarIcon.Checked);
        }

        /// <summary>
        /// 定規表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewRuler_Click(object sender, EventArgs e)
        {
            // Only runs when View is set. The ruler flag flips and the back screen is resized to
            // make room for the rulers or reclaim it.
            if (View != null)
            {
                Document.m_bIsRulerOn = !(Document.m_bIsRulerOn);
                ShowRuler(Document.m_bIsRulerOn);

                ResizeBackScreen(sender, e);
            }
        }

        /// <summary>
        /// ガイド固定ロック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewLockGuide_Click(object sender, EventArgs e)
        {
            // Toggling the lock clears any selected horizontal and vertical guides, and the menu
            // check follows the new state.
            Document.m_bLockGuid = !Document.m_bLockGuid;
            this.menuViewLockGuide.Checked = Document.m_bLockGuid;
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedVGuide.Clear();

            Workspace.Invalidate();
        }

        /// <summary>
        /// ガイド表示切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuViewGuide_Click(object sender, EventArgs e)
        {
            // The guide flag is taken from the menu check, then the workspace and toolbar are
            // refreshed.
            Document.m_bIsGuideOn = menuViewGuide.Checked;
            Workspace.Invalidate();
            UpdateToolStrip();
        }
    }
}
