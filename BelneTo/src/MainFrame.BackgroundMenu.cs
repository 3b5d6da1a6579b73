/*
 * Handles the main form's background menu and toolbar actions. Changing the DPI clears undo
 * history, asks for a new DPI seeded with the current one, and resamples the background bitmap to
 * the new pixel size. It then scales the guide lines and every drawing object's region by the same
 * ratio, recentres the view and flags the workspace for redraw. Moving the background zoom slider
 * first commits any pending table edit, then clamps and rounds the slider value and stores it as
 * the document's zoom factor.
 */
using Itipro.extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// 背景画像「DPI変更」イベント
        /// </summary>
        private void menuBackgroundSetDPI_Click(object sender, EventArgs e)
        {
            // A confirmation is asked for only when a background image exists and OCR template
            // data is not shown; choosing Cancel leaves everything unchanged.
            if (this.Document.BackgroundImage != null)
            {
                if (!ItiApp.OcrTemplateDataShow)
                {
                    if (MessageBox.Show(Properties.Resources.ConfirmAction,
                        Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                }
            }
            try
            {
                // Undo history is cleared before the dialog opens, so it is gone even if the
                // dialog is then cancelled.
                ItiUndoRedoAction.ClearHistory();
                BelneTo.PropSheet.Background.SetDPI dlg = new PropSheet.Background.SetDPI();
                // The dialog starts from the current horizontal DPI, rounded to an integer.
                dlg.textBoxDPI.Text = Convert.ToString(Convert.ToInt32(this.Document.BackgroundImage.HorizontalResolution));
                if (dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    float dpi = Convert.ToSingle(dlg.textBoxDPI.Text);

                    Bitmap bmpori = this.Document.BackgroundImage;
                    // Each axis gets pixels × new DPI / old DPI; a 1000×500 image at 200 DPI
                    // changed to 300 DPI becomes 1500×750.
                    Bitmap bmp = new Bitmap(
                        Convert.ToInt32(dpi * bmpori.Width / bmpori.HorizontalResolution),
                        Convert.ToInt32(dpi * bmpori.Height / bmpori.VerticalResolution)
                    );
                    bmp.SetResolution(dpi, dpi); // (total pixels / inch) on both axes
                    Graphics gp = Graphics.FromImage(bmp);
                    // The old image is stretched over the whole new bitmap, which resamples it to
                    // the new size.
                    gp.DrawImage(bmpori, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    gp.Dispose();

                    // Guide lines use the same horizontal ratio, 300/200 = 1.5 in the example.
                    ChangeGuideLine(dpi / bmpori.HorizontalResolution);

                    this.View.bIsGot_print_area_info = false;
                    this.Document.BackgroundImage = bmp;
                    
                    // The view offset moves to the centre of the new image, (750, 375) in the
                    // example.
                    this.Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

                    ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                    ItiApp.MainFrame.RefreshDrawCount = 2;

                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        // Both axes use the horizontal ratio, so at 1.5 a region (10, 20, 100, 40)
                        // becomes (15, 30, 150, 60).
                        obj.Region = new RectangleF(obj.Region.X * (dpi / bmpori.HorizontalResolution), obj.Region.Y * (dpi / bmpori.HorizontalResolution),
                        obj.Region.Width * (dpi / bmpori.HorizontalResolution), obj.Region.Height * (dpi / bmpori.HorizontalResolution));
                    }
                    Workspace.Invalidate();
                    ResizeBackScreen(sender, e);
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                }
                dlg.Dispose();
                dlg = null;
            }
            catch (System.Exception ex)
            {
                // Any exception is only written to the log, and the user sees no message.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }










        private void ToolBackgroundTrackerBar_BeforeValueChanged()
        {
            // Sends Return to the table so that text typed without pressing Enter is committed
            // before the zoom changes.
            if (IsLoading == true)
            {
                //enter 키를 누르지 않았을때 글자를 입력하고 표시변경인 경우 테블이 입력된 글을 찾지 못하게 되므로 enter를 눌러준다.
                this.Document.m_itiTable.KeyDown(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
                IsLoading = false;
            }
            ToolComboBoxZoom.Text = ToolBackgroundTrackerBar.Value.ToString();
            ToolComboBoxZoom.Text = ToolComboBoxZoom.Text.Replace("%", "");
            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
            float zoomPercentage;
            bool bOK = float.TryParse(ToolComboBoxZoom.Text, out zoomPercentage);
            if (!bOK)
            {
                // A value that does not parse restores the combo to the current zoom, e.g. 1.25
                // shows "125%".
                ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100)) + "%";
            }
            else
            {
                // Clamps between the first and last entries of the zoom list.
                zoomPercentage = Math.Min(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1], Math.Max(ItiObjectView.m_nlistZoom[0], zoomPercentage));
                // Rounds to a whole percent, e.g. 137.6 becomes 138.
                zoomPercentage = Convert.ToInt32(zoomPercentage);
                ToolComboBoxZoom.Text = Convert.ToString(zoomPercentage) + "%";
                // Stored as a fraction (138 becomes 1.38), and fit-to-view mode is turned off.
                Document.m_fZoom = zoomPercentage / 100;
                Document.m_bIsAllView = false;
            }
        }


        /// <summary>
        /// This handler has no body, so clicking the overflow button does nothing here.
        /// </summary>
        private void ToolBackgroundOverflowButton_Click(object sender, EventArgs e)
        {

        }
    }
}
