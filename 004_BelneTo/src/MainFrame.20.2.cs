using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;

using BelneTo.Com.MultDev;
using BelneTo.Objects;
using BelneTo.PropSheet.Background;
using BelneTo.Extension;
using BelneTo.MainClasses;

using Itipro.Extension;
using QRCoder;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region フォームイベント
        public void FormMouseUp(DockingForm frm, ToolStrip toolStrip)
        {
            Rectangle workRect = this.ClientRectangle;
            Rectangle topRect = toolStripContainer.TopToolStripPanel.ClientRectangle;
            Rectangle leftRect = toolStripContainer.LeftToolStripPanel.ClientRectangle;
            Rectangle rightRect = toolStripContainer.RightToolStripPanel.ClientRectangle;
            Rectangle bottomRect = toolStripContainer.BottomToolStripPanel.ClientRectangle;

            // Seperated
            if (frm.bSeperated)
            {
                // Seperated
                Point pt = frm.Location;
                Size sz = this.Size;
                if (frm.Visible == true)
                {
                    toolStrip.Visible = true;
                }
                else
                {
                    toolStrip.Visible = false;
                }
                // Docking is skipped while the frame is minimized, because the panel rectangles
                // are not meaningful then.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    // The floating form's top-left corner chooses the panel. The first panel whose
                    // client rectangle holds that point wins.
                    if (topRect.Contains(pt))
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if (leftRect.Contains(pt))
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.LeftToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if (rightRect.Contains(pt))
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.RightToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if (bottomRect.Contains(pt))
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.BottomToolStripPanel.Controls.Add(toolStrip);
                    }
                    // If no panel rectangle held the point, the point is tested against the frame
                    // edges. Within 100 px of the right or bottom edge, or at a negative X or Y,
                    // the strip docks to that side.
                    if (frm.Contains(toolStrip) == false)
                    {
                        frm.UnDock();
                        return;
                    }
                    else
                    {
                        if (pt.Y < 0)
                        {
                            toolStrip.Location = new Point(0, -1);
                            toolStrip.GripStyle = ToolStripGripStyle.Visible;
                            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
                        }
                        else if (pt.X < 0)
                        {
                            toolStrip.Location = new Point(-1, 0);
                            toolStrip.GripStyle = ToolStripGripStyle.Visible;
                            toolStripContainer.LeftToolStripPanel.Controls.Add(toolStrip);
                        }
                        else if (pt.X + 100 > sz.Width)
                        {
                            toolStrip.Location = new Point(-1, 0);
                            toolStrip.GripStyle = ToolStripGripStyle.Visible;
                            toolStripContainer.RightToolStripPanel.Controls.Add(toolStrip);
                        }
                        else if (pt.Y + 100 > sz.Height)
                        {
                            toolStrip.Location = new Point(-1, 0);
                            toolStrip.GripStyle = ToolStripGripStyle.Visible;
                            toolStripContainer.BottomToolStripPanel.Controls.Add(toolStrip);
                        }
                    }
                }
                // Once the strip has been moved into a panel, the floating form is released and
                // the toolbar layout is saved and reloaded.
                if (frm.Contains(toolStrip) == false)
                {
                    frm.UnDock();
                    StoreToolbarLocation();
                    LoadToolbarLocation();
                }

            }
        }
        #endregion

        /// <summary>
        /// 背景画像「ファイルから読込」イベント
        /// </summary>
        private void menuBackgroundFromFile_Click(object sender, EventArgs e)
        {
            string imp = "";//ファイル位置文字列

            try
            {//途中のファイルの存在チェックで、IOエラー起きそうなので・・・
                if (NewMode == 0)
                {
                    if ((Document != null) && (Document.BackgroundImage != null)
                        && (MessageBox.Show(Properties.Resources.ConfirmAction
                        , Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK))
                    {
                        return;
                    }
                }

                // The decoder filter is reshaped for the preview dialog: GIF and the all-files
                // entry are removed, TIF/TIFF and JPG/JPEG are each merged into one entry, and
                // half-width katakana is replaced.
                string sFilter = Extension.ImageCodec.DecodeFilterString;//OpenFileDialogのFilter属性
                sFilter = sFilter.Replace("*.gif;", "");
                sFilter = sFilter.Replace("GIF Files(*.gif)|*.gif|", "");
                sFilter = sFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                sFilter = sFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                sFilter = sFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                sFilter = sFilter.Replace("ﾌｧｲﾙ","ファイル");
                sFilter = sFilter.Replace("|すべてのファイル (*.*)|*.*", "");
                sFilter = sFilter + "||";
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";
                // The preview dialog is driven through two files in the work folder. output.XML
                // passes the filter, the last folder and the PDF dpi, and input.XML returns the
                // chosen path, the dpi, and one ImagePath per page.
                XmlWriter w = XmlWriter.Create(ItiApp.WorkPath + "output.XML", settings);
                w.WriteStartElement("SampleTest");
                w.WriteStartElement("Filter");
                w.WriteValue(sFilter);
                w.WriteEndElement();
                w.WriteStartElement("DefaultPath");
                w.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
                w.WriteEndElement();
                w.WriteStartElement("DPI");
                w.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                w.WriteEndElement();
                w.WriteEndElement();
                w.Close();

                ItiApp.MainFrame.bPopupOpen = true;
                // A return value of 0 means the dialog was cancelled. The popup flag must be
                // cleared on both paths.
                if (GetFileOpenNameWithPreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML") == 0)
                {
                    ItiApp.MainFrame.bPopupOpen = false;
                    return;
                }
                ItiApp.MainFrame.bPopupOpen = false;
                ShowStartUpDlg(false);// タブの切り替え対策で。

                if (Document != null && Document.BackgroundImage == null)
                {
                    DockPropertyAndObjList();
                }
                XmlReaderSettings settings2 = new XmlReaderSettings();
                settings2.IgnoreWhitespace = true;
                XmlReader r = XmlReader.Create(ItiApp.WorkPath + "input.XML", settings2);
                // The element order must match what the dialog writes: FilePath, Dpi, ImageCount,
                // then ImageCount ImagePath elements. imp1 is assumed to hold at least one path.
                r.ReadStartElement("SampleTest");
                r.ReadStartElement("FilePath");
                imp = r.ReadContentAsString();
                r.ReadEndElement();
                r.ReadStartElement("Dpi");
                ItiRegistry.AutoValue.PDFFileDPI = r.ReadContentAsInt();
                r.ReadEndElement();
                r.ReadStartElement("ImageCount");
                int imageCount = r.ReadContentAsInt();
                r.ReadEndElement();
                List<string> imp1 = new List<string>();
                for (int i = 0; i < imageCount; i++)
                {
                    r.ReadStartElement("ImagePath");
                    string imp2 = r.ReadContentAsString();
                    imp1.Add(imp2);
                    r.ReadEndElement();
                }
                r.ReadEndElement();
                r.Close();
                File.Delete(ItiApp.WorkPath + "input.XML");
                File.Delete(ItiApp.WorkPath + "output.XML");

                string tempStr;

                // When the path returned for the first image differs from the chosen file, that
                // image is a converted copy. It is moved to RandomBmp.bmp in its own folder, and
                // the converted file is deleted. Otherwise the chosen file itself is decoded.
                if (imp1[0] != imp)
                {
                    tempStr = imp1[0].Substring(0, imp1[0].LastIndexOf(@"\") + 1);
                    tempStr += "RandomBmp.bmp";
                    if (File.Exists(tempStr))
                    {
                        File.Delete(tempStr);
                    }
                    File.Copy(imp1[0], tempStr, true);
                    File.Delete(imp1[0]);
                    imp1.RemoveAt(0);
                }
                else
                {
                    tempStr = imp1[0];
                    imp1.RemoveAt(0);
                }
                // With no document open, or in new-tab mode, a tab is created first. A negative
                // result aborts the load, and NewMode is reset.
                if (Document == null || NewMode == 1)
                {
                    if (procNewTab(true, true, true) < 0)
                    {
                        NewMode = 0;
                        return;
                    }
                    DockPropertyAndObjList();
                }
                float preDPI = -1;
                if (Document.BackgroundImage != null)
                {
                    preDPI = Document.BackgroundImage.HorizontalResolution;
                    Document.BackgroundImage.Dispose();
                }
                Document.BackgroundImage = null;//GC.Collect()が1回では1.8MBしか開放しないので、メモリ不足になってしまう
                Document.BackgroundImage = BelneTo.Extension.ImageCodec.Decode(tempStr);

                // The document with the largest memory need is remembered, together with its
                // workspace, view and coordinates, so that this one is repainted after each load.
                if (Document.GetMemoryNeed() >= m_nMaxBitmapSize)

                {
                    m_bkMaxSize = Workspace;
                    m_nMaxBitmapSize = Document.GetMemoryNeed();
                    //座標保存
                    m_ptCDMaxSize = Document.m_ptCoordinate;
                    m_viewMaxSize = View;
                }
                //PDF用のDPIの修正(画像そのもに加工)

                if (imp.ToLower().EndsWith(".pdf"))
                {
                    float dpi = ItiRegistry.AutoValue.PDFFileDPI;
                    Bitmap orgin = Document.BackgroundImage;
                    Bitmap destin = new Bitmap(Convert.ToInt32(orgin.Width), Convert.ToInt32(orgin.Height));
                    destin.SetResolution(dpi, dpi);
                    Graphics g = Graphics.FromImage(destin);
                    g.DrawImage(orgin, new Rectangle(0, 0, destin.Width, destin.Height));
                    g.Dispose();
                    orgin.Dispose();
                    Document.BackgroundImage = destin;
                }
                ItiRegistry.AutoValue.PreviousImagePath = imp;

                View.bIsGot_print_area_info = false;
                ItiApp.MainFrame._iti6document.IsModified = true;
                Document.m_ptfOffset = Point.Empty;
                Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                Document.m_fAngle = 0;
                uint iFree = ItiDocument.GetAvailableMemory();
                // The load is rejected with an OutOfMemoryException unless free memory is at least
                // three times the largest background size. The catch handler then disposes the
                // image and reports the file name.
                if ((long)iFree < _iti6document.GetMaximumBackgroundSize() * 3)
                {
                    throw new System.OutOfMemoryException();
                }
                if (preDPI != -1)
                {
                    foreach (ItiDrawObject item in Document.m_listObjects)
                    {
                        // Object regions are in background pixels, so they are scaled by newDpi /
                        // oldDpi. For example, going from 200 to 300 dpi multiplies every
                        // coordinate and size by 1.5. Only horizontal resolutions are used for
                        // both axes. preDPI stays -1 when there was no earlier background, and
                        // then no scaling is done.
                        item.Region = new RectangleF(item.Region.X * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Y * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Width * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Height * (Document.BackgroundImage.HorizontalResolution / preDPI));
                    }
                }
                Document.m_bIsAllView = true;
                ResizeBackScreen(sender, e);

                if (m_bkMaxSize != null)
                {
                    Graphics paintWorkspace = m_bkMaxSize.CreateGraphics();
                    //座標保存
                    m_viewMaxSize.Paint(sender, paintWorkspace, false, false, new PointF(), m_ptCDMaxSize);
                }

                UpdateToolStrip();
                ShowRuler(Document.m_bIsRulerOn);

                //残りの画像は新しいタブで開く
                if (imp1.Count > 0)
                {
                    while (imp1.Count != 0)
                    {
                        tempStr = imp1[0].Substring(0, imp1[0].LastIndexOf(@"\") + 1);
                        tempStr += "RandomBmp.bmp";
                        if (File.Exists(tempStr))
                        {
                            File.Delete(tempStr);
                        }
                        File.Copy(imp1[0], tempStr, true);
                        File.Delete(imp1[0]);
                        imp1.RemoveAt(0);
                        // The new tab must be inserted after the tab that is currently selected at
                        // each step, so that pages keep their order.
                        InsertPos = tabControl.SelectedIndex + 1;
                        if (procNewTab(true, true, true) < 0)
                        {
                            NewMode = 0;
                            return;
                        }
                        Document.BackgroundImage = null;
                        Document.BackgroundImage = BelneTo.Extension.ImageCodec.Decode(tempStr);

                        if (Document.GetMemoryNeed() >= m_nMaxBitmapSize)
                        {
                            m_bkMaxSize = Workspace;
                            m_nMaxBitmapSize = Document.GetMemoryNeed();
                            m_ptCDMaxSize = Document.m_ptCoordinate;
                            m_viewMaxSize = View;
                        }
                        //PDF用のDPIの修正
                        if (imp.ToLower().EndsWith(".pdf"))
                        {
                            float dpi = ItiRegistry.AutoValue.PDFFileDPI;
                            Bitmap orgin = Document.BackgroundImage;
                            Bitmap destin = new Bitmap(Convert.ToInt32(orgin.Width), Convert.ToInt32(orgin.Height));
                            destin.SetResolution(dpi, dpi);
                            Graphics g = Graphics.FromImage(destin);
                            g.DrawImage(orgin, new Rectangle(0, 0, destin.Width, destin.Height));
                            g.Dispose();
                            orgin.Dispose();
                            Document.BackgroundImage = destin;
                        }

                        View.bIsGot_print_area_info = false;
                        ItiApp.MainFrame._iti6document.IsModified = true;
                        Document.m_ptfOffset = Point.Empty;
                        Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                        Document.m_fAngle = 0;
                        iFree = ItiDocument.GetAvailableMemory();
                        if ((long)iFree < _iti6document.GetMaximumBackgroundSize() * 3)
                        {
                            throw new System.OutOfMemoryException();
                        }
                        Document.m_bIsAllView = true;
                        ResizeBackScreen(sender, e);

                        if (m_bkMaxSize != null)
                        {
                            Graphics paintWorkspace = m_bkMaxSize.CreateGraphics();
                            m_viewMaxSize.Paint(sender, paintWorkspace, false, false, new PointF(), m_ptCDMaxSize);
                        }

                        UpdateToolStrip();
                        ShowRuler(Document.m_bIsRulerOn);
                    }
                }
            }
            catch (ArgumentException ae)
            {
                // Every handler drops the half-loaded background so that the document is not left
                // holding a broken bitmap. The message shows only the file name taken from imp.
                if (Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                MessageBox.Show("ファイルが壊れているため、" + imp.Substring(imp.LastIndexOf(@"\") + 1, imp.Length - imp.LastIndexOf(@"\") - 1)
                    + "を読み込めません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ae.ToString());
            }
            catch (OutOfMemoryException oe)
            {
                if (Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                Document.m_bIsAllView = true;
                ResizeBackScreen(sender, e);
                MessageBox.Show("メモリが不足しているため、" + imp.Substring(imp.LastIndexOf(@"\") + 1, imp.Length - imp.LastIndexOf(@"\") - 1)
                    + "を読み込めません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GC.Collect(2, GCCollectionMode.Forced);
                ItiApp.WriteBJYLogFile(oe.ToString());
            }
            catch (Exception ex)
            {
                if (Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                MessageBox.Show(imp.Substring(imp.LastIndexOf(@"\") + 1, imp.Length - imp.LastIndexOf(@"\") - 1) + Properties.Resources.InvalidBackImageName
                    , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
                // NewMode is reset however the load ends, including on cancel and on error.
                NewMode = 0;
            }
        }

        /// <summary>
        /// 背景画像「回転角度修正」イベント
        /// </summary>
        private void menuBackgroundAdjustAngle_Click(object sender, EventArgs e)
        {
            // Only the stored angle changes here. The bitmap itself is not rotated; the angle is
            // applied when drawing and when exporting.
            RevisionAngleOfBackImage raob = new RevisionAngleOfBackImage(Document.BackgroundImage);
            raob.Angle = Document.m_fAngle;

            // デフォルトサイズを記憶しておくＥｘ
            raob.LastSize = m_szForAngleForm;
            raob.LastLocation = m_ptForAngleForm;
            if (raob.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                Document.m_fAngle = raob.Angle;
                m_szForAngleForm = raob.Size;
                m_ptForAngleForm = raob.Location;
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                // Two refresh passes are requested so that the background is redrawn with the new
                // angle.
                ItiApp.MainFrame.RefreshDrawCount = 2;

                Workspace.Invalidate();

                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
            }
        }

        /// <summary>
        /// 背景画像「保存(回転角度を反映させたファイル出力)」イベント
        /// </summary>
        private void menuBackgroundExpert_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            String imp = ItiRegistry.AutoValue.PreviousImagePath;
            // The save dialog starts in the folder of the last image path.
            sfd.InitialDirectory = imp.Substring(0, imp.LastIndexOf(@"\") + 1);
            String sFilter = Extension.ImageCodec.EncodeFilterString;

            //退席処理と認定処理なのでgifとjpegとtifを保存できないので消去
            sFilter = sFilter.Replace("GIF Files(*.gif)|*.gif|", "");
            sFilter = sFilter.Replace("JPEG Files(*.jpeg)|*.jpeg|", "");
            sFilter = sFilter.Replace("TIFF Files(*.tiff)|*.tiff|", "");

            sFilter = sFilter.Replace("|すべてのﾌｧｲﾙ (*.*)|*.*", "");
            sfd.Filter = sFilter;
            sfd.AddExtension = true;
            if (sfd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            List<string> tempString = new List<string>();
            string tempStrList = sFilter;
            try
            {
                while (true)
                {
                    if (sFilter.LastIndexOf("(*.") >= 0)
                    {
                        // The segment between the last "(*." and the last ")" is taken as one
                        // extension, and the filter is cut back before it. Because the string is
                        // scanned from the end, the list holds extensions in reverse filter order.
                        tempStrList = sFilter.Substring(sFilter.LastIndexOf("(*.") + 3, sFilter.LastIndexOf(")") - sFilter.LastIndexOf("(*.") - 3);
                        sFilter = sFilter.Substring(0, sFilter.LastIndexOf("(*."));
                        tempString.Add(tempStrList);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (ArgumentOutOfRangeException ae)
            {
                ItiApp.WriteBJYLogFile(ae.Message);
            }

            Bitmap save = new Bitmap(1, 1);
            try
            {
                //拡張子チェック
                string tempFile = sfd.FileName;
                tempFile = tempFile.Substring(tempFile.LastIndexOf(@"\") + 1, tempFile.Length - tempFile.LastIndexOf(@"\") - 1);
                tempFile = tempFile.Substring(tempFile.LastIndexOf(@".") + 1, tempFile.Length - tempFile.LastIndexOf(@".") - 1);
                if (!tempString.Contains(tempFile))
                {
                    // FilterIndex is 1-based, so Count - FilterIndex maps it onto the reversed
                    // list. For example, with 3 extensions and FilterIndex 1, index 2 is read,
                    // which is the first filter's extension. A "*" entry appends nothing after the
                    // dot.
                    tempFile = sfd.FileName + "." + (tempString[tempString.Count - sfd.FilterIndex] != "*" ? tempString[tempString.Count - sfd.FilterIndex] : "");
                }
                else
                {
                    tempFile = sfd.FileName;
                }

                ItiRegistry.AutoValue.PreviousImagePath = sfd.FileName.Substring(0, sfd.FileName.LastIndexOf(@"\") + 1);

                Size szRevised = Document.BackgroundImage.Size;
                save = new Bitmap(szRevised.Width, szRevised.Height);
                uint iFree = ItiDocument.GetAvailableMemory();
                if ((long)iFree < _iti6document.GetMaximumBackgroundSize() * 3)
                {
                    throw new System.OutOfMemoryException();
                }
                if (m_bkMaxSize != null)
                {
                    Graphics paintWorkspace = m_bkMaxSize.CreateGraphics();
                    m_viewMaxSize.Paint(sender, paintWorkspace, false, false, new PointF(), m_ptCDMaxSize);
                }
                save.SetResolution(Document.BackgroundImage.HorizontalResolution, Document.BackgroundImage.VerticalResolution);
                Graphics g = Graphics.FromImage(save);
                g.FillRectangle(Brushes.White, 0, 0, szRevised.Width, szRevised.Height);
                // Both transforms are appended, so the image is first rotated about its own origin
                // and then moved to the bitmap centre. Together with the negative half-size draw
                // offset, this rotates the image about its centre. Corners that fall outside the
                // unchanged canvas are clipped, and uncovered areas stay white.
                g.RotateTransform(Document.m_fAngle, MatrixOrder.Append);
                g.TranslateTransform(szRevised.Width / 2, szRevised.Height / 2, MatrixOrder.Append);
                g.DrawImage(Document.BackgroundImage, -szRevised.Width / 2, -szRevised.Height / 2);
                g.Dispose();

                Extension.ImageCodec.Encode(save, tempFile);
                save.Dispose();
                tempString.Clear();//ゴミ掃除
                tempString = null;//ゴミ掃除
            }
            catch (OutOfMemoryException oe)
            {
                if (save != null)
                {
                    save.Dispose();
                    save = null;
                    GC.Collect();
                }
                MessageBox.Show("メモリ不足のため処理を中断しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(oe.ToString());
            }
            catch (Exception ex)
            {
                if (save != null)
                {
                    save.Dispose();
                    save = null;
                    GC.Collect();
                }
                MessageBox.Show("背景画像の保存の時エラーが発生しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// 背景画像「内容修正」イベント
        /// </summary>
        private void menuBackgroundEdit_Click(object sender, EventArgs e)
        {
            if (Document.BackgroundImage != null &&
                MessageBox.Show(Properties.Resources.ConfirmAction
                , Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The dialog works on a copy with the same resolution. On OK that copy, as edited by
            // the dialog, becomes the document's background and the old bitmap is disposed. On
            // cancel the copy is disposed.
            Bitmap orgBitmap = new Bitmap(Document.BackgroundImage);
            orgBitmap.SetResolution(Document.BackgroundImage.HorizontalResolution, Document.BackgroundImage.VerticalResolution);
            ReviseBackImage rbi = new ReviseBackImage();
            rbi.pictureBox.Image = orgBitmap;
            rbi.Text = "背景画像の修正";
            if (rbi.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                Document.BackgroundImage.Dispose();
                Document.BackgroundImage = null;
                Document.BackgroundImage = (Bitmap)rbi.pictureBox.Image;
                Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                ItiApp.MainFrame.RefreshDrawCount = 2;

                Workspace.Invalidate();

                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
            }
            else
            {
                orgBitmap.Dispose();
                orgBitmap = null;
            }
        }

        /// <summary>
        /// 背景画像「左90度回転」イベント
        /// </summary>
        private void menuBackgroundRotateCCW_Click(object sender, EventArgs e)
        {
            // Rotate270 turns the image 90 degrees counter-clockwise. Width and height swap, so
            // the view centre is recomputed afterwards.
            Document.BackgroundImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

            ResizeBackScreen(sender, e);

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        /// <summary>
        /// 背景画像「上下反転」イベント
        /// </summary>
        private void menuBackgroundRotateFlip_Click(object sender, EventArgs e)
        {
            // This is a 180-degree rotation, so the image is turned upside down and also mirrored
            // left to right.
            Document.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

            ResizeBackScreen(sender, e);

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        /// <summary>
        /// 背景画像「右90度回転」イベント
        /// </summary>
        private void menuBackgroundRotateCW_Click(object sender, EventArgs e)
        {
            // A 90-degree clockwise turn swaps width and height, so the view centre is recomputed
            // afterwards.
            Document.BackgroundImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

            ResizeBackScreen(sender, e);

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        /// <summary>
        /// 背景画像「DPI変更」イベント
        /// </summary>
        private void menuBackgroundSetDPI_Click(object sender, EventArgs e)
        {
            if (Document.BackgroundImage != null &&
                MessageBox.Show(Properties.Resources.ConfirmAction
                , Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            try
            {
                SetDPI sd = new SetDPI();
                //DPIの変更
                sd.textBoxDPI.Text = Convert.ToString(Convert.ToInt32(Document.BackgroundImage.HorizontalResolution));
                if (sd.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    // A non-numeric entry throws here. The exception is only logged, and the
                    // background is left unchanged.
                    float ResoValue = Convert.ToSingle(sd.textBoxDPI.Text);
                    Bitmap orgin = Document.BackgroundImage;
                    // The pixel size follows the new dpi while the physical size stays the same.
                    // For example, 1000 px at 200 dpi set to 300 dpi gives 1500 px.
                    Bitmap destin = new Bitmap(Convert.ToInt32(ResoValue * orgin.Width / orgin.HorizontalResolution), Convert.ToInt32(ResoValue * orgin.Height / orgin.VerticalResolution));
                    destin.SetResolution(ResoValue, ResoValue);
                    Graphics g = Graphics.FromImage(destin);
                    g.DrawImage(orgin, new Rectangle(0, 0, destin.Width, destin.Height));
                    g.Dispose();
                    // Guide lines are rescaled by the same new-to-old dpi ratio as the objects.
                    ChangeGuideLine(ResoValue / orgin.HorizontalResolution);
                    View.bIsGot_print_area_info = false;

                    Document.BackgroundImage = destin;
                    Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

                    ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                    ItiApp.MainFrame.RefreshDrawCount = 2;

                    // Objects are scaled by the same ratio as the background, using the horizontal
                    // resolution of the old bitmap, which is read before the old bitmap is
                    // replaced.
                    foreach (ItiDrawObject item in Document.m_listObjects)
                    {
                        item.Region = new RectangleF(item.Region.X * (ResoValue / orgin.HorizontalResolution),
                                                     item.Region.Y * (ResoValue / orgin.HorizontalResolution),
                                                     item.Region.Width * (ResoValue / orgin.HorizontalResolution),
                                                     item.Region.Height * (ResoValue / orgin.HorizontalResolution));
                    }

                    //再描画
                    Workspace.Invalidate();

                    ResizeBackScreen(sender, e);

                    ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                }
                sd.Dispose();
                sd = null;
            }
            catch (Exception ee)
            {
                ItiApp.WriteBJYLogFile(ee.ToString());
            }
        }

        /// <summary>
        /// 背景画像「回転クリア」イベント
        /// </summary>
        private void menuBackgroundInitAngle_Click(object sender, EventArgs e)
        {
            // Only the stored angle is reset. The bitmap is unchanged, because angle rotation is
            // never baked into it.
            Document.m_fAngle = 0;
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();

            ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
            ItiApp.MainFrame.RefreshDrawCount = 2;

            Workspace.Invalidate();
        }
    }
}
