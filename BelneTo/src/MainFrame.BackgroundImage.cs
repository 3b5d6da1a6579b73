/*
 * Loads, replaces, straightens, edits, rotates and exports the background bitmap of the main
 * form's current document. Opening a file passes the filter, the last folder and the PDF DPI to
 * GetFileOpenNameWithPreview through output.XML in the work folder. It then reads the chosen path,
 * the DPI and the page image paths back from input.XML, decodes the first page into the current or
 * a new tab, and opens each further page in a tab of its own. OpenBackgroundFromFileName decodes
 * into ItiApp.OcrTemplateBackbmp and leaves the document's bitmap in place. The methods share
 * Document, NewMode, the largest-bitmap fields m_bkMaxSize, m_viewMaxSize, m_ptCDMaxSize and
 * m_nMaxBitmapSize, and the template display flags in ItiApp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Common;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.PropSheet.Background;
using BarCoder;
using NTwain;
using NTwain.Data;
using System.Media;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Text.RegularExpressions;
using static BelneTo.ItiApp;
using System.Xml.Linq;
using System.Dynamic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using static BelneTo.Extension.ImageCodec;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.Runtime.ConstrainedExecution;
using IntPtr = System.IntPtr;
using System.Drawing.Imaging;
using System.Xml.Xsl;
using BelneTo.PropSheet.Commons;
using System.Drawing.Drawing2D;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using File = System.IO.File;
using static System.Text.RegularExpressions.Regex;
using FarPoint.Excel;

namespace BelneTo
{
    /// <summary>
    /// メインのフォーム
    /// </summary>
    /// 
    partial class MainFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// 背景ファイルを開く
        /// ボタンが押された時に背景ファイルを開く
        /// 「背景画像を開く」画面のフィルターの指定方法変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>文書ないし作業画面を閉じたら起こる可能性がある例外をキャッチし、</returns>
        /// <returns>trueで正常終了、falseならそれ以外        </returns>
        private bool OpenBackgroundFromFile(object sender, System.EventArgs e)
        {
            // Declared outside the try so the catch blocks can name the file. If a failure comes
            // before input.XML is read, it is still "": LastIndexOf gives -1, so the Substring
            // starts at 0 with length 0 and the message shows no file name.
            string strFirstFilePath = "";
            try
            {
                //パネル表示状態であればファイルを表示する前に確認メッセージを出す
                if (!ItiApp.OcrTemplateDataShow && NewMode == 0 && Document != null && Document.BackgroundImage != null)
                {
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        // The confirmation appears only when the current tab already has a
                        // background, the call is not in new-tab mode and template data display is
                        // off. Cancel returns false before anything is cleared, and the finally
                        // block still runs.
                        DialogResult result = System.Windows.Forms.MessageBox.Show(BelneTo.Properties.Resources.ConfirmAction, BelneTo.Properties.Resources.ConfirmActionTitle, System.Windows.Forms.MessageBoxButtons.OKCancel);
                        if (result != System.Windows.Forms.DialogResult.OK) return false;
                }
                }
                // Undo history is cleared before the dialog opens, so it is gone even if the user
                // cancels the file selection afterwards.
                MainClasses.ItiUndoRedoAction.ClearHistory();

                // ファイルオープンダイアログを生成します
                string fileFilter = Extension.ImageCodec.DecodeFilterString;

                // 上記のFilterをコンボボックスで表示するフィルターに変換
                fileFilter = fileFilter.Replace("*.gif;", "");
                // These Replace calls match exact substrings of DecodeFilterString, and any text
                // that does not match is left as it is. GIF entries are dropped, the TIF/TIFF and
                // JPG/JPEG pairs are merged into one entry each, half-width katakana is widened
                // and the all-files entry is removed.
                fileFilter = fileFilter.Replace("GIF Files(*.gif)|*.gif|", "");
                fileFilter = fileFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                fileFilter = fileFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                fileFilter = fileFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                fileFilter = fileFilter.Replace("ﾌｧｲﾙ", "ファイル");
                fileFilter = fileFilter.Replace("|すべてのファイル (*.*)|*.*", "");

                fileFilter += "||";

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";

                // output.XML must hold the root SampleTest with Filter, DefaultPath and DPI
                // children in that order. The preview dialog receives this path and the path of
                // input.XML, which it is expected to write.
                XmlWriter writer = XmlWriter.Create(ItiApp.WorkPath + "output.XML", settings);
                writer.WriteStartElement("SampleTest");
                writer.WriteStartElement("Filter");
                writer.WriteValue(fileFilter);
                writer.WriteEndElement();
                writer.WriteStartElement("DefaultPath");
                writer.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
                writer.WriteEndElement();
                writer.WriteStartElement("DPI");
                writer.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();

                // bPopupOpen stays true only while the preview dialog is up and is cleared on both
                // the cancel path and the success path. A return value of 0 means nothing was
                // chosen.
                ItiApp.MainFrame.bPopupOpen = true;
                int nPopupRet = GetFileOpenNameWithPreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML");
                if (0 == nPopupRet)
                {
                    ItiApp.MainFrame.bPopupOpen = false;
                    return false;
                }
                ItiApp.MainFrame.bPopupOpen = false;

                // When the document still has no background, the shape list panel is docked again
                // after the dialog closes.
                ShowStartUpDlg(false, false);
                if(Document != null && Document.BackgroundImage == null)
                    DockPropertyAndObjList(true); // 20210321 ファイルを開いた後バックの図形一覧を閉じているので一覧を開く
                //これが終わったら、 作成した「input.XML」を開いて、必要なデータを引っ張ってくる。

                XmlReaderSettings rsettings = new XmlReaderSettings();
                rsettings.IgnoreWhitespace = true;
                // The reader requires this exact element order: SampleTest, then FilePath, Dpi and
                // ImageCount, then ImageCount ImagePath elements. A mismatch makes
                // ReadStartElement throw, and the general catch handles it. The Dpi value
                // overwrites the stored PDF DPI setting, so the dialog's choice is used again next
                // time.
                XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "input.XML", rsettings);

                reader.ReadStartElement("SampleTest");
                reader.ReadStartElement("FilePath");
                strFirstFilePath = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.ReadStartElement("Dpi");
                ItiRegistry.AutoValue.PDFFileDPI = reader.ReadContentAsInt();
                reader.ReadEndElement();
                reader.ReadStartElement("ImageCount");
                int nCount = reader.ReadContentAsInt();
                reader.ReadEndElement();

                List<string> files = new List<string>();

                for (int i = 0; i < nCount; i++)
                {
                    reader.ReadStartElement("ImagePath");
                    string path = reader.ReadContentAsString();
                    files.Add(path);
                    reader.ReadEndElement();
                }
                reader.ReadEndElement();
                reader.Close();
                // The exchange files are deleted only after a complete read. An exception earlier
                // in the try leaves them in the work folder.
                File.Delete(ItiApp.WorkPath + "input.XML");
                File.Delete(ItiApp.WorkPath + "output.XML");

                string newPath;
                // files[0] is the decoded first page and strFirstFilePath is what the user picked.
                // When they differ, for example a PDF whose page was written as dir\page1.bmp, the
                // page is copied to dir\RandomBmp.bmp and decoded from the copy. If ImageCount was
                // 0, files[0] throws ArgumentOutOfRangeException, which the ArgumentException
                // catch handles.
                if (files[0] != strFirstFilePath)
                {
                    // LastIndexOf+1 keeps the trailing backslash. A path without one gives -1+1=0,
                    // so the copy becomes a bare RandomBmp.bmp relative to the current directory.
                    newPath = files[0].Substring(0, files[0].LastIndexOf("\\") + 1);
                    newPath += "RandomBmp.bmp";
                    if (File.Exists(newPath)) File.Delete(newPath);
                    File.Copy(files[0], newPath, true);
                    // In template data display the first page stays in the list, so files.Count is
                    // still above zero later and the template branch further down is taken.
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        File.Delete(files[0]);
                        files.RemoveAt(0);
                    }
                }
                else
                {
                    newPath = files[0];
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        files.RemoveAt(0);
                    }
                }
                //新規オープンならタブ追加
                if (Document == null || NewMode == 1)
                {
                    if (procNewTab(true, true, true) < 0)
                    {
                        NewMode = 0;
                        return false;
                    }
                    DockPropertyAndObjList(true); // 20210321 ファイルを開いた後バックの図形一覧を閉じているので一覧を開く
                }

                // -1 marks "no previous background". The old horizontal DPI has to be read before
                // Dispose, because a disposed Bitmap cannot be queried.
                float firstFileHDPI = -1;
                if (Document.BackgroundImage != null)
                {
                    firstFileHDPI = Document.BackgroundImage.HorizontalResolution;
                    Document.BackgroundImage.Dispose();
                }
                Document.BackgroundImage = null;

                //ここで、Bitmapを読み出して、Documentに渡して。
                Document.BackgroundImage = Extension.ImageCodec.Decode(newPath);

                //どのドキュメントが何MB使っているかをわかるように変数に取っておき、リサイズの重いものを判断する
                if (Document.GetMemoryNeed() >= m_nMaxBitmapSize)
                {
                    // This records the workspace, view, coordinate and memory size of the largest
                    // bitmap seen so far. Because the test is >=, an equally large later image
                    // takes over the slot. The recorded view is repainted after each resize below.
                    m_bkMaxSize = Workspace;
                    m_nMaxBitmapSize = Document.GetMemoryNeed();
                    m_ptCDMaxSize = Document.m_ptCoordinate;
                    m_viewMaxSize = View;
                }

                //テンプレートデータの中身表示であればRGB_COLORにする
                if (ItiApp.OcrTemplateDataShow)
                {
                    // In template data display the decoded page is stretched onto a new bitmap
                    // with the template's original width, height and DPI, so page and template
                    // line up pixel for pixel. The decoded source is disposed once it has been
                    // drawn.
                    Bitmap bitmapTemp = Document.BackgroundImage;

                    Bitmap tempBitmapTarget = new Bitmap(Convert.ToInt32(Document.m_firstWidth), Convert.ToInt32(Document.m_firstHeight));
                    tempBitmapTarget.SetResolution(Document.m_firstHDPI, Document.m_firstVDPI);

                    Graphics g = Graphics.FromImage(tempBitmapTarget);
                    g.DrawImage(bitmapTemp, new Rectangle(0, 0, tempBitmapTarget.Width, tempBitmapTarget.Height));
                    g.Dispose();
                    bitmapTemp.Dispose();

                    Document.BackgroundImage = tempBitmapTarget;
                }

                //ここでＰＤＦはＤＰＩを補正する
                if (strFirstFilePath.ToLower().EndsWith(".pdf"))
                {
                    // For a PDF the pixels are redrawn unscaled onto a bitmap of the same size.
                    // Only the resolution changes, to the DPI just read back from input.XML: a
                    // 2480x3508 page stays 2480x3508 and reports the new DPI.
                    float fValue = ItiRegistry.AutoValue.PDFFileDPI;

                    Bitmap bitmapTemp2 = Document.BackgroundImage;

                    Bitmap bitmapTarget = new Bitmap(Convert.ToInt32(bitmapTemp2.Width), Convert.ToInt32(bitmapTemp2.Height));
                    bitmapTarget.SetResolution(fValue, fValue);
                    Graphics g = Graphics.FromImage(bitmapTarget);
                    g.DrawImage(bitmapTemp2, new Rectangle(0, 0, bitmapTarget.Width, bitmapTarget.Height));
                    g.Dispose();
                    bitmapTemp2.Dispose();

                    //これ以降の処理に倣いここに来る前にDocument.BackgroundImageをいきなり使っているとうまいこといかないので、こういうやり方

                    Document.BackgroundImage = bitmapTarget;
                }

                // This stores the user's chosen file, not the temporary copy. It becomes
                // DefaultPath in the next output.XML, and the export dialog takes its folder from
                // it.
                ItiRegistry.AutoValue.PreviousImagePath = strFirstFilePath;

                View.bIsGot_print_area_info = false;

                // The pan offset is reset, the view centre moves to the image centre and the tilt
                // angle goes back to 0. For a 2480x3508 image the centre is (1240,1754).
                ItiApp.MainFrame._iti6document.IsModified = true;
                Document.m_ptfOffset = (PointF)System.Drawing.Point.Empty;
                Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                Document.m_fAngle = 0;

                // Available memory must be at least three times GetMaximumBackgroundSize, in the
                // units these methods report. Otherwise the OutOfMemoryException catch discards
                // the new background.
                uint imgMemory = ItiDocument.GetAvailableMemory();
                if ((long)imgMemory < (_iti6document.GetMaximumBackgroundSize() * 3))
                {
                    throw new System.OutOfMemoryException();
                }
                // Shapes are rescaled only when a background was replaced. Both axes use the ratio
                // of horizontal DPIs: old 200 and new 300 give 1.5, so the region (100,40,60,20)
                // becomes (150,60,90,30).
                if (firstFileHDPI != -1)
                {
                    // This runs only in template data display on a document without shapes, before
                    // the shapes are rescaled.
                    if(ItiApp.OcrTemplateDataShow && Document.m_listObjects.Count == 0) //図形が存在していないならば
                        Document.HideTextsOfOCRAndShowOCRRegionsJCJ(); //OCRする前はテキストは非表示にしておく
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Region = new RectangleF(
                            obj.Region.X * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Y * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Width * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Height * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI));
                    }
                }
                // This is set for the resize and repaint that follow, and the finally block sets
                // it back to false.
                Document.m_bIsAllView = true;
                ResizeBackScreen(sender, e);
                if (m_bkMaxSize != null)
                {
                    // The largest recorded view is repainted on its own workspace with the
                    // coordinate stored for it.
                    Graphics gr = m_bkMaxSize.CreateGraphics();
                    m_viewMaxSize.Paint(sender, gr,
                        false, false, new PointF(), m_ptCDMaxSize);
                }
                UpdateToolStrip();

                ShowRuler(Document.m_bIsRulerOn);
                // The remaining pages open only outside both template modes. Each one is copied to
                // RandomBmp.bmp, its temporary file is deleted and a tab is inserted after the
                // selected one. It then goes through the same PDF DPI, offset, memory and repaint
                // steps. Shape rescaling and the template-size redraw are not applied to these
                // pages.
                if (files.Count > 0)
                {
                    if (!ItiApp.OcrTemplateDataShow && !ItiApp.OcrTemplateViewShow)
                    {
                        while (files.Count != 0)
                        {
                            newPath = files[0].Substring(0, files[0].LastIndexOf("\\") + 1);
                            newPath += "RandomBmp.bmp";
                            if (File.Exists(newPath)) File.Delete(newPath);
                            File.Copy(files[0], newPath, true);
                            File.Delete(files[0]);
                            files.RemoveAt(0);
                            InsertPos = tabControl.SelectedIndex + 1;
                            if (procNewTab(true, true, true) < 0)
                            {
                                NewMode = 0;
                                return false;
                            }
                            Document.BackgroundImage = null;
                            Document.BackgroundImage = Extension.ImageCodec.Decode(newPath);
                            if (Document.GetMemoryNeed() >= m_nMaxBitmapSize)
                            {
                                m_bkMaxSize = Workspace;
                                m_nMaxBitmapSize = Document.GetMemoryNeed();
                                m_ptCDMaxSize = Document.m_ptCoordinate;
                                m_viewMaxSize = View;
                            }

                            //ここでＰＤＦはＤＰＩを補正する
                            if (strFirstFilePath.ToLower().EndsWith(".pdf"))
                            {
                                float fValue = ItiRegistry.AutoValue.PDFFileDPI;

                                Bitmap bitmapTemp2 = Document.BackgroundImage;

                                Bitmap bitmapTarget = new Bitmap(Convert.ToInt32(bitmapTemp2.Width), Convert.ToInt32(bitmapTemp2.Height));
                                bitmapTarget.SetResolution(fValue, fValue);
                                Graphics g = Graphics.FromImage(bitmapTarget);
                                g.DrawImage(bitmapTemp2, new Rectangle(0, 0, bitmapTarget.Width, bitmapTarget.Height));
                                g.Dispose();
                                bitmapTemp2.Dispose();

                                //これ以降の処理に倣いここに来る前にDocument.BackgroundImageをいきなり使っているとうまいこといかないので、こういうやり方

                                Document.BackgroundImage = bitmapTarget;
                            }

                            View.bIsGot_print_area_info = false;
                            ItiApp.MainFrame._iti6document.IsModified = true;
                            Document.m_ptfOffset = (PointF)System.Drawing.Point.Empty;
                            Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                            Document.m_fAngle = 0;
                            imgMemory = ItiDocument.GetAvailableMemory();
                            if ((long)imgMemory < (_iti6document.GetMaximumBackgroundSize() * 3))
                            {
                                throw new System.OutOfMemoryException();
                            }
                            Document.m_bIsAllView = true;
                            ResizeBackScreen(sender, e);
                            if (m_bkMaxSize != null)
                            {
                                Graphics gr = m_bkMaxSize.CreateGraphics();
                                m_viewMaxSize.Paint(sender, gr,
                                    false, false, new PointF(), m_ptCDMaxSize);
                            }
                            UpdateToolStrip();

                            ShowRuler(Document.m_bIsRulerOn);
                        }
                    }
                    else
                    {
                        // In template data display nothing is opened or deleted here. In template
                        // view display every leftover page file is deleted from disk and no extra
                        // tabs are made.
                        if (ItiApp.OcrTemplateDataShow)
                        {
                            //ここには入ってこないフィルターに出ていないはず
                        }
                        else if (ItiApp.OcrTemplateViewShow)
                        {
                            //かたづけ
                            for (int h = 0; h < files.Count; h++) File.Delete(files[h]);
                            files.Clear();
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // ArgumentException, including ArgumentOutOfRangeException, drops the partly
                // loaded background and reports the file as damaged. The name is the text after
                // the last backslash: dir\scan.pdf shows as scan.pdf.
                if (Document != null && Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                System.Windows.Forms.MessageBox.Show("ファイルが壊れているため、" + strFirstFilePath.Substring(strFirstFilePath.LastIndexOf("\\") + 1, strFirstFilePath.Length - strFirstFilePath.LastIndexOf("\\") - 1) + "を読み込めません。",
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            catch (System.OutOfMemoryException ex)
            {
                // On memory failure the background is dropped and the workspace resized without
                // it. A forced generation-2 collection runs after the message has closed.
                if (Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                Document.m_bIsAllView = true;
                ResizeBackScreen(sender, e);
                System.Windows.Forms.MessageBox.Show("メモリが不足しているため、" + strFirstFilePath.Substring(strFirstFilePath.LastIndexOf("\\") + 1, strFirstFilePath.Length - strFirstFilePath.LastIndexOf("\\") - 1) + "を読み込めません。",
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.GC.Collect(2, GCCollectionMode.Forced);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            catch (System.Exception ex)
            {
                if (Document != null && Document.BackgroundImage != null)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                }
                System.Windows.Forms.MessageBox.Show(strFirstFilePath.Substring(strFirstFilePath.LastIndexOf("\\") + 1, strFirstFilePath.Length - strFirstFilePath.LastIndexOf("\\") - 1) + BelneTo.Properties.Resources.InvalidBackImageName,
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
                // This runs on every exit from the try, including the early returns after cancel
                // or a failed tab. The method returns true even after a caught and reported
                // exception, and false only on those early returns.
                NewMode = 0;
                if (Document != null)
                    Document.m_bIsAllView = false;
                ItiApp.SetOpLogs((ItiEnumOpLog)ItiApp.g_nOpLog);
            }
            return true;
        }



        /// <summary>
        /// 背景ファイルを開く
        /// ボタンが押された時に背景ファイルを開く
        /// 画像のテスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>文書ないし作業画面を閉じたら起こる可能性がある例外をキャッチし、</returns>
        /// <returns>trueで正常終了、falseならそれ以外        </returns>
        private bool OpenBackgroundFromFileName(object sender, System.EventArgs e, string filename, bool bPdf = false)
        {
            string newPath = filename;
            try
            {
                // This method only works on a document that already has a background and returns
                // false otherwise. It loads into ItiApp.OcrTemplateBackbmp and leaves
                // Document.BackgroundImage as it is.
                if (Document.BackgroundImage == null) return false; //ドキュメント自体が無いまま特殊読み出しはされない

                float firstFileHDPI = -1;
                firstFileHDPI = Document.BackgroundImage.HorizontalResolution;

                // The previous template bitmap is disposed before it is replaced, so only one
                // decoded template image is held at a time.
                if (ItiApp.OcrTemplateBackbmp != null) ItiApp.OcrTemplateBackbmp.Dispose();
                ItiApp.OcrTemplateBackbmp = null;
                ItiApp.OcrTemplateBackbmp = Extension.ImageCodec.Decode(filename);
                // The name is recorded before any conversion, so it is set even if the
                // template-size redraw below throws.
                ItiApp.OcrTemplateDataCurImgFileName = newPath;

                //テンプレートデータの中身表示であればRGB_COLORにする
                if (ItiApp.OcrTemplateDataShow)
                {
                    // bitmapTemp and OcrTemplateBackbmp are the same object here. It is drawn
                    // stretched to the template's original size and DPI, then disposed and
                    // replaced by the new bitmap.
                    Bitmap bitmapTemp = ItiApp.OcrTemplateBackbmp; ;

                    Bitmap tempBitmapTarget = new Bitmap(Convert.ToInt32(Document.m_firstWidth), Convert.ToInt32(Document.m_firstHeight));
                    tempBitmapTarget.SetResolution(Document.m_firstHDPI, Document.m_firstVDPI);

                    Graphics g = Graphics.FromImage(tempBitmapTarget);
                    g.DrawImage(ItiApp.OcrTemplateBackbmp, new Rectangle(0, 0, tempBitmapTarget.Width, tempBitmapTarget.Height));
                    g.Dispose();
                    bitmapTemp.Dispose();

                    ItiApp.OcrTemplateBackbmp = tempBitmapTarget;
                }

                if (firstFileHDPI != -1)
                {
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Region = new RectangleF(
                            obj.Region.X * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Y * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Width * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI),
                            obj.Region.Height * (Document.BackgroundImage.HorizontalResolution / firstFileHDPI));
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Each catch clears the template bitmap so no half-loaded image stays behind. The
                // file name shown comes from the path that was passed in.
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                System.Windows.Forms.MessageBox.Show("ファイルが壊れているため、" + newPath.Substring(newPath.LastIndexOf("\\") + 1, newPath.Length - newPath.LastIndexOf("\\") - 1) + "を読み込めません。",
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            catch (System.OutOfMemoryException ex)
            {
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                System.Windows.Forms.MessageBox.Show("メモリが不足しているため、" + newPath.Substring(newPath.LastIndexOf("\\") + 1, newPath.Length - newPath.LastIndexOf("\\") - 1) + "を読み込めません。",
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.GC.Collect(2, GCCollectionMode.Forced);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            catch (System.Exception ex)
            {
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                System.Windows.Forms.MessageBox.Show(newPath.Substring(newPath.LastIndexOf("\\") + 1, newPath.Length - newPath.LastIndexOf("\\") - 1) + BelneTo.Properties.Resources.InvalidBackImageName,
                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
            // Callers get true after a successful load and also after a caught error, and false
            // only when the document had no background.
            return true;
        }


        /// <summary>
        /// 背景の回転
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundAdjustAngle_Click(object sender, System.EventArgs e)
        {
            // The dialog gets the current bitmap, the stored angle and its last size and position.
            // On OK only m_fAngle changes and the pixels stay as they are, while the dialog's size
            // and position are kept for the next time it opens.
            RevisionAngleOfBackImage dlgRevisionAngleOfBackImage = new RevisionAngleOfBackImage(Document.BackgroundImage);
            dlgRevisionAngleOfBackImage.Angle = Document.m_fAngle;
            dlgRevisionAngleOfBackImage.LastSize = m_szForAngleForm;
            dlgRevisionAngleOfBackImage.LastLocation = m_ptForAngleForm;

            if (dlgRevisionAngleOfBackImage.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            // メインフレームの所有の画面にしておくと作業領域に戻る操作をしても画面が残る
            {
                Document.m_fAngle = dlgRevisionAngleOfBackImage.Angle;
                m_szForAngleForm = dlgRevisionAngleOfBackImage.Size;
                m_ptForAngleForm = dlgRevisionAngleOfBackImage.Location;
                // The redraw flags are set before Invalidate so the repaint it queues picks them
                // up.
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                ItiApp.MainFrame.RefreshDrawCount = 2;
                Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
                ItiApp.SetOpLogs(ItiEnumOpLog.M_tilt_correction);
            }
            else
            {
                // Error code 1 offers a DPI change. Cancel on the alert ends the handler, and any
                // other answer opens the DPI dialog with the same sender and arguments. Other
                // error codes and a plain cancel do nothing.
                if (dlgRevisionAngleOfBackImage.errCode == 1)
                {
                    // 背景の解像度が大きすぎるため失敗したメッセージを表示
                    CustomAlert customAlert = new CustomAlert("背景画像の解像度が大きすぎるため処理を中断しました。\r\n解像度を下げてから、もう一度操作してください。", Application.ProductName, "解像度を変更する", "閉じる");
                    {
                        customAlert.ShowDialog(this);
                        if(customAlert.DialogResult == System.Windows.Forms.DialogResult.Cancel) return;
                    }
                    // 解像度を下げてからもう一度操作する画面
                    this.menuBackgroundSetDPI_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// 背景を専用形式で保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundExpert_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            string tempBackFilePath = ItiRegistry.AutoValue.PreviousImagePath;
            // The folder is the text up to and including the last backslash. This works for the
            // full file path stored by the open path (dir\scan.pdf gives dir\) and for the folder
            // stored by this handler (dir\ stays dir\).
            dlgSaveFile.InitialDirectory = tempBackFilePath.Substring(0, tempBackFilePath.LastIndexOf("\\") + 1);
            // 以下、ファイルフィルタ設定、拡張子付与設定

            //背景画像保存ダイアログの表示用フィルター
            string saveFilter = Extension.ImageCodec.EncodeFilterString;
            // GIF and the long JPEG and TIFF spellings are removed from the save choices, along
            // with the all-files entry. Unmatched text is left unchanged.
            saveFilter = saveFilter.Replace("GIF Files(*.gif)|*.gif|", "");
            saveFilter = saveFilter.Replace("JPEG Files(*.jpeg)|*.jpeg|", "");
            saveFilter = saveFilter.Replace("TIFF Files(*.tiff)|*.tiff|", "");
            saveFilter = saveFilter.Replace("|すべてのﾌｧｲﾙ (*.*)|*.*", "");
            dlgSaveFile.Filter = saveFilter;

            dlgSaveFile.AddExtension = true;

            if (dlgSaveFile.ShowDialog(this) != DialogResult.OK) return;

            //拡張子取得
            List<string> extList = new List<string>();
            string ext = saveFilter;

            // The loop walks the filter from the end, taking the text between the last "(*." and
            // the last ")" and then cutting the filter at that "(*.". For "BMP
            // Files(*.bmp)|*.bmp|PNG Files(*.png)|*.png" it yields png and then bmp, so the list
            // is in reverse filter order.
            while (true)
            {
                try
                {
                    if (saveFilter.LastIndexOf("(*.") < 0) break;
                    ext = saveFilter.Substring(saveFilter.LastIndexOf("(*.") + 3,
                          saveFilter.LastIndexOf(")") - saveFilter.LastIndexOf("(*.") - 3);
                    saveFilter = saveFilter.Substring(0, saveFilter.LastIndexOf("(*."));
                    extList.Add(ext);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // A ")" that comes before the last "(*." makes the Substring length negative.
                    // The loop then logs the exception and keeps the extensions found so far.
                    ItiApp.WriteBJYLogFile(ex.Message);
                    break;
                }
            }

            Bitmap bmp = new Bitmap(1, 1);
            try
            {
                string sFilePath = dlgSaveFile.FileName;
                sFilePath = sFilePath.Substring(sFilePath.LastIndexOf("\\") + 1, sFilePath.Length - sFilePath.LastIndexOf("\\") - 1);
                sFilePath = sFilePath.Substring(sFilePath.LastIndexOf(".") + 1, sFilePath.Length - sFilePath.LastIndexOf(".") - 1);
                // The text after the last dot of the chosen file name is checked against the list.
                // When it does not match, the extension of the selected filter is appended. With
                // the list [png, bmp], FilterIndex 1 gives extList[2-1] = bmp. A "*" entry appends
                // only the dot.
                if (!extList.Contains(sFilePath))
                    sFilePath = dlgSaveFile.FileName + "." + (extList[extList.Count - dlgSaveFile.FilterIndex] != "*" ? extList[extList.Count - dlgSaveFile.FilterIndex] : "");
                else
                    sFilePath = dlgSaveFile.FileName;

                // Only the folder, with its trailing backslash, is remembered for the next dialog.
                ItiRegistry.AutoValue.PreviousImagePath = dlgSaveFile.FileName.Substring(0, dlgSaveFile.FileName.LastIndexOf("\\") + 1);
                Size szBgSize = Document.BackgroundImage.Size;
                bmp = new System.Drawing.Bitmap(szBgSize.Width, szBgSize.Height);

                //メモリが足りない時に例外処理
                if ((long)ItiDocument.GetAvailableMemory() < (_iti6document.GetMaximumBackgroundSize() * 3))
                {
                    throw new System.OutOfMemoryException();
                }
                if (m_bkMaxSize != null)
                {
                    Graphics gr = m_bkMaxSize.CreateGraphics();
                    m_viewMaxSize.Paint(sender, gr,
                        false, false, new PointF(), m_ptCDMaxSize);
                }

                // The output keeps the source DPI and starts white, so corners that the rotation
                // uncovers stay white.
                bmp.SetResolution(Document.BackgroundImage.HorizontalResolution, Document.BackgroundImage.VerticalResolution);
                Graphics g = Graphics.FromImage(bmp);

                g.FillRectangle(Brushes.White, new RectangleF(0, 0, szBgSize.Width, szBgSize.Height));

                //設定されている角度に合わせて画像を書き出し
                g.RotateTransform(Document.m_fAngle, System.Drawing.Drawing2D.MatrixOrder.Append);

                g.TranslateTransform(szBgSize.Width / 2, szBgSize.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
                g.DrawImage(Document.BackgroundImage, -szBgSize.Width / 2, -szBgSize.Height / 2);
                g.Dispose();

                Extension.ImageCodec.Encode(bmp, sFilePath);

                bmp.Dispose();
                extList.Clear();
                extList = null;
            }
            catch (System.OutOfMemoryException ex)
            {
                // The partial export bitmap is disposed and collected before the message.
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                    System.GC.Collect();
                }
                System.Windows.Forms.MessageBox.Show("メモリ不足のため処理を中断しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            catch (System.Exception ex)
            {
                if (bmp != null)
                {
                    bmp.Dispose();
                    bmp = null;
                    System.GC.Collect();
                }
                System.Windows.Forms.MessageBox.Show("背景画像の保存の時エラーが発生しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
                // The save is logged whether it succeeded or failed. A cancelled save dialog
                // returns before the try, so nothing is logged then.
                ItiApp.SetOpLogs(ItiEnumOpLog.M_saving_a_background_image);
            }
        }

        /// <summary>
        /// 背景を修正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundEdit_Click(object sender, System.EventArgs e)
        {
            // The confirmation appears only when a background exists and template data display is
            // off.
            if (Document.BackgroundImage != null)
            {
                if (!ItiApp.OcrTemplateDataShow)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(BelneTo.Properties.Resources.ConfirmAction, BelneTo.Properties.Resources.ConfirmActionTitle, System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (result != System.Windows.Forms.DialogResult.OK) return;
                }
            }
            // Undo history is cleared before the dialog opens, so it is lost even if the edit is
            // cancelled.
            MainClasses.ItiUndoRedoAction.ClearHistory();
            // The dialog edits a copy, and the copy gets the original's resolution explicitly. On
            // cancel only the copy is disposed and the document keeps its bitmap.
            Bitmap current = new Bitmap(Document.BackgroundImage);
            current.SetResolution(Document.BackgroundImage.HorizontalResolution, Document.BackgroundImage.VerticalResolution);
            ReviseBackImage dlgView = new ReviseBackImage();
            {
                dlgView.pictureBox.Image = current;
                dlgView.Text = "背景画像の修正";
                if (dlgView.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    Document.BackgroundImage.Dispose();
                    Document.BackgroundImage = null;
                    // Whatever image the picture box holds when the dialog closes with OK becomes
                    // the background, after the old one is disposed. The view is then centred on
                    // its size.
                    Document.BackgroundImage = (Bitmap)dlgView.pictureBox.Image;
                    Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
                    ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                    ItiApp.MainFrame.RefreshDrawCount = 2;
                    Workspace.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                    ItiApp.SetOpLogs(ItiEnumOpLog.M_modify_the_background_image);
                }
                else
                {
                    current.Dispose();
                    current = null;
                }
            }
        }

        /// <summary>
        /// 背景を左回りに90度回転
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundRotateCCW_Click(object sender, System.EventArgs e)
        {
            // Rotate270FlipNone turns the bitmap in place by 90 degrees counterclockwise and swaps
            // width and height. EdgeDetect runs on the rotated bitmap. The view centre is
            // recomputed from the new size: 2480x3508 becomes 3508x2480, giving (1754,1240).
            Document.BackgroundImage.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
            ResizeBackScreen(sender, e);
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_the_background_image);
        }

        /// <summary>
        /// 背景を180度回転
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundRotateFlip_Click(object sender, System.EventArgs e)
        {
            // A 180-degree turn keeps the width and height, so the recomputed view centre stays
            // where it was.
            Document.BackgroundImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
            ResizeBackScreen(sender, e);
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_the_background_image);
        }

        /// <summary>
        /// 背景を右回りに90度回転
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuBackgroundRotateCW_Click(object sender, System.EventArgs e)
        {
            // Rotate90FlipNone turns the bitmap clockwise and swaps its dimensions. EdgeDetect and
            // the new centre are based on the rotated size.
            Document.BackgroundImage.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
            Document.EdgeDetect();
            Document.m_ptViewOffset = (PointF)new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
            ResizeBackScreen(sender, e);
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_the_background_image);
        }

    }
}
