/*
 * Loads background images chosen through a file dialog and clears the background's rotation. The
 * load handler first writes a request file, output.XML, in the work folder. It holds the dialog
 * filter, the previous image path and the PDF DPI. The handler then calls
 * GetFileOpenNameWithPreview and reads the reply, input.XML, to get the chosen path, the DPI and a
 * list of image files. The first image becomes the current document's background, and each
 * remaining image opens in its own new tab. Shared form state is updated along the way: NewMode,
 * the largest-bitmap tracking fields, the modified flag and the registry defaults.
 */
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

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;

using BelneTo.Objects;
using BelneTo.PropSheet.Background;
using BelneTo.Extension;
using BelneTo.MainClasses;

using QRCoder;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region フォームイベント
        #endregion

        /// <summary>
        /// 背景画像「ファイルから読込」イベント
        /// </summary>
        private void menuBackgroundFromFile_Click(object sender, EventArgs e)
        {
            // Declared outside the try so every catch block can show the file name; if a failure
            // happens before FilePath is read, it is still empty and the message shows no name.
            string imp = "";//ファイル位置文字列

            try
            {//途中のファイルの存在チェックで、IOエラー起きそうなので・・・
                // With NewMode 0 the image replaces the current document's background, so the user
                // is asked to confirm only when one already exists; returning here still runs the
                // finally block.
                if (NewMode == 0)
                {
                    if ((Document != null) && (Document.BackgroundImage != null)
                        && (MessageBox.Show(Properties.Resources.ConfirmAction
                        , Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK))
                    {
                        return;
                    }
                }

                // Each Replace only acts when that exact text is present: GIF entries are dropped,
                // labels are rewritten, and paired extensions are merged, e.g. the separate TIF
                // and TIFF entries become "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|".
                string sFilter = Extension.ImageCodec.DecodeFilterString;//OpenFileDialogのFilter属性
                sFilter = sFilter.Replace("*.gif;", "");
                sFilter = sFilter.Replace("GIF Files(*.gif)|*.gif|", "");
                sFilter = sFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                sFilter = sFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                sFilter = sFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                sFilter = sFilter.Replace("ﾌｧｲﾙ","ファイル");
                sFilter = sFilter.Replace("|すべてのファイル (*.*)|*.*", "");
                sFilter = sFilter + "||";
                // The request file has the root SampleTest with Filter, DefaultPath and DPI
                // children, in that order.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";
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

                // The popup flag is true only while the dialog runs and is cleared on both the
                // cancel and the continue path.
                ItiApp.MainFrame.bPopupOpen = true;
                // A return of 0 is treated as cancel and ends the handler before any file is read.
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
                // ReadStartElement requires this exact order: FilePath, Dpi, ImageCount, then
                // ImageCount ImagePath elements; any mismatch throws and lands in the last catch
                // block.
                XmlReader r = XmlReader.Create(ItiApp.WorkPath + "input.XML", settings2);
                r.ReadStartElement("SampleTest");
                r.ReadStartElement("FilePath");
                imp = r.ReadContentAsString();
                r.ReadEndElement();
                r.ReadStartElement("Dpi");
                // The DPI from the reply overwrites the stored PDF DPI, so it becomes the default
                // for the next request.
                ItiRegistry.AutoValue.PDFFileDPI = r.ReadContentAsInt();
                r.ReadEndElement();
                r.ReadStartElement("ImageCount");
                int imageCount = r.ReadContentAsInt();
                r.ReadEndElement();
                // The first entry is loaded into the current or new document, and the rest open in
                // new tabs.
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

                // If the first image path differs from FilePath, that file is copied to
                // RandomBmp.bmp in its own folder and then deleted, e.g. C:\w\p1.bmp becomes
                // C:\w\RandomBmp.bmp. An ImageCount of 0 makes imp1[0] throw
                // ArgumentOutOfRangeException, which the ArgumentException catch handles.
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
                // A document is created only when none exists or NewMode is 1; a negative result
                // from procNewTab aborts with NewMode reset.
                if (Document == null || NewMode == 1)
                {
                    if (procNewTab(true, true, true) < 0)
                    {
                        NewMode = 0;
                        return;
                    }
                    DockPropertyAndObjList();
                }
                // A preDPI of -1 means there was no previous background, so the object rescaling
                // further down is skipped. The old bitmap is disposed before decoding to free its
                // memory first.
                float preDPI = -1;
                if (Document.BackgroundImage != null)
                {
                    preDPI = Document.BackgroundImage.HorizontalResolution;
                    Document.BackgroundImage.Dispose();
                }
                Document.BackgroundImage = null;//GC.Collect()が1回では1.8MBしか開放しないので、メモリ不足になってしまう
                Document.BackgroundImage = BelneTo.Extension.ImageCodec.Decode(tempStr);

                // The workspace, view and coordinate of the document needing the most bitmap
                // memory so far are remembered, so they can be repainted after each load.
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
                // The path is stored for next time's DefaultPath only once the first image has
                // been decoded.
                ItiRegistry.AutoValue.PreviousImagePath = imp;

                View.bIsGot_print_area_info = false;
                ItiApp.MainFrame._iti6document.IsModified = true;
                Document.m_ptfOffset = Point.Empty;
                // The view offset is centered on the image, e.g. a 2000x1000 image gives
                // (1000,500).
                Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                Document.m_fAngle = 0;
                // If free memory is below three times the largest background size, the
                // OutOfMemoryException catch disposes the image just assigned.
                uint iFree = ItiDocument.GetAvailableMemory();
                if ((long)iFree < _iti6document.GetMaximumBackgroundSize() * 3)
                {
                    throw new System.OutOfMemoryException();
                }
                // Object regions scale by new/old horizontal resolution on both axes, e.g. 200 to
                // 300 DPI gives a factor of 1.5, so (100,40,20,10) becomes (150,60,30,15).
                if (preDPI != -1)
                {
                    foreach (ItiDrawObject item in Document.m_listObjects)
                    {
                        item.Region = new RectangleF(item.Region.X * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Y * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Width * (Document.BackgroundImage.HorizontalResolution / preDPI),
                                                     item.Region.Height * (Document.BackgroundImage.HorizontalResolution / preDPI));
                    }
                }
                Document.m_bIsAllView = true;
                ResizeBackScreen(sender, e);

                // Repaints the largest tracked workspace with its saved view and coordinate.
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
                    // Each remaining image reuses the RandomBmp.bmp name, deleting any earlier
                    // copy first. The image is inserted in a new tab right after the selected one,
                    // so there is no previous background to dispose or object to rescale.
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
                        InsertPos = tabControl.SelectedIndex + 1;
                        // A failed tab creation stops the loop, and images still in the list are
                        // not opened.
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
                        // Free memory is checked per tab in the same way as for the first image.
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
                // ArgumentException also covers ArgumentOutOfRangeException, e.g. an empty image
                // list, and is reported as a corrupt file.
                if (Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                // The file name is everything after the last backslash, e.g. for C:\a\b.png,
                // LastIndexOf is 4, giving Substring(5, 4) = "b.png".
                MessageBox.Show("ファイルが壊れているため、" + imp.Substring(imp.LastIndexOf(@"\") + 1, imp.Length - imp.LastIndexOf(@"\") - 1)
                    + "を読み込めません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ae.ToString());
            }
            catch (OutOfMemoryException oe)
            {
                // Memory failure also resets the view to show everything and resizes before
                // forcing a full collection.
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
                // Any other error, including XML reading failures, shows the name followed by the
                // invalid-image resource text.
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
                // NewMode returns to 0 on every exit, including the early returns inside the try.
                NewMode = 0;
            }
        }








        /// <summary>
        /// 背景画像「回転クリア」イベント
        /// </summary>
        private void menuBackgroundInitAngle_Click(object sender, EventArgs e)
        {
            // Only the angle is reset; offsets and objects stay as they are, and the document is
            // marked modified.
            Document.m_fAngle = 0;
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();

            // The refresh flags are set before Invalidate so the next paint of the workspace
            // redraws the background.
            ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
            ItiApp.MainFrame.RefreshDrawCount = 2;

            Workspace.Invalidate();
        }
    }
}
