using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Printing;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Jalrelin.Backimage;
using BelneTo.DataAccess;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using MagicLibrary;
using OutOfMemoryException = System.OutOfMemoryException;
using Timer = System.Windows.Forms.Timer;
using ItiPropTemplateProperty = BelneTo.PropSheet.ItiPropTemplateProperty;
using BusinessFormListForm = BelneTo.PropSheet.BusinessFormListForm;
using BackgroundDialog = BelneTo.PropSheet.BackgroundDialog;
using HugeImageProcessForm = BelneTo.PropSheet.HugeImageProcessForm;
using System.Xml.Linq;
using System.Threading;
using System.Security.Cryptography;
#pragma warning disable CS0169, CS0219, CS0414

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        public void UpdateView(Rectangle rtInvalidate)
        {
            // The rectangle is ignored; the whole workspace is redrawn.
            Workspace.Invalidate();
        }

        public void UpdateStatusBar()
        {
            try
            {
                // Any status update first puts the help pane back to its normal text.
                ShowTooltipsNormal(this, new EventArgs());

                string strImgSize, strImgDpi, strTableSize;

                decimal dImgSizeW = 0, dImgSizeH = 0, dImgDpi = 0;
                int nTblSizeX = 0, nTblSizeY = 0;
                if (Document != null && Document.BackgroundImage != null)
                {
                    dImgSizeW = Document.BackgroundImage.Width;
                    dImgSizeH = Document.BackgroundImage.Height;
                    // Only the horizontal resolution is shown, rounded to a whole number.
                    dImgDpi = Convert.ToInt32(Document.BackgroundImage.HorizontalResolution);
                    // Non-pixel units are converted and rounded to 2 decimals for display.
                    if (ItiApp.MainFrame._iti6document.m_enumUnit != ItiUnit.Pixel)
                    {
                        PointF ftUnt = ItiDocument.GetValueInCurrentUnit(new PointF((float)dImgSizeW, (float)dImgSizeH), true);
                        dImgSizeW = Math.Round(Convert.ToDecimal(ftUnt.X), 2);
                        dImgSizeH = Math.Round(Convert.ToDecimal(ftUnt.Y), 2);
                    }
                }
                // UNIT_TEXT_JAPAN is indexed by the ItiUnit value, so its order must follow the
                // enum.
                strImgSize = string.Format(Properties.Resources.StatusBackSize, dImgSizeW,
                                                                           dImgSizeH, ItiDocument.UNIT_TEXT_JAPAN[(int)ItiApp.MainFrame._iti6document.m_enumUnit]);
                strImgDpi = string.Format(Properties.Resources.StatusBackDPI, dImgDpi);
                if (Document != null && Document.m_itiTable != null)
                {
                    if (Document.m_itiTable.m_sheet != null)
                    {
                        // One column is left out of the count. The format receives rows first,
                        // then columns.
                        nTblSizeX = Document.m_itiTable.m_sheet.ColumnCount - 1;
                        nTblSizeY = Document.m_itiTable.m_sheet.RowCount;
                    }
                }
                strTableSize = string.Format(Properties.Resources.StatusTabeSize, nTblSizeY, nTblSizeX);

                statusImageSize.Text = strImgSize;
                statusImageDPI.Text = strImgDpi;
                statusTableSize.Text = strTableSize;

                //用紙サイズ情報表示
                string strPaperSize = string.Format(Properties.Resources.StatusPaperSize,
                        Document.m_PaperSize.PaperName, Document.m_bPrintPortrait ? "縦" : "横");
                // Everything above is in one try block; an exception there leaves the remaining
                // labels unchanged.
                statusPaperSize.Text = strPaperSize;
            }
            catch
            {

            }
            //キーボードの状態を表示
            try
            {
                // Each lock key is read in its own try block, so a failure blanks only that
                // indicator.
                if ((Control.IsKeyLocked(Keys.KanaMode) == true))
                    this.statusIsKANA.Text = Properties.Resources.StatusKANA;
                else this.statusIsKANA.Text = "  ";
            }
            catch (Exception)
            {
                this.statusIsKANA.Text = "  ";
            }
            try
            {
                if ((Control.IsKeyLocked(Keys.Capital) == true))
                {
                    this.statusCAPSLOCK.Text = Properties.Resources.StatusCAP;
                }
                else this.statusCAPSLOCK.Text = "   ";
            }
            catch (Exception)
            {
                this.statusCAPSLOCK.Text = "   ";
            }

            try
            {
                if ((Control.IsKeyLocked(Keys.NumLock) == true))
                {
                    this.statusNUM.Text = Properties.Resources.StatusNUM;
                }
                else this.statusNUM.Text = "   ";
            }
            catch (Exception)
            {
                this.statusNUM.Text = "   ";
            }

            try
            {
                if ((Control.IsKeyLocked(Keys.Scroll) == true))
                {
                    this.statusSCROLL.Text = Properties.Resources.StatusSCRL;
                }
                else this.statusSCROLL.Text = "    ";
            }
            catch (Exception)
            {
                this.statusSCROLL.Text = "    ";
            }
        }

        private void pictureBoxObjectView_Paint(object sender, PaintEventArgs e)
        {
            // The coordinate changer position is reset on every paint.
            s_ptLastCoordinateChanger = new Point();
            if (Document == null || ItiApp.MainFrame==null) return;
            bool b1 = (Document.BackgroundImage == null);
            // Without a background image there is nothing to draw.
            if (b1) return;
            try
            {
                // Exceptions are swallowed so a drawing failure cannot escape the paint event.
                View.Paint(sender, e.Graphics, false, false, new PointF(), Document.m_ptCoordinate);
            }
            catch (Exception)
            {
            }
        }

        #region ルーラーの表示処理
        // ルーラー原点
        private void panelOriginRuler_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) return;

            if (ItiApp.MainFrame.Document == null || ItiApp.MainFrame.Document == null) return;
            if (Document.BackgroundImage == null || !Document.m_bIsRulerOn) return;

            Graphics gr = e.Graphics;
            Pen pn = new Pen(Color.Gray, 1.2f);
            pn.DashPattern = (new float[] { 3, 3 });
            float fRuni = 0.8f;

            // The dashed crosshair and small circle sit at 80% of the corner's width and height.
            gr.DrawLine(pn, 0, fRuni * OriginRuler.Size.Height,
                        OriginRuler.Size.Width, fRuni * OriginRuler.Size.Height);
            gr.DrawLine(pn, fRuni * OriginRuler.Size.Width, 0,
                        fRuni * OriginRuler.Size.Width, OriginRuler.Size.Height);

            gr.DrawEllipse(Pens.Gray, new RectangleF(fRuni * OriginRuler.Size.Width - 2, fRuni * OriginRuler.Size.Height - 2, 4, 4));

            // Borders are drawn at Width - 1 and Height - 1 so they fall inside the client area.
            gr.DrawLine(Pens.Black, 0, OriginRuler.Height - 1, OriginRuler.Width - 1, OriginRuler.Height - 1);
            gr.DrawLine(Pens.Black, OriginRuler.Width - 1, 0, OriginRuler.Width - 1, OriginRuler.Height - 1);
        }

        // 水平ルーラー
        private void panelHRuler_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) return;
            if (!Document.m_bIsRulerOn) return;
            if (Document.BackgroundImage == null) return;
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null) return;
            // Screen-pixel distance from the document origin to the ruler's left edge. The label
            // index below is derived from fX / fMeasureGap, and the tick phase from fX %
            // fMeasureGap.
            float fX = -Workspace.Location.X - WorkspaceLocation.X - Document.m_ptViewOffset.X * Document.m_fZoom;

            PointF pf1 = new PointF();
            float fPixel = 1.0f;
            // fPixel is the number of screen pixels in one display unit at the current zoom.
            // Point-based units are scaled by screen dpi / 72. Millimetres are computed directly;
            // for example, at 96 dpi and zoom 1 that is 96 / 25.4 ≈ 3.78 px.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                pf1 = ItiDocument.GetValueInPoint(new PointF(1.0f, 1.0f));
                pf1 = new PointF(pf1.X * ItiApp.ScreenResolution.X / 72.0f,
                                 pf1.Y * ItiApp.ScreenResolution.Y / 72.0f);
                fPixel = pf1.X * ItiApp.MainFrame.Document.m_fZoom;
                if (ItiApp.MainFrame._iti6document.m_enumUnit == ItiUnit.Milimeter)
                    fPixel = ItiApp.ScreenResolution.X / 25.4f * ItiApp.MainFrame.Document.m_fZoom;
            }
            else
            {
                pf1 = ItiDocument.GetValueInPixel(new PointF(1.0f, 1.0f));
                fPixel = pf1.X * ItiApp.MainFrame.Document.m_fZoom;
            }

            float fDpi = e.Graphics.DpiX;
            float fCrtMeasureStep = fDpi / 2.54f;
            float fSmallStep = fCrtMeasureStep / 5.0f;
            float fMeasureGap = fPixel;
            float fMeasureHalfGap = 0.0f;
            //パーセント
            float rate = 1;
            Size szClient = ((Control)sender).ClientSize;
            PointF ptStart = new PointF(0, 3 * szClient.Height / 4);
            PointF ptEnd = new PointF(0, szClient.Height);
            string strNum = null;

            // Snap the label step to the nearest 1, 2 or 5 times a power of ten so that labelled
            // ticks fall about one centimetre of screen apart. For example, at 96 dpi the target
            // is 96 / 2.54 ≈ 37.8 px, and at 3.78 px per mm the rate is 10, so there is a label
            // every 10 mm and a gap of 37.8 px. When the rate is exactly midway between two
            // candidates, the larger candidate wins because the test is strict.
            if (fPixel < Convert.ToInt32(fCrtMeasureStep))
            {
                rate = fCrtMeasureStep / fPixel;
                int nRate = 1;
                int nMult = 1;

                int[] mult = { 1, 2, 5 };
                int nPrev = 1;
                bool bMatched = false;
                while (!bMatched)
                {
                    foreach (int i in mult)
                    {
                        nRate = i * nMult;
                        if (nRate >= rate)
                        {
                            if (Math.Abs(rate - nRate) > Math.Abs(rate - nPrev)) rate = nPrev;
                            else rate = nRate;
                            bMatched = true;
                            break;
                        }
                        nPrev = nRate;
                    }
                    if (!bMatched) nMult *= 10;
                }
            }
            // When fPixel already reaches the target spacing, rate stays at 1 and every unit gets
            // a label.
            fMeasureGap = fPixel * rate;

            // Use the finest subdivision of 10, 5 or 2 whose spacing is at least one fifth of a
            // centimetre (about 7.56 px at 96 dpi). For example, a 100 px gap gives minor ticks
            // every 10 px, and a 50 px gap gives ticks every 10 px using 5 subdivisions. If even
            // halving is too dense, fMeasureHalfGap stays 0 and only major ticks are drawn.
            if (fMeasureGap / 10.0f < fSmallStep)
            {
                if (fMeasureGap / 5.0f < fSmallStep)
                {
                    if (fMeasureGap / 2.0f < fSmallStep) fMeasureHalfGap = 0;
                    else fMeasureHalfGap = fMeasureGap / 2.0f;
                }
                else
                    fMeasureHalfGap = fMeasureGap / 5.0f;
            }
            else
                fMeasureHalfGap = fMeasureGap / 10.0f;

            int i2;

            // The loop starts at -2 so that the partially visible ticks left of the edge are still
            // drawn. It runs until a tick lies past the client width.
            for (i2 = -2; Convert.ToInt32((i2 - 1) * fMeasureGap) < szClient.Width; i2++)
            {
                ptStart.Y = 0;
                ptStart.X = fMeasureGap - fX % fMeasureGap + i2 * fMeasureGap + 1;
                ptEnd.X = ptStart.X;
                // Each label is the absolute tick index times rate, so the numbers stay tied to
                // the document origin while scrolling.
                strNum = string.Format("{0}", Convert.ToInt16((i2 + 1 + (int)(fX / fMeasureGap)) * rate));
                e.Graphics.DrawString(strNum, DefaultFont, Brushes.Black, ptStart);
                e.Graphics.DrawLine(Pens.Black, ptStart, ptEnd);
                if (fMeasureHalfGap != 0)
                {
                    // This loop is inclusive, so its last minor tick lands on the position of the
                    // next major tick.
                    for (int i = 1; !(i > Convert.ToInt32(fMeasureGap / fMeasureHalfGap)); i++)
                    {
                        ptStart.Y = 3 * szClient.Height / 4;
                        ptStart.X = fMeasureGap - fX % fMeasureGap + i2 * fMeasureGap + i * fMeasureHalfGap + 1;
                        ptEnd.X = ptStart.X;
                        e.Graphics.DrawLine(Pens.Black, ptStart, ptEnd);
                    }
                }
            }

            // i2 - 1 is the last index the loop drew.
            m_nHorLength = i2 - 1;
            e.Graphics.DrawLine(Pens.Black, 0, HorizontalRuler.Height - 1, HorizontalRuler.Width, HorizontalRuler.Height - 1);
            // The red marker shows the last caret position recorded in s_ptLastRulerCaret.
            e.Graphics.DrawLine(Pens.Red
                , s_ptLastRulerCaret.X, HorizontalRuler.Height / 5, s_ptLastRulerCaret.X, HorizontalRuler.Height * 4 / 5);
        }

        // 垂直ルーラー
        private void panelVRuler_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) return;
            if (!Document.m_bIsRulerOn) return;
            if (Document.BackgroundImage == null) return;
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null) return;

            float fY = -Workspace.Location.Y - WorkspaceLocation.Y - Document.m_ptViewOffset.Y * Document.m_fZoom;

            PointF pf1;
            float fPixel = 1.0f;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                pf1 = ItiDocument.GetValueInPoint(new PointF(1.0f, 1.0f));
                pf1 = new PointF(pf1.X * ItiApp.ScreenResolution.X / 72.0f,
                                 pf1.Y * ItiApp.ScreenResolution.Y / 72.0f);
                fPixel = pf1.X * ItiApp.MainFrame.Document.m_fZoom;
                if (ItiApp.MainFrame._iti6document.m_enumUnit == ItiUnit.Milimeter)
                    fPixel = ItiApp.ScreenResolution.X / 25.4f * ItiApp.MainFrame.Document.m_fZoom;
            }
            else
            {
                pf1 = ItiDocument.GetValueInPixel(new PointF(1.0f, 1.0f));
                fPixel = pf1.X * ItiApp.MainFrame.Document.m_fZoom;
            }

            float fDpi = e.Graphics.DpiY;
            float fCrtMeasureStep = fDpi / 2.54f;
            float fSmallStep = fCrtMeasureStep / 5.0f;
            float fMeasureGap = fPixel;
            float fMeasureHalfGap = 0.0f;
            //パーセント
            float rate = 1;
            Size szClient = ((Control)sender).ClientSize;
            PointF ptStart = new PointF(3 * szClient.Width / 4, 0);
            PointF ptEnd = new PointF(szClient.Width, 0);
            string strNum = null;

            if (fPixel < fCrtMeasureStep)
            {
                rate = fCrtMeasureStep / fPixel;
                int nRate = 1;
                int nMult = 1;

                int[] mult = { 1, 2, 5 };
                int nPrev = 1;
                bool bMatched = false;
                while (!bMatched)
                {
                    foreach (int i in mult)
                    {
                        nRate = i * nMult;
                        if (nRate >= rate)
                        {
                            if (Math.Abs(rate - nRate) > Math.Abs(rate - nPrev)) rate = nPrev;
                            else rate = nRate;
                            bMatched = true;
                            break;
                        }
                        nPrev = nRate;
                    }
                    if (!bMatched) nMult *= 10;
                }
            }
            fMeasureGap = fPixel * rate;

            if (fMeasureGap / 10.0f < fSmallStep)
            {
                if (fMeasureGap / 5.0f < fSmallStep)
                {
                    if (fMeasureGap / 2.0f < fSmallStep) fMeasureHalfGap = 0;
                    else fMeasureHalfGap = fMeasureGap / 2.0f;
                }
                else
                {
                    fMeasureHalfGap = fMeasureGap / 5.0f;
                }
            }
            else
                fMeasureHalfGap = fMeasureGap / 10.0f;

            int i2;
            SizeF szNum = new SizeF();
            Size szMaxNum = new Size(0x7fff, 0x7fff);
            PointF ptDrawPos = new PointF();

            // Same tick layout as the horizontal ruler, using fY and the client height.
            for (i2 = -2; Convert.ToInt32((i2 - 1) * fMeasureGap) < szClient.Height; i2++)
            {
                ptStart.X = 0;
                ptStart.Y = fMeasureGap - fY % fMeasureGap + i2 * fMeasureGap + 1;
                ptEnd.Y = ptStart.Y;
                strNum = string.Format("{0}", Convert.ToInt16((i2 + 1 + (int)(fY / fMeasureGap)) * rate));
                // szMaxNum only bounds the measurement; it is large enough that a number never
                // wraps.
                szNum = e.Graphics.MeasureString(strNum, DefaultFont, szMaxNum);
                // After the -90 degree rotation the text runs upward from its origin. Moving the
                // origin down by the text width makes the number end at the tick.
                ptDrawPos = new PointF(ptStart.X, ptStart.Y + szNum.Width);
                // The container limits the rotate and translate to the label, so the tick lines
                // after EndContainer are drawn unrotated.
                GraphicsContainer graphicsContainer = e.Graphics.BeginContainer();
                e.Graphics.RotateTransform(-90, MatrixOrder.Append);
                e.Graphics.TranslateTransform(ptDrawPos.X, ptDrawPos.Y, MatrixOrder.Append);
                e.Graphics.DrawString(strNum, DefaultFont, Brushes.Black, new PointF());
                e.Graphics.EndContainer(graphicsContainer);
                e.Graphics.DrawLine(Pens.Black, ptStart, ptEnd);
                if (fMeasureHalfGap != 0)
                {
                    for (int i = 1; !(i > Convert.ToInt32(fMeasureGap / fMeasureHalfGap)); i++)
                    {
                        ptStart.X = 3 * szClient.Width / 4;
                        ptStart.Y = fMeasureGap - fY % fMeasureGap + i2 * fMeasureGap + i * fMeasureHalfGap + 1;
                        ptEnd.Y = ptStart.Y;
                        e.Graphics.DrawLine(Pens.Black, ptStart, ptEnd);
                    }
                }
            }
            m_nVerLength = i2 - 1;
            e.Graphics.DrawLine(Pens.Black, VerticalRuler.Width - 1, 0, VerticalRuler.Width - 1, VerticalRuler.Height);
            e.Graphics.DrawLine(Pens.Red
                , VerticalRuler.Width / 5, s_ptLastRulerCaret.Y, VerticalRuler.Width * 4 / 5, s_ptLastRulerCaret.Y);

        }
        #endregion

        private void tableLayoutPane_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (Workspace == null) return;
            // Update makes each pane process its pending repaints at once while the workspace
            // lacks focus.
            if (!Workspace.Focused)
            {
                ContainerAll.Panel2.Update();
                toolStripContainer.TopToolStripPanel.Update();
                ToolBackground.Update();
                Splitter.Update();
                OriginRuler.Update();
                VerticalRuler.Update();
                HorizontalRuler.Update();
                VScrollObject.Update();
                HScrollObject.Update();
                itiStatusBar.Update();
            }
        }

        private void splitContainerView_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) return;
            if (!Workspace.Focused)
            {
                ContainerAll.Panel2.Update();
                toolStripContainer.TopToolStripPanel.Update();
                ToolBackground.Update();
                Splitter.Update();
                OriginRuler.Update();
                VerticalRuler.Update();
                HorizontalRuler.Update();
                VScrollObject.Update();
                HScrollObject.Update();
                itiStatusBar.Update();
            }
            // Invalidate only queues the workspace repaint; it does not paint immediately.
            Workspace.Invalidate();
        }

        #region ToolTips
        private void ShowTooltipsNormal(object sender, EventArgs e)
        {
            statusHelp.Text = Properties.Resources.StatusNormalSTR;
        }

        #endregion

        #region View

        private void menuViewStatusBar_Click(object sender, EventArgs e)
        {
            // The registry setting follows the menu's checked state.
            ItiRegistry.AutoValue.IsStatusBar = menuViewStatusBar.Checked;
            itiStatusBar.Visible = ItiRegistry.AutoValue.IsStatusBar;
        }

        private void menuViewResetToolbar_Click(object sender, EventArgs e)
        {
            // A floating table frame is closed before the panels are re-laid out.
            if (ContainerTable.Parent is ItiTblDlgFrame) ((Form)ContainerTable.Parent).Close();
            ToolBarReset();
            menuViewStatusBar.Checked = true;
            itiStatusBar.Visible = true;
            ItiRegistry.AutoValue.IsStatusBar = true;
            splitContainerView.Panel1Collapsed = false;
            ContainerAll.Panel2Collapsed = true;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            if (form_property.Visible)
            {
                // Each Showed flag is cleared just before its matching Show call.
                ItiRegistry.AutoValue.PropertyDialogShowed = 0;
                ShowPropertyWnd();
            }
            if (Document != null && Document.BackgroundImage != null)
            {
                ItiRegistry.AutoValue.ObjectListDialogShowed = 0;
                ShowObjectListDialog();
                ItiRegistry.AutoValue.FixSubDialogShowed = 0;
                ShowFixSubDialog();
            }
            UpdateToolStrip();
            ResizeBackScreen(sender, e);
        }

        private void menuViewObjectProperty_Click(object sender, EventArgs e)
        {
            splitContainerView.Panel1Collapsed = !splitContainerView.Panel1Collapsed;

            if (splitContainerView.Panel1Collapsed == false && m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
            {
                if (form_view_objects != null) form_view_objects.RefreshGhostVScrollBar();
            }
            UpdateToolStrip();
        }

        private void menuViewContinuousPageMode_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                if (!Document.m_bIsContinueModeOn)
                {
                    // Continuous mode cannot be switched on while any label table or table link
                    // object exists. Switching it off is always allowed.
                    foreach (ItiDrawObject objTemp in ItiApp.MainFrame.Document.m_listObjects)
                    {
                        if (objTemp is ItiLabelTable || objTemp is ItiTableLink)
                        {
                            MessageBox.Show("表オブジェクト、またはラベルオブジェクトが配置されているため \n連続帳票モードへの変更を中止しました。");
                            return;
                        }
                    }
                }
                Document.m_bIsContinueModeOn = !Document.m_bIsContinueModeOn;
                menuViewContinuousPageMode.Checked = Document.m_bIsContinueModeOn;

                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;

                // The selection handler is called with null arguments, so it must not read them.
                if (Document.m_bIsContinueModeOn) fpSpread_SelectionChanged(this, null);

                UpdateToolStrip();
                ResizeBackScreen(sender, e);
                Workspace.Invalidate();
            }
        }

        private void menuViewRuler_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                Document.m_bIsRulerOn = !Document.m_bIsRulerOn;
                ShowRuler(Document.m_bIsRulerOn);
                ResizeBackScreen(sender, e);
            }
            ToolViewRuler.RedrawCheckedState();
        }

        private void menuViewLockGuide_Click(object sender, EventArgs e)
        {
            Document.m_bLockGuid = !Document.m_bLockGuid;
            menuViewLockGuide.Checked = Document.m_bLockGuid;
            // Guide selections are cleared on every lock toggle, so no guide stays selected while
            // locked.
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedVGuide.Clear();
            Workspace.Invalidate();
        }

        private void menuViewGuide_Click(object sender, EventArgs e)
        {
            Document.m_bIsGuideOn = menuViewGuide.Checked;
            Workspace.Invalidate();
            UpdateToolStrip();
        }

        private void menuViewNewGuide_Click(object sender, EventArgs e)
        {
            CreateGuide dlg = new CreateGuide();
            try
            {
                dlg.UNIT = (int)ItiApp.MainFrame._iti6document.m_enumUnit;
                dlg.BackGroundSize = Document.BackgroundImage.Size;
                dlg.BackgroundResolution = new PointF(Document.BackgroundImage.HorizontalResolution,
                                                      Document.BackgroundImage.VerticalResolution);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    float fLoc = dlg.GetPointValue();
                    bool vEnable = dlg.radioButtonVertical.Checked;
                    // Both components hold the same value, so only after unit conversion does it
                    // matter whether X or Y is taken. In unit mode the value is rounded to whole
                    // numbers before conversion.
                    PointF pfLoc = new PointF(fLoc, fLoc);
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        pfLoc = ItiObjectView.ConvertToUnitPoint(
                            new Point(Convert.ToInt32(pfLoc.X), Convert.ToInt32(pfLoc.Y)));
                    else
                        pfLoc = new PointF(pfLoc.X, pfLoc.Y);
                    if (vEnable) Document.m_listVGuide.Add(pfLoc.Y); else Document.m_listHGuide.Add(pfLoc.X);
                    Document.m_bIsGuideOn = true;
                    UpdateToolStrip();
                    Workspace.Invalidate();
                }
            }
            catch (Exception ex)
            {
                // Failures, including a missing background image, are only logged.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }
        private void menuViewDeleteAllGuide_Click(object sender, EventArgs e)
        {
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedVGuide.Clear();

            Document.m_listVGuide.Clear();
            Document.m_listHGuide.Clear();

            // With no guides left, snapping to guides is turned off as well.
            Document.m_bIsSnapeToGuide = false;
            UpdateToolStrip();
            Workspace.Invalidate();
        }

        private void menuViewGuideSnap_Click(object sender, EventArgs e)
        {
            Document.m_bIsSnapeToGuide = menuViewGuideSnap.Checked;
            UpdateToolStrip();
        }

        private void menuViewGrideSnap_Click(object sender, EventArgs e)
        {
            Document.m_bIsSnapeToGrid = menuViewGrideSnap.Checked;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionLeftTop_Click(object sender, EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionRightTop_Click(object sender, EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightTop;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionLeftBottom_Click(object sender, EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftBottom;
            UpdateToolStrip();
        }

        private void menuViewGrideSnapDirectionRightBottom_Click(object sender, EventArgs e)
        {
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightBottom;
            UpdateToolStrip();
        }

        private void menuViewGrid_Click(object sender, EventArgs e)
        {
            Document.m_bIsGridOn = !Document.m_bIsGridOn;
            Workspace.Invalidate();
            UpdateToolStrip();
            ToolViewGrid.RedrawCheckedState();
        }

        private void ToolBarReset()
        {
            // Layout is suspended so the panels are cleared and resized in one pass.
            toolStripContainer.SuspendLayout();
            //コンテナから再度ツールストリップを設定
            toolStripContainer.TopToolStripPanel.Controls.Clear();
            toolStripContainer.LeftToolStripPanel.Controls.Clear();
            toolStripContainer.BottomToolStripPanel.Controls.Clear();
            toolStripContainer.RightToolStripPanel.Controls.Clear();
            panel100.Visible = true;
            panel100.Size = new Size(1276, 24);
            toolStripContainer.ResumeLayout();
        }

        private void SwitchToolBarIcon(bool bIsStatus)
        {
            // The new icon size is written before the toolbar positions are stored and reloaded.
            ItiRegistry.AutoValue.IsToolbarBig = bIsStatus;
            //ツールバーのアイテムを記憶しておく
            StringCollection sctToolLocation = ItiRegistry.AutoValue.ToolBarLocation;

            toolStripContainer.SuspendLayout();
            toolStripContainer.TopToolStripPanel.Controls.Clear();
            toolStripContainer.ResumeLayout();
            StoreToolbarLocation();
            LoadToolbarLocation();
        }

        #endregion

        #region Window
        private void menuWindowObjectView_Click(object sender, EventArgs e)
        {
            if (!ItiApp.g_bLoadedTabObjects) LoadTabObjects();
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            ContainerAll.Panel2Collapsed = true;
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }

        private void menuWindowTable_Click(object sender, EventArgs e)
        {
            if (!ItiApp.g_bLoadedTabObjects) LoadTabObjects();
            // A table whose parent is not a splitter panel is floating, so its frame is closed
            // first.
            if (!(SpreadMain.Parent is SplitterPanel)) ((Form)SpreadMain.Parent).Close();
            // The minimum panel 1 size gives the table the most room.
            ContainerAll.SplitterDistance = ContainerAll.Panel1MinSize;
            ContainerAll.Panel2Collapsed = false;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }

        private void menuWindowShowStartUpDialog_Click(object sender, EventArgs e)
        {
            if (startupdlg != null && startupdlg.Visible) { ShowStartUpDlg(false); }
            else
            {
                // Set before the call so a start-up dialog disabled in the registry still opens on
                // this explicit request.
                m_bIsShowStartDialog = true;
                ShowStartUpDlg(true);
            }
            UpdateToolStrip();
        }
        public void showStartUpDialogForOcrTemplateData()
        {
            // This relies on ShowStartUpDlg leaving startupdlg assigned.
            ShowStartUpDlg(true);
            startupdlg.showTemplateDataTab();
            startupdlg.BringToFront();
        }
        public void menuWindowBoth_Click(object sender, EventArgs e)
        {
            if (!ItiApp.g_bLoadedTabObjects) LoadTabObjects();
            if (!(SpreadMain.Parent is SplitterPanel)) ((Form)SpreadMain.Parent).Close();
            // Both splitter positions are restored from the registry.
            ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;
            ContainerAll.Panel2Collapsed = false;
            ContainerTable.SplitterDistance = ItiRegistry.AutoValue.SplitterTableDistance;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            m_bIsTablePanelDocked = false;
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }

        public void menuWindowAtTop_Click(object sender, EventArgs e)
        {
            ItiRegistry.AutoValue.ShowAtTop = !ItiRegistry.AutoValue.ShowAtTop;
            // The registry value is the source of truth; TopMost just mirrors it.
            TopMost = ItiRegistry.AutoValue.ShowAtTop;
            UpdateToolStrip();
        }

        public void ShowTablePane()
        {
            // The both-panes layout is opened only when the table pane is collapsed and not docked
            // elsewhere.
            if (ContainerAll.Panel2Collapsed == true && m_bIsTablePanelDocked == false)
                ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
        }

        /// <summary>
        /// リボンツールストリップを復活可能にする。
        /// </summary>
        public void RestoreToolStrip()
        {
            ribbonTableWindow.Visible = true;
            restoreToolStripTooltip();
            ContainerAll.Panel2Collapsed = false;
        }

        /// <summary>
        /// スタートアップダイアログ要求処理
        /// </summary>
        /// <param name="require"></param>
        /// <param name="filename"></param>
        /// <param name="bNotShowNext">次回から表示しない</param>
        public bool ProcessReqireOfStartUpDlg(ItiStartUpReqire require, string filename, bool bNotShowNext, bool bPdf = false, bool bObjectListShow = true)
        {
            bool retval = true;
            switch (require)
            {
                case ItiStartUpReqire.FileOpen:
                    // An empty file name means the user picks the file in the open dialog. The
                    // start-up dialog closes only if the opened file produced a background image.
                    if (filename == "")
                        menuFileOpen_Click(this, new EventArgs());
                    else
                    {
                        retval = OpenFile(filename, null, bObjectListShow);
                        if (Document.BackgroundImage != null) ShowStartUpDlg(false);
                    }
                    break;
                case ItiStartUpReqire.ImageFromFile:
                    retval = OpenBackgroundFromFile(this, new EventArgs());
                    break;
                case ItiStartUpReqire.OcrImgFromFile:
                    // Both OCR image requests return at once, so they skip the ruler refresh and
                    // the NewMode reset below.
                    return OpenOcrImgFromFile(this, new EventArgs());
                case ItiStartUpReqire.ImageFromScanner:
                    retval = OpenBackgroundFromScanner();
                    break;
                case ItiStartUpReqire.ClosedByUser:
                    UpdateToolStrip();
                    // A close by the user reports false to the caller.
                    retval = false;
                    break;
                case ItiStartUpReqire.OcrTemplateData:
                    UpdateToolStrip();
                    break;
                case ItiStartUpReqire.OcrBackImgFromFile://ocr専用背景開く
                    retval = OpenBackgroundFromFileName(this, new EventArgs(), filename, bPdf);
                    return retval;
            }

            // In OCR template mode the ruler and toolbar are not refreshed, but NewMode is still
            // reset.
            if (ItiApp.OcrTemplateDataShow)
            {
                NewMode = 0;
                return retval;
            }
            if (Document != null && Document.BackgroundImage != null)
            {
                ShowRuler(Document.m_bIsRulerOn);
                UpdateToolStrip();
            }
            NewMode = 0;
            return retval;
        }

        private void ShowStartUpDlg(bool bShow, bool bOcrTemplateData = false)
        {
            if (bShow)
            {
                // Outside start-up loading, or while processing the command line, an open
                // background or any sheet means there is nothing to start. In that case the dialog
                // is closed instead of shown.
                if (!ItiApp.g_bAppLoading || ItiApp.IsProcessCommandLine)
                {
                    if ((Document != null && Document.BackgroundImage != null) || SpreadMain.Sheets.Count > 0)
                    {
                        ShowStartUpDlg(false);
                        return;
                    }
                }
                // With the start-up dialog disabled in the registry, it is still shown for an OCR
                // template request or when the menu explicitly set m_bIsShowStartDialog.
                if (!ItiRegistry.AutoValue.ShowStartUpDialog && !bOcrTemplateData)
                {
                    NewMode = 0;//開く以外
                    if (!m_bIsShowStartDialog) return;
                }
                // A closed dialog is no longer Created, so it is rebuilt. The mode is applied only
                // when a new instance is made; mode 3 opens the OCR template tab.
                if (startupdlg == null || !startupdlg.Created)
                {
                    startupdlg = new StartUpDialog();

                    if (!bOcrTemplateData)
                        startupdlg.UpdateMode(NewMode);
                    else
                        startupdlg.UpdateMode(3);//OCR用帳票テープルタブに移行
                }
                if (!startupdlg.Visible)
                {
                    // While a notice dialog is up, showing is deferred through
                    // bMustStartupDlgShow.
                    if (!ItiApp.bNoticeDialogShowState) startupdlg.Show(this);
                    else ItiApp.bMustStartupDlgShow = true;
                    // Mode 0 hides the side windows so they do not sit over the start-up dialog.
                    if (NewMode == 0)
                    {
                        if (form_property != null) form_property.Hide();
                        if (form_view_fixsub != null) form_view_fixsub.Hide();
                        if (form_view_objects != null) form_view_objects.Hide();
                    }
                }
            }
            else
            {
                // Closing drops the reference so the next show builds a new dialog. With no dialog
                // present, only NewMode is reset.
                if (startupdlg != null) { startupdlg.Close(); startupdlg = null; }
                else
                {
                    NewMode = 0;
                    return;
                }
                m_bIsShowStartDialog = false;
            }
        }

        #endregion
    }
}
