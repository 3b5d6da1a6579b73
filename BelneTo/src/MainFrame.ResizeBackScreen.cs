/*
 * Recomputes the workspace layout from the document's background image: zoom, the zoomed on-screen
 * size of the background, scrollbar ranges and positions, page navigation and workspace placement.
 * With no document or background, the scrollbars are disabled and collapsed and the views are
 * repainted. Otherwise ResizeBackScreen derives a zoom in all-view mode and syncs the zoom combo
 * box and track bar. It then sizes a workspace twice the zoomed background and either scrolls it
 * or centers it, per axis. In continuous mode the vertical extent grows with the linked table's
 * checked row count. Any exception is logged and leaves the remaining steps undone.
 */
using BarCoder;
using FarPoint.Excel;
using Itipro.dialogs;
using Itipro.extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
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
            // These two flags are set before any branch, so they stay set even when the method
            // returns early or fails.
            IsRefreshWorkspaceBack = true;
            RefreshDrawCount = 2;
            bool bVBar = VScrollObject.Enabled;
            bool bHBar = HScrollObject.Enabled;

            // With nothing to draw, both scrollbars are disabled and their layout column and row
            // are collapsed to zero so the workspace gets the full area.
            if (this.Document == null || this.Document.BackgroundImage == null)
            {
                // 이미지가 없을 때 스크롤바 처리
                VScrollObject.Enabled = false;
                LayoutPane.ColumnStyles[2].Width = 0;
                HScrollObject.Enabled = false;
                LayoutPane.RowStyles[3].Height = 0;
                bVBar = false;
                bHBar = false;
                this.UpdateToolStrip();
                if (this.m_ctrlPageNav.Visible)
                    this.m_ctrlPageNav.Hide();
                this.Workspace.Invalidate();
                this.VerticalRuler.Invalidate();
                this.HorizontalRuler.Invalidate();
            }
            else
            {
                // 페이지 네비게이션 처리
                try
                {
                    SizeF sizeBackscreen = new SizeF();
                    // Gets the workspace parent's offset inside the grandparent's client area by
                    // going through screen coordinates.
                    Point ptContainerScreenPos = this.Workspace.Parent.Parent.PointToClient(this.Workspace.Parent.PointToScreen(new Point(0, 0)));
                    Size szClient = this.Workspace.Parent.Parent.ClientSize;
                    // The available area runs from that offset to the grandparent's bottom-right,
                    // e.g. a 1000x800 client with the parent at (30,40) gives 970x760.
                    szClient = new Size(szClient.Width - ptContainerScreenPos.X, szClient.Height - ptContainerScreenPos.Y);
                    PointF ptScreenPixelPerInch = new PointF(ItiApp.ScreenResolution.X, ItiApp.ScreenResolution.Y);
                    Point ptWorkspacePosition;
                    SizeF sizeWorkspace = new SizeF();
                    Rectangle rectTotalContainer = new Rectangle();
                    rectTotalContainer = ContainerAll.RectangleToScreen(ContainerAll.ClientRectangle);
                    Rectangle rectWorkspaceContainer = this.Workspace.Parent.RectangleToScreen(this.Workspace.Parent.ClientRectangle);
                    // The rectangle taken from ContainerAll is replaced here; from now on only the
                    // workspace parent's client size and the offset above are used.
                    rectTotalContainer = new Rectangle(ptContainerScreenPos, new Size(rectWorkspaceContainer.Right - rectWorkspaceContainer.Left, rectWorkspaceContainer.Bottom - rectWorkspaceContainer.Top));
                    int width = Document.BackgroundImage.Width;
                    int height = Document.BackgroundImage.Height;
                    float documentHSize = 0;
                    float documentVSize = 0;
                    // Paper dimension times image resolution over 100, e.g. 850 * 200 / 100 =
                    // 1700; landscape swaps the dimensions and resolutions so the vertical value
                    // follows the printed orientation.
                    if (Document.m_bPrintPortrait)
                    {
                        documentHSize = Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100;
                        documentVSize = Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100;
                    }
                    else
                    {
                        documentHSize = Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100;
                        documentVSize = Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100;
                    }
                    // In all-view mode a zoom that fits the whole background into the container is
                    // computed instead of keeping the current one.
                    if (Document.m_bIsAllView)
                    {
                        if (!ItiDocument.DisplaySystemPixelUnit)
                        {
                            // Converts image pixels to screen pixels through inches, e.g. 2480 px
                            // at 300 dpi on a 96 dpi screen gives about 793.6.
                            sizeBackscreen.Width = System.Convert.ToSingle(width) / Document.BackgroundImage.HorizontalResolution * ptScreenPixelPerInch.X;
                            sizeBackscreen.Height = System.Convert.ToSingle(height) / Document.BackgroundImage.VerticalResolution * ptScreenPixelPerInch.Y;
                        }
                        else
                        {
                            sizeBackscreen = new Size(width, height);
                        }
                        // Comparing height/width ratios picks the limiting side, e.g. an 800x600
                        // container (0.75) and a 793.6x1122.5 background (1.41) are
                        // height-limited, giving (600-42)/1122.5 ≈ 0.497.
                        if (System.Convert.ToSingle(rectTotalContainer.Height) / System.Convert.ToSingle(rectTotalContainer.Width) < sizeBackscreen.Height / sizeBackscreen.Width)
                            ItiApp.MainFrame.Document.m_fZoom = System.Convert.ToSingle(rectTotalContainer.Height - 42) / sizeBackscreen.Height;
                        else
                            ItiApp.MainFrame.Document.m_fZoom = System.Convert.ToSingle(rectTotalContainer.Width - 20) / sizeBackscreen.Width;

                        // The rounded percent is clamped between the first and last entries of
                        // m_nlistZoom, which serve as the lower and upper bounds.
                        if (System.Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100) < ItiObjectView.m_nlistZoom[0])
                            ItiApp.MainFrame.Document.m_fZoom = System.Convert.ToSingle(ItiObjectView.m_nlistZoom[0] / 100.0);
                        if (System.Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100) > ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1])
                            ItiApp.MainFrame.Document.m_fZoom = System.Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1] / 100.0);
                        // A fitted page is centered, so both position ratios are reset to the
                        // middle.
                        Document.HPositionRatio = 0.5f;
                        Document.VPositionRatio = 0.5f;
                        sizeWorkspace = rectTotalContainer.Size;
                    }
                    // bIsOnlyTextAssign is true only while the zoom text is written.
                    bIsOnlyTextAssign = true;
                    this.ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";
                    bIsOnlyTextAssign = false;
                    IsLoading = true;
                    // TrackBar.Value throws when the percent lies outside the bar's range; that
                    // exception is caught below and the rest of the layout is skipped.
                    ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
                    IsLoading = false;

                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        // Zoomed on-screen size of the background, the same conversion as in
                        // all-view mode but multiplied by the final zoom.
                        sizeBackscreen.Width = System.Convert.ToSingle(width) / Document.BackgroundImage.HorizontalResolution * ptScreenPixelPerInch.X * ItiApp.MainFrame.Document.m_fZoom;
                        sizeBackscreen.Height = System.Convert.ToSingle(height) / Document.BackgroundImage.VerticalResolution * ptScreenPixelPerInch.Y * ItiApp.MainFrame.Document.m_fZoom;
                    }
                    else
                    {
                        sizeBackscreen = new SizeF(ItiApp.MainFrame.Document.m_fZoom * width, ItiApp.MainFrame.Document.m_fZoom * height);
                    }
                    // The workspace is twice the zoomed background or at least the container,
                    // whichever is larger.
                    sizeWorkspace.Width = Math.Max(sizeBackscreen.Width * 2, rectTotalContainer.Width);
                    sizeWorkspace.Height = Math.Max(sizeBackscreen.Height * 2, rectTotalContainer.Height);
                    // Only a non-positive current offset is kept as the starting position.
                    ptWorkspacePosition = new Point(Math.Min(0, WorkspaceLocation.X), Math.Min(0, WorkspaceLocation.Y));

                    // An early return here leaves the zoom controls updated but the scrollbars and
                    // workspace untouched.
                    if (bTempFlag == true) { return; }
                    // Despite its name, bVertical here means the doubled width needs horizontal
                    // scrolling.
                    bool bVertical = sizeBackscreen.Width * 2 > rectTotalContainer.Width;
                    HScrollObject.Minimum = 0;
                    HScrollObject.Maximum = Math.Max(0, bVertical ? (int)(sizeBackscreen.Width * 2) : szClient.Width);
                    HScrollObject.SmallChange = 5;
                    // When scrolling, the thumb is the visible width over the doubled width;
                    // otherwise the range is the available client width.
                    HScrollObject.LargeChange = Math.Max(0, bVertical ? rectTotalContainer.Width : ((int)(sizeBackscreen.Width * 2)));
                    HScrollObject.Enabled = bVertical;
                    bHBar = bVertical;
                    if (!bVertical)
                    {
                        // Centers the doubled background horizontally, e.g. (970 - 800) / 2 = 85.
                        ptWorkspacePosition.X = (int)((szClient.Width - sizeBackscreen.Width * 2) / 2.0);
                        sizeWorkspace.Width = sizeBackscreen.Width * 2;
                    }
                    // Vertical step per page: the larger of the zoomed paper height and the zoomed
                    // background height.
                    float documentScreenVSizeEach = Math.Max(documentVSize * ItiApp.MainFrame.Document.m_fZoom, sizeBackscreen.Height);
                    Point ptPageNavPosition;
                    if (Document.m_bIsContinueModeOn)
                    {
                        // One page per checked table row, with at least one page even when no rows
                        // are checked.
                        if (HasTableLink())
                            Document.m_nContinue_PageCount = Math.Max(1, Document.m_itiTable.GetCheckedRowCount());
                        else
                            Document.m_nContinue_PageCount = 1;
                        if (Document.m_nContinue_PageCount == 1)
                        {
                            bVertical = sizeBackscreen.Height * 2 > rectTotalContainer.Height;
                            VScrollObject.Minimum = 0;
                            VScrollObject.Maximum = Math.Max(0, bVertical ? (int)(sizeBackscreen.Height * 2) : szClient.Height);
                            VScrollObject.SmallChange = 5;
                            VScrollObject.LargeChange = Math.Max(0, bVertical ? rectTotalContainer.Height : ((int)sizeBackscreen.Height));
                        }
                        else
                        {
                            // Multi-page content is treated as one step per page plus one more,
                            // e.g. 500 * (3 + 1) = 2000 against the container height.
                            bVertical = documentScreenVSizeEach + documentScreenVSizeEach * Math.Max(Document.m_nContinue_PageCount, 1) > rectTotalContainer.Height;
                            VScrollObject.Minimum = 0;
                            // e.g. step 500, 3 pages, background 480: 500 * 2 + 480 * 1.9 = 1912.
                            VScrollObject.Maximum = (int)(documentScreenVSizeEach * Math.Max(Document.m_nContinue_PageCount - 1, 1)
                                                      + sizeBackscreen.Height * 1.9);
                            VScrollObject.SmallChange = 5;
                            VScrollObject.LargeChange = Math.Max(0, bVertical ? rectTotalContainer.Height : ((int)(documentScreenVSizeEach * Document.m_nContinue_PageCount)));
                        }
                        // 연속모드 표시
                        if (ToolBackground.Width < 100)
                        {
                            if (this.m_ctrlPageNav.Visible)
                                this.m_ctrlPageNav.Hide();
                        }
                        else
                        {
                            // The navigator sits 200 pixels left of the combined tool and panel
                            // width, or at x = 5 when that width is under 200, and 50 pixels below
                            // the tool background.
                            ptPageNavPosition = new Point(
                                (ToolBackground.Width + splitContainerView.Panel1.Width) < 200 ? 5 :
                                 splitContainerView.Panel1.Width == 0 ? ToolBackground.Width - 200 :
                                 ToolBackground.Width + splitContainerView.Panel1.Width - 200,
                                 ToolBackground.Bottom + 50);
                            // The position is converted to screen coordinates before it is
                            // assigned to the navigator.
                            ptPageNavPosition = this.PointToScreen(ptPageNavPosition);
                            this.m_ctrlPageNav.Location = ptPageNavPosition;
                            if (!this.m_ctrlPageNav.Visible)
                                this.m_ctrlPageNav.Show(this);
                        }
                        UpdatePageNav();
                        // The preview box is hidden in continuous mode and shown otherwise.
                        this.previewBox.Hide();
                    }
                    else
                    {
                        bVertical = sizeBackscreen.Height * 2 > rectTotalContainer.Height;
                        VScrollObject.Minimum = 0;
                        VScrollObject.Maximum = Math.Max(0, bVertical ? (int)(sizeBackscreen.Height * 2) : szClient.Height);
                        VScrollObject.SmallChange = 5;
                        VScrollObject.LargeChange = Math.Max(0, bVertical ? rectTotalContainer.Height : ((int)sizeBackscreen.Height));
                        if (this.m_ctrlPageNav.Visible)
                            this.m_ctrlPageNav.Hide();
                        this.previewBox.Show();
                    }
                    VScrollObject.Enabled = bVertical;
                    bVBar = bVertical;
                    if (!bVertical)
                    {
                        // 연속모드 표시
                        if (Document.m_bIsContinueModeOn && Document.m_nContinue_PageCount > 1)
                        {
                            // Centers the multi-page content vertically, using the same height
                            // formula as the scrollbar maximum but with a factor of 2.
                            ptWorkspacePosition.Y = (int)((szClient.Height - (documentScreenVSizeEach * Math.Max(Document.m_nContinue_PageCount - 1, 1) + sizeBackscreen.Height * 2)) / 2.0);
                            sizeWorkspace.Height = documentScreenVSizeEach * Math.Max(Document.m_nContinue_PageCount - 1, 1) + sizeBackscreen.Height * 2;
                        }
                        else
                        {
                            ptWorkspacePosition.Y = (int)((szClient.Height - sizeBackscreen.Height * 2) / 2.0);
                            sizeWorkspace.Height = sizeBackscreen.Height * 2;
                        }
                    }
                    // The control never exceeds the container; the larger extent is reached
                    // through the scrollbar values.
                    this.Workspace.Size = new Size(Math.Min((int)sizeWorkspace.Width, rectTotalContainer.Width), Math.Min((int)sizeWorkspace.Height, rectTotalContainer.Height));

                    // Scroll position is the stored ratio of the scrollable span (Maximum -
                    // LargeChange), then clamped into that span.
                    HScrollObject.Value = Convert.ToInt32((HScrollObject.Maximum - HScrollObject.LargeChange) * ItiApp.MainFrame.Document.HPositionRatio);
                    HScrollObject.Value = Math.Max(0, Math.Min(HScrollObject.Maximum - HScrollObject.LargeChange, HScrollObject.Value));
                    if (Document.m_bIsContinueModeOn)
                    {
                        // Unless a left click is in progress, the view scrolls to the current
                        // page.
                        if (View.m_bMouseLeftBtClick == false)
                        {
                            int nMaxMinus = VScrollObject.Maximum - VScrollObject.LargeChange; ;
                            // Middle of the current page, e.g. 500 * 1 + 250 = 750.
                            int nTempV = (int)(documentScreenVSizeEach * View.m_nContinue_PageIndex + documentScreenVSizeEach / 2.0);
                            // Half the space left around a background shorter than the container.
                            int nDiff = (int)(rectTotalContainer.Height - sizeBackscreen.Height) / 2;

                            int nTempV2 = Math.Max(0, Math.Min(nMaxMinus, nTempV));

                            if (sizeBackscreen.Height < rectTotalContainer.Height)
                            {
                                // Shifting back by that half-gap places the page middle inside the
                                // view, e.g. 750 - 60 = 690; at the end of the range the shift
                                // applies only if it moves the value below the maximum.
                                if (nTempV2 != nMaxMinus)
                                    nTempV2 = Math.Max(0, nTempV2 - nDiff);
                                else if ((nTempV2 == nMaxMinus) && ((nTempV - nDiff) < nMaxMinus))
                                    nTempV2 = Math.Max(0, nTempV - nDiff);
                            }

                            VScrollObject.Value = Math.Min(VScrollObject.Maximum - VScrollObject.LargeChange, nTempV2);
                        }
                        else
                            VScrollObject.Value = Math.Min(VScrollObject.Value, VScrollObject.Maximum - VScrollObject.LargeChange);
                    }
                    else
                    {
                        // Starts at half the background height, e.g. 240 for 480, then subtracts
                        // half the free space, e.g. 240 - 60 = 180.
                        VScrollObject.Value = Math.Max(0, Math.Min(VScrollObject.Maximum - VScrollObject.LargeChange, (int)(sizeBackscreen.Height / 2.0)));
                        if (sizeBackscreen.Height < rectTotalContainer.Height)
                            VScrollObject.Value = Math.Max(0, VScrollObject.Value - (int)(rectTotalContainer.Height - sizeBackscreen.Height) / 2);

                    }
                    ApplyToolZoomToView(false);
                    // A scrolled axis takes the negated scroll value; an unscrolled axis takes the
                    // centered position.
                    this.WorkspaceLocation = new Point(bHBar ? -HScrollObject.Value : ptWorkspacePosition.X, bVBar ? -VScrollObject.Value : ptWorkspacePosition.Y);
                    // With a vertical scrollbar the control stays at the top and the offset lives
                    // in WorkspaceLocation; otherwise the offset moves into Top and
                    // ptWorkspaceLocation.Y is zeroed.
                    if (bVBar)
                        this.Workspace.Top = 0;
                    else
                    {
                        Workspace.Top = WorkspaceLocation.Y;
                        ptWorkspaceLocation.Y = 0;
                    }
                    if (bHBar) this.Workspace.Left = 0;
                    else
                    {
                        Workspace.Left = WorkspaceLocation.X;
                        ptWorkspaceLocation.X = 0;
                    }

                    // Restores the 17-pixel scrollbar column and row that the empty-document
                    // branch collapses to zero.
                    LayoutPane.ColumnStyles[2].Width = 17;
                    LayoutPane.RowStyles[3].Height = 17;
                    // The text editor's region is updated only while the editor is visible.
                    if(Convert.ToBoolean(TextEditor.Visible) == true) UpdateItiRectRegion();
                    this.Workspace.Invalidate();
                    this.VerticalRuler.Invalidate();
                    this.HorizontalRuler.Invalidate();
                }
                catch (Exception ex) { ItiApp.WriteBJYLogFile(ex.Message); }
            }
        }



        // For Japanese text Editor
        protected override bool CanEnableIme
        {
            // Returning true lets Windows Forms enable an input method editor for this form
            // regardless of the base default.
            get { return true; }
        }


    }
}
