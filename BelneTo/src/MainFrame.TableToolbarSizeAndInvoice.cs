/*
 * Adapts the table toolbar to its current width and inserts invoice fields into the drawing. As
 * the toolbar narrows past fixed pixel thresholds, buttons are pulled out of their group panels
 * into an overflow panel laid out in rows. As it widens back past the same thresholds, they return
 * to the positions stored in dic4toolbarposition, so that dictionary must be filled before
 * resizing has any effect. The invoice menu handlers each pass a fixed index to one shared
 * routine, which takes text from registry settings or today's date and either hands it to the view
 * or writes it into the selected rectangles; the handler then records an operation log.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Itipro.@extension;
using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using NTwain;
using NTwain.Data;
using RibbonStyle;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// Summary description for MainFrame.
    /// </summary>
    partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Works in two passes on every resize. The hide pass removes each button whose threshold
        /// is above the current width. The restore pass re-adds each button that sits in the
        /// overflow panel and whose threshold the width now meets. Thresholds run from wide to
        /// narrow: 575/565, 545/530, 505, 450/447, 370, 305, 210, 160, 120 and 80. Where two values
        /// are given, the smaller one applies when m_bIsTablePanelDocked is set. Example at width
        /// 300: window, refresh, link, both zoom buttons and ToolTableZoom are hidden, the trackbar
        /// is hidden, and the size and file buttons stay.
        /// </summary>
        private void ToolTable_SizeChanged(object sender, EventArgs e)
        {
            // Nothing happens while loading, or before any original positions are recorded,
            // because the restore pass reads dic4toolbarposition by control.
            if (IsLoading) return;
            if (dic4toolbarposition.Count == 0) return;

            List<Control> hideControls = new List<Control>();

            // The checks are independent rather than else-if, so a narrow width trips every wider
            // threshold as well, and all of those buttons are collected in one call.
            if (ToolTable.Width < (m_bIsTablePanelDocked ? 565 : 575))
            {
                ribbonPanelTableDock.Controls.Remove(ribbonTableWindow);
                ribbonPanelTableDock.Visible = false;
                hideControls.Add(ribbonTableWindow);
            }

            if (ToolTable.Width < (m_bIsTablePanelDocked ? 530 : 545))
            {
                // The group label's width is set to the right edge of the last button still in the
                // group. The label text is cleared here and put back only at the widest tier,
                // further down.
                label10.Width = ribbonTableLink.Right;
                label10.Text = "";
                ribbonPanelTableEtc.Controls.Remove(ribbonTableRefresh);
                ribbonPanelTableEtc.Width = 1;
                hideControls.Add(ribbonTableRefresh);


            }

            if (ToolTable.Width < 505)
            {
                label10.Visible = false;
                ribbonPanelTableEtc.Width = 1;
                ribbonPanelTableEtc.Visible = false;
                ribbonPanelTableEtc.Controls.Remove(ribbonTableLink);

                hideControls.Add(ribbonTableLink);
            }

            // The trackbar is only hidden, never moved to the overflow panel. Zoom-in is shifted
            // to sit 10 px right of zoom-out, closing the gap the trackbar leaves.
            if (ToolTable.Width < (m_bIsTablePanelDocked ? 447 : 450))
            {
                trackTableZoom.Visible = false;
                ribbonTableZoomIn.Left = ribbonTableZoomOut.Right + 10;
                label9.Width = ribbonTableZoomIn.Right;
                ribbonPanelTableZoom.Width = 1;
            }

            // Below 370 both zoom buttons go to overflow. The zoom label then spans only
            // ToolTableZoom.
            if (ToolTable.Width < 370)
            {
                label9.Width = ToolTableZoom.Right;
                ribbonPanelTableZoom.Controls.Remove(ribbonTableZoomIn);
                ribbonPanelTableZoom.Controls.Remove(ribbonTableZoomOut);
                ribbonPanelTableZoom.Width = 1;

                hideControls.Add(ribbonTableZoomIn);
                hideControls.Add(ribbonTableZoomOut);
            }

            if (ToolTable.Width < 305)
            {
                label9.Visible = false;
                ribbonPanelTableZoom.Visible = false;
                ribbonPanelTableZoom.Controls.Remove(ToolTableZoom);
                ribbonPanelTableZoom.Width = 1;

                hideControls.Add(ToolTableZoom);
            }

            if (ToolTable.Width < 210)
            {
                label8.Visible = false;
                ribbonPanelTableSize.Visible = false;
                ribbonPanelTableSize.Controls.Remove(ribbonTableSize);
                ribbonPanelTableSize.Width = 1;

                hideControls.Add(ribbonTableSize);
            }

            if (ToolTable.Width < 160)
            {
                label7.Width = ribbonTableSave.Right;
                ribbonPanelTableFile.Controls.Remove(ribbonTableOpen);
                ribbonPanelTableFile.Width = 1;

                hideControls.Add(ribbonTableOpen);
            }

            if (ToolTable.Width < 120)
            {
                label7.Visible = false;
                ribbonPanelTableFile.Controls.Remove(ribbonTableSave);
                ribbonPanelTableFile.Width = 1;

                hideControls.Add(ribbonTableSave);
            }

            if (ToolTable.Width < 80)
            {
                ribbonPanelTableFile.Visible = false;
                ribbonPanelTableFile.Controls.Remove(ribbonTableNew);
                ribbonPanelTableFile.Width = 1;

                hideControls.Add(ribbonTableNew);
            }

            // Lays out the overflow panel with pp as the horizontal cursor and poTop as the row
            // top. The file buttons only get Left, 45 px apart. From the size button on, Top is
            // also set, and the cursor wraps to a row 40 px lower once pp exceeds 200. With
            // everything hidden: new 10, save 55, open 100, size 145. ToolTableZoom goes at 190
            // and pushes pp to 290, so the row wraps (poTop 50, pp 10). Then zoom-out 10, zoom-in
            // 55, link 100, refresh 145, and window 190 on that second row.
            if (hideControls.Count > 0)
            {
                int pp = 10;
                int poTop = 10;
                if (hideControls.Count > 0) ribbonPanelTableHidden.Visible = true;

                if (hideControls.IndexOf(ribbonTableNew) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableNew);
                    ribbonTableNew.Left = pp;
                    pp += 45;
                }
                if (hideControls.IndexOf(ribbonTableSave) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableSave);
                    ribbonTableSave.Left = pp;
                    pp += 45;
                }
                if (hideControls.IndexOf(ribbonTableOpen) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableOpen);
                    ribbonTableOpen.Left = pp;
                    pp += 45;
                }
                if (hideControls.IndexOf(ribbonTableSize) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableSize);
                    ribbonTableSize.Left = pp;
                    ribbonTableSize.Top = poTop;
                    pp += 45;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }
                }
                // ToolTableZoom advances the cursor by 100 rather than 45, so it occupies about
                // two button slots.
                if (hideControls.IndexOf(ToolTableZoom) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ToolTableZoom);
                    ToolTableZoom.Left = pp;
                    ToolTableZoom.Top = poTop;
                    pp += 100;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }


                }
                if (hideControls.IndexOf(ribbonTableZoomOut) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableZoomOut);
                    ribbonTableZoomOut.Left = pp;
                    ribbonTableZoomOut.Top = poTop;
                    pp += 45;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }
                }
                if (hideControls.IndexOf(ribbonTableZoomIn) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableZoomIn);
                    ribbonTableZoomIn.Left = pp;
                    ribbonTableZoomIn.Top = poTop;
                    pp += 45;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }
                }
                if (hideControls.IndexOf(ribbonTableLink) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableLink);
                    ribbonTableLink.Left = pp;
                    ribbonTableLink.Top = poTop;
                    pp += 45;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }
                }
                if (hideControls.IndexOf(ribbonTableRefresh) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableRefresh);
                    ribbonTableRefresh.Left = pp;
                    ribbonTableRefresh.Top = poTop;
                    pp += 45;
                    if (pp > 200)
                    {
                        poTop += 40;
                        pp = 10;
                    }

                }
                // Window is placed last, so the cursor is not advanced after it.
                if (hideControls.IndexOf(ribbonTableWindow) >= 0)
                {
                    ribbonPanelTableHidden.Controls.Add(ribbonTableWindow);
                    ribbonTableWindow.Left = pp;
                    ribbonTableWindow.Top = poTop;

                }
                ribbonPanelTableHidden.Width = 1;
                ribbonPanelTableHidden.Height = 1;
            }

            // Restore pass. A button is re-added only if it is currently in the overflow panel, so
            // buttons that were never moved keep their place. Each one gets its stored location
            // back. lastRight tracks the right edge of the rightmost visible button in the group,
            // and the group label is sized from it with a 5 px margin.
            int lastRight = 0;
            if (ToolTable.Width >= 80)
            {
                ribbonPanelTableFile.Visible = true;
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableNew) >= 0)
                {
                    ribbonPanelTableFile.Controls.Add(ribbonTableNew);
                    // Indexing the dictionary assumes every toolbar control was recorded. A
                    // missing key would throw here.
                    ribbonTableNew.Location = dic4toolbarposition[ribbonTableNew];
                }
            }
            if (ToolTable.Width >= 120)
            {
                label7.Visible = true;
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableSave) >= 0)
                {
                    ribbonPanelTableFile.Controls.Add(ribbonTableSave);
                    ribbonTableSave.Location = dic4toolbarposition[ribbonTableSave];
                }
                lastRight = ribbonTableSave.Right;
            }
            if (ToolTable.Width >= 160)
            {
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableOpen) >= 0)
                {
                    ribbonPanelTableFile.Controls.Add(ribbonTableOpen);
                    ribbonTableOpen.Location = dic4toolbarposition[ribbonTableOpen];
                }
                lastRight = ribbonTableOpen.Right;
            }
            // lastRight stays 0 below 120 px, where label7 is hidden anyway, so its width is not
            // touched then.
            if (lastRight != 0)
            {
                label7.Width = lastRight + 5;
                ribbonPanelTableFile.Width = 1;
            }

            // lastRight is reset before each group so one group's edge never sizes another group's
            // label.
            lastRight = 0;
            if (ToolTable.Width >= 210)
            {
                label8.Visible = true;
                ribbonPanelTableSize.Visible = true;
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableSize) >= 0)
                {
                    ribbonPanelTableSize.Controls.Add(ribbonTableSize);
                    ribbonTableSize.Location = dic4toolbarposition[ribbonTableSize];
                }
            }

            lastRight = 0;
            if (ToolTable.Width >= 305)
            {
                label9.Visible = true;
                ribbonPanelTableZoom.Visible = true;
                if (ribbonPanelTableHidden.Controls.IndexOf(ToolTableZoom) >= 0)
                {
                    ribbonPanelTableZoom.Controls.Add(ToolTableZoom);
                    ToolTableZoom.Location = dic4toolbarposition[ToolTableZoom];
                }
                lastRight = ToolTableZoom.Right;
            }
            // Between 370 and the trackbar threshold, zoom-in is placed 10 px right of zoom-out
            // because the trackbar between them stays hidden.
            if (ToolTable.Width >= 370)
            {
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableZoomOut) >= 0)
                {
                    ribbonPanelTableZoom.Controls.Add(ribbonTableZoomOut);
                    ribbonTableZoomOut.Location = dic4toolbarposition[ribbonTableZoomOut];
                }
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableZoomIn) >= 0)
                {
                    ribbonPanelTableZoom.Controls.Add(ribbonTableZoomIn);
                    ribbonTableZoomIn.Location = dic4toolbarposition[ribbonTableZoomIn];
                }
                ribbonTableZoomIn.Left = ribbonTableZoomOut.Right + 10;
                lastRight = ribbonTableZoomIn.Right;
            }
            // At full zoom width the trackbar reappears. Zoom-in's stored location is restored,
            // undoing the shift made just above.
            if (ToolTable.Width >= (m_bIsTablePanelDocked ? 447 : 450))
            {
                trackTableZoom.Visible = true;
                ribbonTableZoomIn.Location = dic4toolbarposition[ribbonTableZoomIn];
                lastRight = ribbonTableZoomIn.Right;


            }
            // The zoom label follows whichever zoom control ended furthest right: ToolTableZoom,
            // zoom-in after the shift, or zoom-in at its stored place.
            if (lastRight != 0)
            {
                label9.Width = lastRight + 5;
                ribbonPanelTableZoom.Width = 1;
            }

            // リンク等
            lastRight = 0;
            // At 505 and above the link group is shown again, but its caption stays empty until
            // there is room for the refresh button as well.
            if (ToolTable.Width >= 505)
            {
                label10.Visible = true;
                ribbonPanelTableEtc.Visible = true;
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableLink) >= 0)
                {
                    ribbonPanelTableEtc.Controls.Add(ribbonTableLink);
                    ribbonTableLink.Location = dic4toolbarposition[ribbonTableLink];
                }
                label10.Text = "";

                label10.Width = ribbonTableLink.Right + 5;
                ribbonPanelTableEtc.Width = 1;

            }
            // Only at this width is the caption text set, and the label is widened to the refresh
            // button's edge.
            if (ToolTable.Width >= (m_bIsTablePanelDocked ? 530 : 545))
            {
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableRefresh) >= 0)
                {
                    ribbonPanelTableEtc.Controls.Add(ribbonTableRefresh);
                    ribbonTableRefresh.Location = dic4toolbarposition[ribbonTableRefresh];
                }
                label10.Text = "外部リンク";
                label10.Width = ribbonTableRefresh.Right + 5;
                ribbonPanelTableEtc.Width = 1;
            }
            // 新規ウィンドウ
            if (ToolTable.Width >= (m_bIsTablePanelDocked ? 565 : 575))
            {
                // The window button lives in its own dock panel rather than in the link group.
                if (ribbonPanelTableHidden.Controls.IndexOf(ribbonTableWindow) >= 0)
                {
                    ribbonPanelTableDock.Controls.Add(ribbonTableWindow);
                    ribbonTableWindow.Location = dic4toolbarposition[ribbonTableWindow];
                }
                ribbonPanelTableDock.Visible = true;
            }

            // Forces the toolbar to lay out its panels again after all the visibility, width and
            // parent changes above.
            ToolTable.PerformLayout();
        }


        /// <summary>
        /// Counts the selected objects that are ItiRect with NoLinkData false. Returns true only
        /// when exactly one such object is selected; zero, or two or more, return false. That
        /// result chooses processInvoiceObject's branch.
        /// </summary>
        private bool isSelectedItiRectObj()
        {
            int i = 0;

            foreach (ItiDrawObject gdo in View.SelctedObjectAll)
            {
                if (gdo is ItiRect && !(gdo as ItiRect).NoLinkData)
                {
                    i++;
                }
            }
            if (i == 1) return true;
            else return false;
        }

        /// <summary>
        /// The index picks the text. 1, 2 and 7–9 read registry strings. 3 looks up a date format
        /// pattern in InvoiceDateList by the registry's InvoiceDateFormat key. 4–6 format the
        /// current year, month and day with the Japanese date format, month and day as two digits
        /// with a leading zero. Any other index returns with no effect.
        /// </summary>
        private void processInvoiceObject(object sender, EventArgs e, int index)
        {
            string strText = "";
            DateTime aDate = DateTime.Now;
            DateTimeFormatInfo dateInfo = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;
            switch (index)
            {
                case 1:
                    strText = ItiRegistry.Default.InvoiceName;
                    break;
                case 2:
                    strText = ItiRegistry.Default.InvoiceNumber;
                    break;
                case 3:

                    // If the date format list is not loaded, the call ends silently without
                    // touching the view.
                    if (ItiApp.InvoiceDateList == null) return;
                    strText = ItiApp.InvoiceDateList[ItiRegistry.Default.InvoiceDateFormat];

                    break;
                case 4:
                    strText = aDate.ToString("yyyy", dateInfo);
                    break;
                case 5:
                    strText = aDate.ToString("MM", dateInfo);
                    break;
                case 6:
                    strText = aDate.ToString("dd", dateInfo);
                    break;
                case 7:
                    strText = ItiRegistry.Default.InvoiceOther1;
                    break;
                case 8:
                    strText = ItiRegistry.Default.InvoiceOther2;
                    break;
                case 9:
                    strText = ItiRegistry.Default.InvoiceOther3;
                    break;
                default:
                    return;

            }



            // Unless exactly one linked rectangle is selected, the text and index go to
            // View.SetInvoiceData. text1ClickSelected is then called with the sender.
            if (!isSelectedItiRectObj())
            {
                View.SetInvoiceData(strText, index);

                text1ClickSelected(sender, true);
            }
            else
            {
                // Editing is refused with a message while ItiPrpRect.m_bInputSettle is false.
                if (!ItiPrpRect.m_bInputSettle)
                {
                    MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                    return;
                }

                if (View.IsSelectedObject)
                {
                    // A selected rectangle set is handed to its own dialog function, and nothing
                    // is edited here.
                    if (View.SelctedObject is ItiRectSet)
                    {
                        ItiRectSet ars = (ItiRectSet)View.SelctedObject;
                        View.RectSetDlgFunction(sender, ars);
                        return;
                    }
                }


                // An undo step is recorded for the document before any rectangle is modified.
                ItiUndoRedoAction.Add(Document, 0, Int32.MaxValue);

                ItiRect theObj;
                bool isRedraw = false;
                Region Rgn = new Region();
                foreach (ItiDrawObject gdo in View.SelctedObjectAll)
                {

                    if (gdo is ItiRect)
                    {

                        theObj = gdo as ItiRect;
                        // Rectangles bound to a table field while the table data is linked are
                        // skipped. So are rectangles that hold a formula. Only the rest receive
                        // the new text.
                        if (theObj.TableFieldIndex > -1 && Document.m_itiTable.m_bTableDataLinked)
                        {
                            continue;
                        }
                        if (theObj.Formula != "") continue;

                        isRedraw = true;
                        // For the date index the text is a format pattern, applied through
                        // SetDateFormatString. The other indexes replace TextFormat directly.
                        if (index == 3)
                        {
                            theObj.SetDateFormatString(strText);
                        }
                        else
                            theObj.TextFormat = strText;

                        // Clip regions of the changed rectangles are collected so that only those
                        // areas are repainted afterwards.
                        Rgn.Union(theObj.ClipRegion());
                        // Copies the rectangle's resulting Text into the sheet cell at its row and
                        // field. Any exception from the sheet is caught, and the loop carries on
                        // with the next rectangle.
                        try
                        {
                            ItiApp.MainFrame.Document.m_itiTable.m_sheet.SetValue(theObj.TableRowIndex, theObj.TableFieldIndex, theObj.Text);
                        }
                        catch (Exception ef)
                        {
                            theObj.TableFieldIndex = theObj.TableFieldIndex;
                            string strTest = ef.Message;
                        }

                    }


                }
                // Formulas are recomputed only when at least one rectangle actually received text.
                if (isRedraw) ItiApp.MainFrame.FormulaRefresh();


                ItiApp.MainFrame.Workspace.Invalidate(Rgn);
                Rgn = null;

                // The document is marked modified whenever this branch completes.
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

        }




        /// <summary>
        /// Each invoice handler passes its own fixed index and then records the PM_invoice
        /// operation log. The log is written even when processInvoiceObject returned early.
        /// </summary>
        private void menuInvoiceName_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 1);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        private void menuInvoiceNumber_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 2);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        /// <summary>
        /// Index 3 takes the date-format path, which needs InvoiceDateList to be loaded.
        /// </summary>
        private void menuInvoiceDate_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 3);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        /// <summary>
        /// Indexes 4 to 6 insert parts of the current date rather than stored registry text.
        /// </summary>
        private void menuInvoiceYear_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 4);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        private void menuInvoiceMonth_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 5);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        private void menuInvoiceDay_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 6);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        /// <summary>
        /// Indexes 7 to 9 insert the three free-text invoice entries held in the registry.
        /// </summary>
        private void menuInvoiceOther1_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 7);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        private void menuInvoiceOther2_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 8);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }

        /// <summary>
        /// Last of the invoice handlers. Index 9 is the highest value processInvoiceObject accepts.
        /// </summary>
        private void menuInvoiceOther3_Click(object sender, EventArgs e)
        {
            processInvoiceObject(sender, e, 9);
            ItiApp.SetOpLogs(ItiEnumOpLog.PM_invoice);
        }





    }
}
