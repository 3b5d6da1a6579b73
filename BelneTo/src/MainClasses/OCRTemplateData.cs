/*
 * Keeps a side panel where form images are collected, each image is recognised against the main
 * document's OCR regions, the current image is shown as a thumbnail, and the results are saved.
 * Images come in from a native file dialog, which trades XML files, or through
 * ShowTemplateDataScannerImage. Each new image adds one entry to three lists that share an index:
 * display names, working file paths and OcrTemplateDataModify result holders. ProcessOcrImageData
 * fits an image to the template page, can run recognition, and refreshes the thumbnail and the
 * 1-based counter. The m_bProcessing flag makes the action handlers ignore input while one of them
 * is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JalvarenOcrEngine;
using BelneTo.Extension;
using BelneTo.Properties;
using BelneTo.PropSheet.Commons;

namespace BelneTo.MainClasses
{
    public class OCRTemplateData : UserControl
    {
        List<JalvarenOcrProperty> listCurProps = null;   // マスターデータ設定ﾌﾟﾛﾊﾟﾃｨ
        /// <summary>
        /// Thumbnail with any highlighted region drawn on it; it is rebuilt from m_bmpThumbnailBack
        /// each time, so an old highlight never stays on the image.
        /// </summary>
        Bitmap m_bmpThumbnail = null;
        /// <summary>
        /// Unmarked copy of the current image, taken from ItiApp.OcrTemplateBackbmp;
        /// DrawOcrRegionInThumnail clones it before drawing, so it must be set before that method
        /// runs.
        /// </summary>
        Bitmap m_bmpThumbnailBack = null;
        private System.Drawing.PointF ScreenDPI;
        private string m_strOcrFolder = null;						//OCR対象画像ﾌｧｲﾙが保存されているﾌｫﾙﾀﾞﾊﾟｽ名
        private List<string> m_lstImgFiles = null;					//OCR対象画像ﾌｧｲﾙ名の一覧
        /// <summary>
        /// Working file that ProcessOcrImageData decodes; entry i here, in m_lstImgFiles and in
        /// listOcrModifyData all describe the same image.
        /// </summary>
        private List<string> m_lstImgFiles1 = null;					//OCR対象画像ﾌｧｲﾙﾊﾟｽの一覧
        /// <summary>
        /// Only grows until ShowMe or close resets it, so scanner files moved into the temp folder
        /// get distinct numbered names within a session.
        /// </summary>
        private int m_nScannerCount = 0;							//OCR対象画像ﾌｧｲﾙ番号
        /// <summary>
        /// Same role as m_nScannerCount for multipage pages: successive loads continue the
        /// numbering, e.g. after a 3-page load the next 2-page load makes MultiImage(4) and
        /// MultiImage(5).
        /// </summary>
        private int m_nMultiCount = 0;								//OCR対象画像ﾌｧｲﾙ番号
        /// <summary>
        /// -1 means nothing is shown; ProcessOcrImageData returns at once when asked for this
        /// index, and updates it only when it actually displays an image.
        /// </summary>
        private int m_nCurrentImage = -1;							//現在表示中のOCR対象画像ﾌｧｲﾙ情報のインデックス
        /// <summary>
        /// One entry per image; an entry whose GetData is empty has not been recognised yet, which
        /// tells navigation and save handlers whether to run OCR.
        /// </summary>
        private List<OcrTemplateDataModify> listOcrModifyData = new List<OcrTemplateDataModify>();      //修正した情報
        /// <summary>
        /// Set by ShowMe and cleared by the close handler, so Instance returns null whenever the
        /// panel is closed.
        /// </summary>
        private static OCRTemplateData g_this = null;
        private bool bUpdateProp = true;
        public bool m_bChangedRecogResult = false;

        private System.Windows.Forms.Label labelTitle;
        private Itipro.extension.LabelEx lblClose;
        private BelneTo.Extension.PanelEx panelMain;
        private Itipro.extension.LabelEx lblSaveCSV_XLS;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private Itipro.extension.LabelEx lblOcrScanner;
        private Itipro.extension.LabelEx lblOcrFile;
        private Itipro.extension.LabelEx lblOcrFolder;
        private System.Windows.Forms.PictureBox lblthumbnailBack;
        private System.Windows.Forms.PictureBox lblthumbnail;
        private Itipro.extension.LabelEx lblFileName;
        private Itipro.extension.LabelEx btnNext;
        public System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label label1;
        private BelneTo.Extension.TextBoxEx txtNumber;
        private Itipro.extension.LabelEx btnPrev;
        private Itipro.extension.LabelEx lblSaveAllData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblArrow1;
        private System.Windows.Forms.CheckBox chkOneSave;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The dialog takes its request and returns its answer as XML files whose paths are passed
        /// in; a return value of 0 is handled as a cancel by lblOcrFile_MouseUp.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", EntryPoint = "GetFileOpenNameWithPreview", CharSet = CharSet.Ansi)]
        private static extern int GetFileOpenNameWithPreview(string strOutXML, string strInputXML);

        [DllImport("FileOpenWithPreview.dll", EntryPoint = "GetFilePreview", CharSet = CharSet.Ansi)]
        private static extern int GetFilePreview(string strOutXML, string strInputXML, IntPtr handle);

        /// <summary> AI-OCR - マスターデータ設定が開かれた </summary>
        public static OCRTemplateData Instance { get => g_this; }

        /// <summary>変更パブリックイベント</summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OCRTemplateData()
        {
            InitializeComponent();

            this.m_nScannerCount = 0;
            this.m_nMultiCount = 0;
        }

        ///// <summary>
        ///// タイトルバーの表示属性設定
        ///// </summary>
        public void SetTitleBold()
        {
            // Replaces the font only when it is not already bold, keeping the current size but
            // switching to a fixed font family.
            if (!this.labelTitle.Font.Bold)
            {
                //タイトルを太字にする
                Font font = this.labelTitle.Font;
                this.labelTitle.Font = new Font("Meiryo UI", font.Size, FontStyle.Bold);
            }
        }

        /// <summary>
        /// AI-OCR - マスターデータ設定を表示（□:Status-OK::Checked_20230505）
        /// </summary>
        public void ShowMe()
        {
            // A click during another operation is dropped, not queued.
            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            this.Visible = true;

            // Published before the reset below so Instance already reports the open panel.
            g_this = this;

            //起動フラグ設定
            ItiApp.OcrTemplateDataShow = true;

            // Empties the temp folder, which holds the multipage and scanner images moved there
            // earlier; the lists are cleared next, so no entry is left pointing at a deleted file.
            string[] filePaths1 = Directory.GetFiles(ItiApp.OcrTemplateDataTempPath);
            foreach (string filePath1 in filePaths1)
            {
                File.Delete(filePath1);
            }

            //カウンターリセット
            this.m_nScannerCount = 0;
            this.m_nMultiCount = 0;
            //リストデータクリア
            if (m_lstImgFiles == null) m_lstImgFiles = new List<string>();
            else m_lstImgFiles.Clear();
            // The three parallel lists are emptied together to keep their shared index aligned.
            if (m_lstImgFiles1 == null) m_lstImgFiles1 = new List<string>();
            else m_lstImgFiles1.Clear();
            //現在表示中データリセット
            m_nCurrentImage = -1;
            //修正データリセット
            if (listOcrModifyData == null) listOcrModifyData = new List<OcrTemplateDataModify>();
            else listOcrModifyData.Clear();

            panelMain.PanelEx_SizeChanged(this, null);
            this.lblFileName.Text = "";
            ItiApp.OcrTemplateDataCurImgFileName = "";
            // With minimum, maximum and value all 0, UpdateNavControls disables both arrows (the
            // value equals both ends) and shows 0 / 0.
            this._minimum = 0;
            this._maximum = 0;
            this._value = 0;
            UpdateNavControls();

            // Menus and toolbars stay disabled for as long as the panel is open; the close handler
            // turns them back on.
            ItiApp.MainFrame.enableAllMenu(false);    //全ﾒﾆｭｰ,ﾂｰﾙﾊﾞｰ使用不可

            m_bProcessing = false;
        }

        /// <summary>
        /// AI-OCR - マスターデータ設定を閉じる（□:Status-OK::Checked_20230505） 
        /// </summary>
        private void lblClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblClose.Image = Resources.ocrdataclose00;
        }

        private void lblClose_MouseHover(object sender, EventArgs e)
        {
            this.lblClose.Image = Resources.ocrdataclose01;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            this.lblClose.Image = Resources.ocrdataclose02;
        }

        /// <summary>
        /// The designer wires this to Click. The image is reset before the busy check, so the
        /// button looks released even when the click is ignored.
        /// </summary>
        private void lblClose_Mouseup(object sender, EventArgs e)
        {
            this.lblClose.Image = Resources.ocrdataclose02;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // Same temp-folder cleanup as ShowMe, so images collected in this session do not
            // survive a close.
            string[] filePaths1 = Directory.GetFiles(ItiApp.OcrTemplateDataTempPath);
            foreach (string filePath1 in filePaths1)
            {
                File.Delete(filePath1);
            }

            //カウンターリセット
            this.m_nScannerCount = 0;
            this.m_nMultiCount = 0;
            //リストデータクリア
            if (m_lstImgFiles != null) m_lstImgFiles.Clear();
            if (m_lstImgFiles1 != null) m_lstImgFiles1.Clear();
            if (listOcrModifyData != null) listOcrModifyData.Clear();
            //現在表示中データリセット
            m_nCurrentImage = -1;
            // Cleared before the main frame closes the panel, so Instance already reads null
            // during and after the close.
            g_this = null;

            // Order matters: the panel closes, the open flag is cleared, the menus come back, and
            // only then is the start-up dialog shown.
            ItiApp.MainFrame.CloseOCRTemplateData();

            //起動フラグ設定
            ItiApp.OcrTemplateDataShow = false;

            ItiApp.MainFrame.enableAllMenu(true);   //全ﾒﾆｭｰ,ﾂｰﾙﾊﾞｰ使用可

            ItiApp.MainFrame.showStartUpDialogForOcrTemplateData();
            m_bProcessing = false;
        }

        /// <summary>
        /// サムネイル領域のイメージ情報をリセットする。
        /// </summary>
        public void ResetOCRPropertySheet()
        {
            // Releases the displayed image and both cached bitmaps. After this,
            // DrawOcrRegionInThumnail needs a new ProcessOcrImageData display before it can run,
            // because it clones m_bmpThumbnailBack.
            if (this.lblthumbnail.Image != null) this.lblthumbnail.Image.Dispose();
            this.lblthumbnail.Image = null;
            this.lblthumbnailBack.Image = null;
            if (m_bmpThumbnail != null) m_bmpThumbnail.Dispose();
            m_bmpThumbnail = null;
            if (m_bmpThumbnailBack != null) m_bmpThumbnailBack.Dispose();
            m_bmpThumbnailBack = null;
        }

        private void panelMain_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 背景画像（イメージ情報）を読込む（未利用）
        /// </summary>
        /// <param name="require"></param>
        /// <param name="backImgFilename"></param>
        /// <param name="backMultiPageNum">0：シングルページ　1～降順：指定したページ</param>
        /// <param name="bOcr"></param>
        /// <param name="bPdf"></param>
        /// <param name="bOnlyLoad"></param>
        private bool LoadBackgroundImage(ItiStartUpReqire require, string backImgFilename, int backMultiPageNum = 0, bool bOcr = true, bool bPdf = false, bool bOnlyLoad = false)
        {
            return true;
        }

        /// <summary>
        /// OCR対象情報の描画処理を行う
        /// </summary>
        /// <param name="nImageNum"></param>
        /// <param name="bOcr"></param>
        /// <param name="bShowImage"></param>
        private void ProcessOcrImageData(int nImageNum, bool bOcr = true, bool bShowImage = true)
        {
            // Asking again for the image already on screen does nothing, so pressing an arrow at
            // either end of the range does not reload or re-recognise.
            if (this.m_nCurrentImage == nImageNum) return;

            // Works only once the main document has a background image (a template is open);
            // otherwise only the command-line flag is cleared and nothing changes.
            bool bFlag = ItiApp.MainFrame.Document.BackgroundImage != null;
            if (!bFlag)
            {
                ItiApp.IsProcessCommandLine = false;
                return;
            }

            try
            {
                // The shared page bitmap from the previous image is released before the new one is
                // decoded.
                if (ItiApp.OcrTemplateBackbmp != null) ItiApp.OcrTemplateBackbmp.Dispose();
                ItiApp.OcrTemplateBackbmp = null;
                // If decoding gives null, the method returns and the finally block clears the
                // command-line flag; the thumbnail and current index stay as they were.
                Bitmap bmptemp = ImageCodec.Decode(m_lstImgFiles1[nImageNum]);
                if (bmptemp == null) return;
                // The decoded image is stretched onto a bitmap with the document's first-page size
                // and DPI, so any input matches the template page; e.g. a 1700×2200 scan is drawn
                // across a 2480×3508 page.
                Bitmap img_info2 = new Bitmap(Convert.ToInt32(ItiApp.MainFrame.Document.m_firstWidth), Convert.ToInt32(ItiApp.MainFrame.Document.m_firstHeight));
                img_info2.SetResolution(ItiApp.MainFrame.Document.m_firstHDPI, ItiApp.MainFrame.Document.m_firstVDPI);
                Graphics g2 = Graphics.FromImage(img_info2);
                g2.DrawImage(bmptemp, new Rectangle(0, 0, img_info2.Width, img_info2.Height));
                g2.Dispose();
                bmptemp.Dispose();
                // The fitted bitmap becomes the shared ItiApp.OcrTemplateBackbmp, which the
                // thumbnail below is also cloned from.
                ItiApp.OcrTemplateBackbmp = img_info2;

                // Recognition shows the OCR regions, sets the create option and runs recognition,
                // then appends the document's region and image lists to this image's entry, which
                // marks the image as done for later visits.
                if (bOcr)
                {
                    ItiApp.MainFrame.Document.HideTextsOfOCRAndShowOCRRegionsJCJ();      // OCR一時退避と帳票帯の表示
                    ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.createOCRRegion;
                    ItiApp.MainFrame.Document.RecogOCRRegionsJCJ(true);              // OCR帳票帯(認識)
                    // Needs an entry in listOcrModifyData at nImageNum, which holds because each
                    // image is added to all three lists together.
                    listOcrModifyData[nImageNum].AddDataRange(ItiApp.MainFrame.Document.m_listOCRRegions, ItiApp.MainFrame.Document.m_listOCRImages);
                }

                if (bShowImage)
                {
                    if (m_bmpThumbnailBack != null)
                    {
                        m_bmpThumbnailBack.Dispose();
                        m_bmpThumbnailBack = null;
                    }
                    if (m_bmpThumbnail != null)
                    {
                        m_bmpThumbnail.Dispose();
                        m_bmpThumbnail = null;
                    }

                    if (!ItiApp.MainFrame.Document.m_bPrintPortrait)
                    {
                        int width = ItiApp.MainFrame.Document.BackgroundImage.Width;
                        int height = ItiApp.MainFrame.Document.BackgroundImage.Height;
                        //横で印刷される場合は、回転するので縦横が反対になる。
                        m_bmpThumbnailBack = new Bitmap(height, width);
                    }
                    else
                    {
                        int width = ItiApp.MainFrame.Document.BackgroundImage.Width;
                        int height = ItiApp.MainFrame.Document.BackgroundImage.Height;
                        m_bmpThumbnailBack = new Bitmap(width, height);
                    }
                    m_bmpThumbnailBack.SetResolution(ItiApp.MainFrame.Document.m_firstHDPI, ItiApp.MainFrame.Document.m_firstVDPI);
                    m_bmpThumbnailBack = ItiApp.OcrTemplateBackbmp.Clone() as Bitmap;
                    // The working thumbnail starts as an unmarked clone of the page, so it can be
                    // drawn on without changing the backdrop.
                    m_bmpThumbnail = m_bmpThumbnailBack.Clone() as Bitmap;
                    // Aspect ratios are height/width. Example: a 2480×3508 page gives 1.414
                    // against 1.008 for the 246×248 frame, so the image is taller: height 248,
                    // width (int)(248/1.414)=175, left offset (246-175)/2=35.
                    float rateThum = (Convert.ToSingle(m_bmpThumbnail.Height) / Convert.ToSingle(m_bmpThumbnail.Width));
                    float rateThumback = (Convert.ToSingle(lblthumbnailBack.Height) / Convert.ToSingle(lblthumbnailBack.Width));
                    if (rateThum > rateThumback)
                    {
                        lblthumbnail.Height = lblthumbnailBack.Height;
                        lblthumbnail.Width = (int)(lblthumbnail.Height / rateThum);
                        //位置
                        lblthumbnail.Left = (lblthumbnailBack.Left) + ((lblthumbnailBack.Width - lblthumbnail.Width) / 2);
                        lblthumbnail.Top = lblthumbnailBack.Top;
                    }
                    else
                    {
                        // A wider image fills the frame width, takes height width×ratio, and is
                        // centred vertically.
                        lblthumbnail.Width = lblthumbnailBack.Width;
                        lblthumbnail.Height = (int)(lblthumbnail.Width * rateThum);
                        //位置
                        lblthumbnail.Top = (lblthumbnailBack.Top) + ((lblthumbnailBack.Height - lblthumbnail.Height) / 2);
                        lblthumbnail.Left = lblthumbnailBack.Left ;
                    }
                    // Passing -1 takes the no-highlight branch and shows the plain page.
                    DrawOcrRegionInThumnail(-1);     // サムネイル表示（帳票帯の強調なし）

                    // ファイル名表示部分
                    string sfile = m_lstImgFiles[nImageNum];
                    // Keeps the text after the last backslash; scanner names have none, so
                    // LastIndexOf gives -1 and the whole name is kept. Example: "D:\\in\\a.pdf(2)"
                    // becomes "a.pdf(2)".
                    sfile = sfile.Substring((sfile.LastIndexOf("\\") + 1), (sfile.Length - (sfile.LastIndexOf("\\") + 1)));
                    this.lblFileName.Text = sfile;

                    // 現在件数部分
                    this._minimum = 1;
                    this._maximum = m_lstImgFiles.Count();
                    this._value = nImageNum + 1;
                    UpdateNavControls();
                }

                // 取込済のフラグ
                if (bShowImage) this.m_nCurrentImage = nImageNum;
            }
            catch (Exception)
            {
                //エラー時には、サムネイルを空にしておく。
                lblthumbnailBack.Image = null;
                // The thumbnail is emptied but m_nCurrentImage is left as it was, so the same
                // index can be requested again.
                if (lblthumbnail.Image != null) lblthumbnail.Image.Dispose();
                lblthumbnail.Image = null;
                lblthumbnail.Image = null;
                if (m_bmpThumbnail != null) m_bmpThumbnail.Dispose();
                m_bmpThumbnail = null;
                ItiApp.IsProcessCommandLine = false;
                return;
            }
            finally
            {
                // Runs on every exit from the try block, including the early return after a failed
                // decode.
                ItiApp.IsProcessCommandLine = false;
            }
        }

        /// <summary>
        /// マウスボタンを押した時にイベントが起こる。
        /// </summary>
        private void lblOcrFile_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblOcrFile.Image = Resources.ocrdatafile02;
        }

        /// <summary>
        /// マウスが領域外に出た時にイベントが起こる。
        /// </summary>
        private void lblOcrFile_MouseLeave(object sender, EventArgs e)
        {
            this.lblOcrFile.Image = Resources.ocrdatafile00;
        }

        private void lblOcrFile_MouseHover(object sender, EventArgs e)
        {
            this.lblOcrFile.Image = Resources.ocrdatafile01;
        }

        /// <summary>
        /// ファイルからスキャンする。
        /// </summary>
        private void lblOcrFile_MouseUp(object sender, EventArgs e)
        {
            this.lblOcrFile.Image = Resources.ocrdatafile00;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            string loadFile = "";
            //
            string strFilter = ImageCodec.DecodeFilterString;
            strFilter = strFilter.Replace("*.gif;", "");
            strFilter = strFilter.Replace("GIF Files(*.gif)|*.gif|", "");
            strFilter = strFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
            strFilter = strFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
            strFilter = strFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
            strFilter = strFilter.Replace("ﾌｧｲﾙ", "ファイル");
            strFilter = strFilter.Replace("|すべてのファイル (*.*)|*.*", "");
            strFilter += "||";

            XmlWriterSettings xwSettings = new XmlWriterSettings();
            xwSettings.Encoding = Encoding.UTF8;
            xwSettings.Indent = true;
            xwSettings.IndentChars = ("   ");
            // Request file for the native dialog: a SampleTest root holding the filter, the last
            // image folder from the registry and the PDF DPI.
            XmlWriter xwriter = XmlWriter.Create(ItiApp.WorkPath + "output.XML", xwSettings);
            xwriter.WriteStartElement("SampleTest");
            xwriter.WriteStartElement("Filter");
            xwriter.WriteValue(strFilter);
            xwriter.WriteEndElement();
            xwriter.WriteStartElement("DefaultPath");
            xwriter.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
            xwriter.WriteEndElement();
            xwriter.WriteStartElement("DPI");
            xwriter.WriteValue(ItiRegistry.AutoValue.PDFFileDPI); 
            xwriter.WriteEndElement();
            xwriter.WriteEndElement();
            xwriter.Close();

            // bPopupOpen stays true while the modal native dialog is up and is cleared on both the
            // cancel and the success path.
            ItiApp.MainFrame.bPopupOpen = true;
            if (GetFileOpenNameWithPreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML") == 0)
            {
                ItiApp.MainFrame.bPopupOpen = false;
                m_bProcessing = false;
                return;
            }
            ItiApp.MainFrame.bPopupOpen = false;
            XmlReaderSettings readotion = new XmlReaderSettings();
            readotion.IgnoreWhitespace = true;

            // input.XML is read in a fixed order: FilePath, Dpi (written back to the registry),
            // ImageCount, then that many ImagePath elements; ReadStartElement throws if an element
            // is missing or out of order.
            XmlReader xdomdoc = XmlReader.Create(ItiApp.WorkPath + "input.XML", readotion);
            xdomdoc.ReadStartElement("SampleTest");

            xdomdoc.ReadStartElement("FilePath");
            loadFile = xdomdoc.ReadContentAsString();
            xdomdoc.ReadEndElement();

            xdomdoc.ReadStartElement("Dpi");
            ItiRegistry.AutoValue.PDFFileDPI = xdomdoc.ReadContentAsInt();
            xdomdoc.ReadEndElement();

            xdomdoc.ReadStartElement("ImageCount");
            int count = xdomdoc.ReadContentAsInt();
            xdomdoc.ReadEndElement();

            List<string> imgpath = new List<string>();
            for (int i = 0; i < count; i++)
            {
                xdomdoc.ReadStartElement("ImagePath");
                string sOutPath = xdomdoc.ReadContentAsString();
                imgpath.Add(sOutPath);
                xdomdoc.ReadEndElement();
            }
            xdomdoc.ReadEndElement();
            xdomdoc.Close();

            // Both exchange files are removed so the next dialog call starts without stale
            // answers.
            File.Delete(ItiApp.WorkPath + "input.XML");
            File.Delete(ItiApp.WorkPath + "output.XML");

            if (m_lstImgFiles == null) m_lstImgFiles = new List<string>();
            if (m_lstImgFiles1 == null) m_lstImgFiles1 = new List<string>();
            if (listOcrModifyData == null) listOcrModifyData = new List<OcrTemplateDataModify>();
            //
            int imgindex = m_lstImgFiles.Count();
            // Each page file is moved into the temp folder under a numbered name and shown as the
            // source path plus a 1-based page suffix, such as "(1)", "(2)".
            if (imgpath.Count() > 1)    //マルチページ
            {
                //マルチページ一時ﾌｧｲﾙの複数ﾌｧｲﾙをそれぞれﾃﾝﾌﾟﾚｰﾄ言語用の一時領域に移動する。
                string saveFile = "";
                for (int i = 0; i < imgpath.Count(); i++)
                {
                    m_nMultiCount++;
                    saveFile = ItiApp.OcrTemplateDataTempPath + "MultiImage(" + m_nMultiCount + ").bmp";
                    File.Move(imgpath[i], saveFile);
                    m_lstImgFiles.Add(loadFile + "(" + (i + 1) + ")");
                    m_lstImgFiles1.Add(saveFile);
                    listOcrModifyData.Add(new OcrTemplateDataModify());
                }
            }
            else if (imgpath.Count() == 1)    //シングルページ
            {
                // A single image keeps the path the dialog returned, without moving it into the
                // temp folder.
                m_lstImgFiles.Add(loadFile);
                m_lstImgFiles1.Add(imgpath[0]);
                listOcrModifyData.Add(new OcrTemplateDataModify());
            }
            else
            {
                // Zero returned images adds nothing and leaves the current display untouched.
                m_bProcessing = false;
                return;
            }

            // Shows and recognises the first image added by this load.
            ProcessOcrImageData(imgindex);
            m_bProcessing = false;
        }

        private void lblSaveData_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// ひとつ前のマスタ情報保存
        /// OCR認識結果の保存処理を行う
        /// </summary>
        private void lblSaveData_MouseUp(object sender, MouseEventArgs e)
        {
            // Saves only the current page through the main frame, and does so only when at least
            // one image has been loaded.
            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。

            if (m_lstImgFiles == null || m_lstImgFiles.Count() < 1) return;

            m_bProcessing = true;

            ItiApp.MainFrame.ocrTemplateSavePage();

            m_bProcessing = false;
        }

        private void lblSaveData_MouseHover(object sender, EventArgs e)
        {

        }

        private void lblSaveData_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lblOcrFolder_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblOcrFolder.Image = Resources.ocrdatafolder3;
        }

        private void lblOcrFolder_MouseHover(object sender, EventArgs e)
        {
            this.lblOcrFolder.Image = Resources.ocrdatafolder2;
        }

        private void lblOcrFolder_MouseLeave(object sender, EventArgs e)
        {
            this.lblOcrFolder.Image = Resources.ocrdatafolder1;
        }

        /// <summary>
        /// 読み取りに使うテンプレートを開く。
        /// </summary>
        private void lblOcrFolder_MouseUp(object sender, EventArgs e)
        {
            this.lblOcrFolder.Image = Resources.ocrdatafolder1;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // Hands a file-open request to the main frame's start-up handling, which opens the
            // template that recognition runs against.
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.FileOpen, "", false, false, true);
            m_bProcessing = false;
        }

        /// <summary>処理中フラグ</summary>
        private bool m_bProcessing = false;

        // コントロールをマスクvalueを変更できるように
        private int _maximum = 0;
        public int Maximum
        {
            get { return this._maximum; }
            // Lowering the maximum pulls the minimum and value down with it; e.g. value 5 with
            // maximum set to 3 becomes 3.
            set
            {
                this._maximum = value;
                if (this._minimum > this._maximum)
                    this._minimum = this._maximum;
                if (this._value > this._maximum)
                    this._value = this._maximum;

                this.UpdateNavControls();
            }
        }

        private int _minimum = 0;
        public int Minimum
        {
            get { return this._minimum; }
            // Raising the minimum pushes the maximum and value up, so minimum ≤ value ≤ maximum
            // still holds afterwards.
            set
            {
                this._minimum = value;
                if (this._maximum < this._minimum)
                    this._maximum = this._minimum;
                if (this._value < this._minimum)
                    this._value = this._minimum;

                this.UpdateNavControls();
            }
        }

        private int _value = 0;
        public int Value
        {
            get { return this._value; }
            // Clamps into the range; with range 1..4, Value++ from 4 stays 4 and Value-- from 1
            // stays 1.
            set
            {
                this._value = value;
                if (this._value < this._minimum)
                    this._value = this._minimum;
                if (this._value > this._maximum)
                    this._value = this._maximum;
                this.UpdateNavControls();
            }
        }

        /// <summary>
        /// Each arrow is disabled at its end of the range; when minimum equals maximum (no image or
        /// one image) both are disabled.
        /// </summary>
        private void UpdateNavControls()
        {
            this.btnPrev.Enabled = (this._value != this._minimum);
            this.btnNext.Enabled = (this._value != this._maximum);
            this.btnPrev.Image = this.btnPrev.Enabled ? Resources.ocrdataprev00 : Resources.ocrdataprev01;
            this.btnNext.Image = this.btnNext.Enabled ? Resources.ocrdatanext00 : Resources.ocrdatanext01;

            this.txtNumber.Text = this._value.ToString();
            this.lblTotalCount.Text = this._maximum.ToString();
        }

        /// <summary>
        /// テキストボックス変更後のイベント
        /// </summary>
        private void txtNumber_Validated(object sender, EventArgs e)
        {
            this.Value = Int32.Parse(this.txtNumber.Text);
        }

        /// <summary>
        /// テキストボックスでのキーイベント
        /// エンターキーで変更した時のイベント
        /// </summary>
        private void txtNumber_KeyUp(object sender, KeyEventArgs e)
        {
                // The busy flag is taken for every key release, not only Enter, and released at
                // the end.
                if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
                m_bProcessing = true;

                if (e.KeyCode == Keys.Return)
                {
                    int textValue;
                    // Text that is not a number keeps the current value; out-of-range numbers are
                    // clamped, e.g. "9" with 4 images gives 4 and "0" gives 1.
                    if (!int.TryParse(txtNumber.Text, out textValue))
                        textValue = this.Value;
                    if (textValue > Maximum)
                        textValue = Maximum;
                    else if (textValue < Minimum)
                        textValue = Minimum;
                    txtNumber.Text = textValue.ToString();
                    this.Value = textValue;

                    // With a single image nothing is reloaded, because that image is already
                    // shown.
                    if (m_lstImgFiles != null && m_lstImgFiles.Count () > 1)
                    {
                        // _value is 1-based; _value - 1 is the list index.
                        if (m_lstImgFiles.Count() > _value - 1)
                        {
                            // An image that already has results is only displayed; otherwise it is
                            // recognised on the way in.
                            if(listOcrModifyData[_value - 1].GetData().Count > 0)
                                ProcessOcrImageData(_value - 1, false);
                            else
                                ProcessOcrImageData(_value - 1);   //OCR対象画像を表示
                        }
                    }
                }

                m_bProcessing = false;
        }

        private void btnPrev_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnPrev.Image = Resources.ocrdataprev02;
        }

        private void btnPrev_MouseHover(object sender, EventArgs e)
        {
            this.btnPrev.Image = Resources.ocrdataprev01;
        }

        private void btnPrev_MouseLeave(object sender, EventArgs e)
        {
            this.btnPrev.Image = Resources.ocrdataprev00;
        }

        private void btnPrev_MouseUp(object sender, EventArgs e)
        {
            this.btnPrev.Image = Resources.ocrdataprev00;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // At the first image the clamp keeps the value unchanged, and ProcessOcrImageData then
            // returns early because that index is already shown.
            this.Value--;

            if (m_lstImgFiles != null && m_lstImgFiles.Count() > 1)
            {
                if (m_lstImgFiles.Count() > _value - 1)
                {
                    if (listOcrModifyData[_value - 1].GetData().Count > 0)
                        ProcessOcrImageData(_value - 1, false);
                    else
                        ProcessOcrImageData(_value - 1);   //OCR対象画像を表示
                }
            }
            m_bProcessing = false;
        }

        private void btnNext_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnNext.Image = Resources.ocrdatanext02;
        }

        private void btnNext_MouseHover(object sender, EventArgs e)
        {
            this.btnNext.Image = Resources.ocrdatanext01;
        }

        private void btnNext_MouseLeave(object sender, EventArgs e)
        {
            this.btnNext.Image = Resources.ocrdatanext00;
        }

        private void btnNext_MouseUp(object sender, EventArgs e)
        {
            this.btnNext.Image = Resources.ocrdatanext00;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // At the last image the clamp holds the value at Maximum, so the reload below does
            // nothing.
            this.Value++;

            if (m_lstImgFiles != null && m_lstImgFiles.Count() > 1)
            {
                if (m_lstImgFiles.Count() >  _value - 1)
                {
                    if (listOcrModifyData[_value - 1].GetData().Count > 0)
                        ProcessOcrImageData(_value - 1, false);
                    else
                        ProcessOcrImageData(_value - 1);   //OCR対象画像を表示
                }
            }
            m_bProcessing = false;
        }

        private void lblSaveAllData_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblSaveAllData.Image = Resources.ocrdatasaveall00;
        }

        private void lblSaveAllData_MouseHover(object sender, EventArgs e)
        {
            this.lblSaveAllData.Image = Resources.ocrdatasaveall01;
        }

        private void lblSaveAllData_MouseLeave(object sender, EventArgs e)
        {
            this.lblSaveAllData.Image = Resources.ocrdatasaveall02;
        }

        /// <summary>
        /// マスター情報全ファイル保存
        /// </summary>
        private void lblSaveAllData_MouseUp(object sender, EventArgs e)
        {
            this.lblSaveAllData.Image = Resources.ocrdatasaveall02;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // When the checkbox is checked (the designer default), only the current page is saved
            // and no batch recognition takes place.
            if (this.chkOneSave.Checked)
            {
                if (m_lstImgFiles == null || m_lstImgFiles.Count() < 1)
                {
                    m_bProcessing = false;
                    return;
                }

                ItiApp.MainFrame.ocrTemplateSavePage();

                m_bProcessing = false;
            }
            else
            {
                if (m_lstImgFiles == null || m_lstImgFiles.Count() < 1)
                {
                    m_bProcessing = false;
                    return;
                }

                // Shown without blocking and invalidated so the message can paint before the long
                // loop runs on the UI thread.
                OcrTemplateDataMsg templateDataMsg = new OcrTemplateDataMsg();
                templateDataMsg.Show();
                templateDataMsg.Invalidate();

                // The document's table is cleared first so it receives only the rows gathered in
                // this run.
                ItiApp.MainFrame.Document.RemoveTableForOcrTemplate();
                if (listOcrModifyData.Count > 0)
                {
                    // Images not yet recognised are processed in the background (not shown), then
                    // every image's results are appended to the table in list order.
                    for (int i = 0; i < listOcrModifyData.Count; i++)
                    {
                        if (listOcrModifyData[i].GetData().Count == 0)
                            ProcessOcrImageData(i, true, false);
                        if (listOcrModifyData[i].GetData().Count > 0)
                            ItiApp.MainFrame.Document.CopyOCRTextsToTableForOcrTemplate(listOcrModifyData[i].GetData());
                    }

                    //20211207 ｓｔａｒｔ - レイアウト２列以上で表示される対応
                    for (int i = 0; i < listOcrModifyData[0].GetDataCols(); i++)
                    {
                        ItiApp.MainFrame.View.CreateInsertObjectForOcrTemplate(ItiApp.MainFrame.Document.m_listOCRRegions[i].Region, i + 1, 0);
                    }
                    //20211207 ｅｎｄ   - レイアウト２列以上で表示される対応
                }

                templateDataMsg.Close();
                templateDataMsg.Dispose();

                ItiApp.MainFrame.ocrTemplateSavePage();
                // The table is removed again after the save, so the document goes back to its
                // state from before the batch.
                ItiApp.MainFrame.Document.RemoveTableForOcrTemplate();

                m_bProcessing = false;
            }

        }

        private void lblSaveCSV_XLS_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblSaveCSV_XLS.Image = Resources.ocrdatasavecsv00;
        }

        private void lblSaveCSV_XLS_MouseLeave(object sender, EventArgs e)
        {
            this.lblSaveCSV_XLS.Image = Resources.ocrdatasavecsv02;
        }

        private void lblSaveCSV_XLS_MouseHover(object sender, EventArgs e)
        {
            this.lblSaveCSV_XLS.Image = Resources.ocrdatasavecsv01;
        }

        /// <summary>
        /// マスターデータ csvデータを保存する。
        /// </summary>
        private void lblSaveCSV_XLS_MouseUp(object sender, EventArgs e)
        {
            this.lblSaveCSV_XLS.Image = Resources.ocrdatasavecsv02;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            if (m_lstImgFiles == null || m_lstImgFiles.Count() < 1)
            {
                m_bProcessing = false;
                return;
            }

            OcrTemplateDataMsg templateDataMsg = new OcrTemplateDataMsg();
            templateDataMsg.Show();
            templateDataMsg.Invalidate();

            // Same gathering as the batch branch of save-all, without the column insert step,
            // before export.
            ItiApp.MainFrame.Document.RemoveTableForOcrTemplate();
            for (int i = 0; i < listOcrModifyData.Count; i++)
            {
                if (listOcrModifyData[i].GetData().Count == 0)
                    ProcessOcrImageData(i, true, false);
                if (listOcrModifyData[i].GetData().Count > 0)
                    ItiApp.MainFrame.Document.CopyOCRTextsToTableForOcrTemplate(listOcrModifyData[i].GetData());
            }

            templateDataMsg.Close();
            templateDataMsg.Dispose();

            ItiApp.MainFrame.saveCSV_XLS_Data();
            ItiApp.MainFrame.Document.RemoveTableForOcrTemplate();
            m_bProcessing = false;

        }

        private void lblOcrScanner_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblOcrScanner.Image = Resources.ocrdatascanner02;
        }

        private void lblOcrScanner_MouseLeave(object sender, EventArgs e)
        {
            this.lblOcrScanner.Image = Resources.ocrdatascanner00;
        }

        private void lblOcrScanner_MouseHover(object sender, EventArgs e)
        {
            this.lblOcrScanner.Image = Resources.ocrdatascanner01;
        }

        private void lblOcrScanner_MouseUp(object sender, EventArgs e)
        {
            this.lblOcrScanner.Image = Resources.ocrdatascanner00;

            if (m_bProcessing) return;        //処理中の場合、処理終了まで待つ。
            m_bProcessing = true;

            // When the request is accepted the busy flag stays set until the scan arrives
            // (ShowTemplateDataScannerImage) or is cancelled (CancelTemplateDataScannerImage);
            // only a refused request clears it here.
            bool result = ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", false, false, true);
            if (!result) m_bProcessing = false;
        }

        /// <summary>
        /// スキャナーでスキャンした画像を表示する。
        /// </summary>
        public void ShowTemplateDataScannerImage(string scannerFile)
        {
            if (m_lstImgFiles == null) m_lstImgFiles = new List<string>();
            if (m_lstImgFiles1 == null) m_lstImgFiles1 = new List<string>();

            //マルチページ一時ﾌｧｲﾙをﾃﾝﾌﾟﾚｰﾄ言語用の一時領域に移動する。
            m_nScannerCount++;
            // The scan is moved into the temp folder under a numbered name, and the same name
            // without a folder is used for display, so the file-name label shows all of it.
            string saveFile = ItiApp.OcrTemplateDataTempPath + "スキャナー画像(" + m_nScannerCount + ").bmp";
            File.Move(scannerFile, saveFile);
            m_lstImgFiles.Add("スキャナー画像(" + m_nScannerCount + ")");
            m_lstImgFiles1.Add(saveFile);
            listOcrModifyData.Add(new OcrTemplateDataModify());

            //OCR対象画像を表示
            ProcessOcrImageData(m_lstImgFiles.Count() - 1);
            // Releases the busy flag taken by the scanner button handler.
            m_bProcessing = false;
        }

        /// <summary>
        /// マスターデータ設定 スキャナーでスキャンした画像を取り消して
        /// 表示はそのままになるところを処理なし状態にする
        /// </summary>
        public void CancelTemplateDataScannerImage()
        {
            // Releases the busy flag taken by the scanner button when no image arrives.
            m_bProcessing = false;
        }

        private void lblthumbnail_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// サムネイル内のOCR情報描画
        /// </summary>
        /// <param name="index">描画箇所の行数</param>
        public void DrawOcrRegionInThumnail(int index)
        {
            // No regions or an index outside the region list gives the plain page; -1 is the usual
            // way to ask for that.
            if((null == ItiApp.MainFrame.Document.m_listOCRRegions) || (ItiApp.MainFrame.Document.m_listOCRRegions.Count == 0) || (index < 0) || ((ItiApp.MainFrame.Document.m_listOCRRegions.Count() - 1) < index))
            {
                if (lblthumbnail.Image != null) lblthumbnail.Image.Dispose();
                lblthumbnail.Image = null;
                if (m_bmpThumbnail != null) m_bmpThumbnail.Dispose();
                // Each call starts again from a fresh clone of the unmarked page, so only one
                // region is highlighted at a time.
                m_bmpThumbnail = m_bmpThumbnailBack.Clone() as Bitmap;
                // The picture box gets its own clone, so the image it shows and m_bmpThumbnail are
                // released separately.
                lblthumbnail.Image = m_bmpThumbnail.Clone() as Bitmap;
                lblthumbnail.Invalidate();
            }
            else
            {
                if (lblthumbnail.Image != null) lblthumbnail.Image.Dispose();
                lblthumbnail.Image = null;
                if (m_bmpThumbnail != null) m_bmpThumbnail.Dispose();
                m_bmpThumbnail = m_bmpThumbnailBack.Clone() as Bitmap;
                Graphics chk = Graphics.FromImage(m_bmpThumbnail);
                chk.PageUnit = GraphicsUnit.Pixel;
                // Pen width follows the page DPI: 4 pixels at 96 DPI, 4×300/96 = 12.5 pixels at
                // 300 DPI, so the frame looks the same after scaling.
                Pen pen = new Pen(Color.Red, 4.0f * m_bmpThumbnailBack.HorizontalResolution / 96.0f);

                // Region coordinates are used directly as pixels on the page bitmap, whose size
                // matches the document's first page.
                chk.DrawRectangle(pen, ItiApp.MainFrame.Document.m_listOCRRegions[index].Region.X, ItiApp.MainFrame.Document.m_listOCRRegions[index].Region.Y, ItiApp.MainFrame.Document.m_listOCRRegions[index].Region.Width, ItiApp.MainFrame.Document.m_listOCRRegions[index].Region.Height);
                chk.Dispose();
                chk = null;
                lblthumbnail.Image = m_bmpThumbnail.Clone() as Bitmap;
                lblthumbnail.Invalidate();
                pen.Dispose();
                pen = null;
            }
        }

        private void label3_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // A left click inside label3's strict bounds (x between 106 and 263, y between 106 and
            // 120) toggles chkOneSave, so that part of the picture also works the checkbox.
            if (e.X > 106 && e.Y > 106 && e.X < 263 && e.Y < 120)
            {
                chkOneSave.Checked = (chkOneSave.Checked) ? false : true;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing explicitly, then leaves child
            // controls to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Buttons run their *_MouseUp handlers on Click, and MouseEnter and
        /// MouseHover both call the hover handler; the two thumbnail boxes share position and size,
        /// so the fitted lblthumbnail lies over its lblthumbnailBack frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblClose = new Itipro.extension.LabelEx();
            this.panelMain = new BelneTo.Extension.PanelEx();
            this.chkOneSave = new System.Windows.Forms.CheckBox();
            this.btnNext = new Itipro.extension.LabelEx();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSaveAllData = new Itipro.extension.LabelEx();
            this.btnPrev = new Itipro.extension.LabelEx();
            this.txtNumber = new BelneTo.Extension.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lblFileName = new Itipro.extension.LabelEx();
            this.lblthumbnail = new System.Windows.Forms.PictureBox();
            this.lblthumbnailBack = new System.Windows.Forms.PictureBox();
            this.lblOcrFolder = new Itipro.extension.LabelEx();
            this.lblOcrFile = new Itipro.extension.LabelEx();
            this.lblOcrScanner = new Itipro.extension.LabelEx();
            this.lblSaveCSV_XLS = new Itipro.extension.LabelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblthumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblthumbnailBack)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Yellow;
            this.labelTitle.Location = new System.Drawing.Point(83, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(264, 25);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "手書き書類データ化モード";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.FromArgb(42, 134, 221);
            this.lblClose.Checkable = false;
            this.lblClose.Checked = false;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = Resources.ocrdataclose02;
            this.lblClose.ImageDisabled = null;
            this.lblClose.ImageDown = null;
            this.lblClose.ImageDownChecked = null;
            this.lblClose.ImageHover = null;
            this.lblClose.ImageHoverChecked = null;
            this.lblClose.ImageNormal = Resources.ocrdataclose02;
            this.lblClose.ImageNormalChecked = null;
            this.lblClose.Location = new System.Drawing.Point(24, 58);
            this.lblClose.Name = "lblClose";
            this.lblClose.Selectable = false;
            this.lblClose.Selected = false;
            this.lblClose.Size = new System.Drawing.Size(337, 43);
            this.lblClose.TabIndex = 2;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Mouseup);
            this.lblClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseDown);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblClose_MouseHover);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            this.lblClose.MouseHover += new System.EventHandler(this.lblClose_MouseHover);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoScrollMargin = new System.Drawing.Size(0, 5);
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.chkOneSave);
            this.panelMain.Controls.Add(this.btnNext);
            this.panelMain.Controls.Add(this.lblArrow1);
            this.panelMain.Controls.Add(this.label4);
            this.panelMain.Controls.Add(this.lblSaveAllData);
            this.panelMain.Controls.Add(this.btnPrev);
            this.panelMain.Controls.Add(this.txtNumber);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.lblTotalCount);
            this.panelMain.Controls.Add(this.lblFileName);
            this.panelMain.Controls.Add(this.lblthumbnail);
            this.panelMain.Controls.Add(this.lblthumbnailBack);
            this.panelMain.Controls.Add(this.lblOcrFolder);
            this.panelMain.Controls.Add(this.lblOcrFile);
            this.panelMain.Controls.Add(this.lblOcrScanner);
            this.panelMain.Controls.Add(this.lblSaveCSV_XLS);
            this.panelMain.Controls.Add(this.label3);
            this.panelMain.Controls.Add(this.label5);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Location = new System.Drawing.Point(14, 118);
            this.panelMain.MaximumSize = new System.Drawing.Size(400, 860);
            this.panelMain.MinimumSize = new System.Drawing.Size(0, 6);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(386, 860);
            this.panelMain.TabIndex = 4;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // chkOneSave
            // 
            this.chkOneSave.AutoSize = true;
            this.chkOneSave.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.chkOneSave.Checked = true;
            this.chkOneSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOneSave.Location = new System.Drawing.Point(98, 676);
            this.chkOneSave.Name = "chkOneSave";
            this.chkOneSave.Size = new System.Drawing.Size(15, 14);
            this.chkOneSave.TabIndex = 38;
            this.chkOneSave.TabStop = false;
            this.chkOneSave.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.btnNext.Checkable = false;
            this.btnNext.Checked = false;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.ForeColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = Resources.ocrdatanext00;
            this.btnNext.ImageDisabled = null;
            this.btnNext.ImageDown = null;
            this.btnNext.ImageDownChecked = null;
            this.btnNext.ImageHover = null;
            this.btnNext.ImageHoverChecked = null;
            this.btnNext.ImageNormal = Resources.ocrdatanext00;
            this.btnNext.ImageNormalChecked = null;
            this.btnNext.Location = new System.Drawing.Point(228, 486);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Selectable = false;
            this.btnNext.Selected = false;
            this.btnNext.Size = new System.Drawing.Size(32, 32);
            this.btnNext.TabIndex = 29;
            this.btnNext.Click += new System.EventHandler(this.btnNext_MouseUp);
            this.btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNext_MouseDown);
            this.btnNext.MouseEnter += new System.EventHandler(this.btnNext_MouseHover);
            this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
            this.btnNext.MouseHover += new System.EventHandler(this.btnNext_MouseHover);
            // 
            // lblArrow1
            // 
            this.lblArrow1.Image = Resources.ocr_arrow;
            this.lblArrow1.Location = new System.Drawing.Point(143, 533);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(90, 35);
            this.lblArrow1.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 35;
            // 
            // lblSaveAllData
            // 
            this.lblSaveAllData.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblSaveAllData.Checkable = false;
            this.lblSaveAllData.Checked = false;
            this.lblSaveAllData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveAllData.Image = Resources.ocrdatasaveall02;
            this.lblSaveAllData.ImageDisabled = null;
            this.lblSaveAllData.ImageDown = null;
            this.lblSaveAllData.ImageDownChecked = null;
            this.lblSaveAllData.ImageHover = null;
            this.lblSaveAllData.ImageHoverChecked = null;
            this.lblSaveAllData.ImageNormal = Resources.ocrdatasaveall02;
            this.lblSaveAllData.ImageNormalChecked = null;
            this.lblSaveAllData.Location = new System.Drawing.Point(32, 617);
            this.lblSaveAllData.Name = "lblSaveAllData";
            this.lblSaveAllData.Selectable = false;
            this.lblSaveAllData.Selected = false;
            this.lblSaveAllData.Size = new System.Drawing.Size(309, 40);
            this.lblSaveAllData.TabIndex = 33;
            this.lblSaveAllData.Click += new System.EventHandler(this.lblSaveAllData_MouseUp);
            this.lblSaveAllData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSaveAllData_MouseDown);
            this.lblSaveAllData.MouseEnter += new System.EventHandler(this.lblSaveAllData_MouseHover);
            this.lblSaveAllData.MouseLeave += new System.EventHandler(this.lblSaveAllData_MouseLeave);
            this.lblSaveAllData.MouseHover += new System.EventHandler(this.lblSaveAllData_MouseHover);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.btnPrev.Checkable = false;
            this.btnPrev.Checked = false;
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrev.Image = Resources.ocrdataprev00;
            this.btnPrev.ImageDisabled = null;
            this.btnPrev.ImageDown = null;
            this.btnPrev.ImageDownChecked = null;
            this.btnPrev.ImageHover = null;
            this.btnPrev.ImageHoverChecked = null;
            this.btnPrev.ImageNormal = Resources.ocrdataprev00;
            this.btnPrev.ImageNormalChecked = null;
            this.btnPrev.Location = new System.Drawing.Point(101, 486);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Selectable = false;
            this.btnPrev.Selected = false;
            this.btnPrev.Size = new System.Drawing.Size(32, 32);
            this.btnPrev.TabIndex = 25;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_MouseUp);
            this.btnPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPrev_MouseDown);
            this.btnPrev.MouseEnter += new System.EventHandler(this.btnPrev_MouseHover);
            this.btnPrev.MouseLeave += new System.EventHandler(this.btnPrev_MouseLeave);
            this.btnPrev.MouseHover += new System.EventHandler(this.btnPrev_MouseHover);
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(141, 493);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(40, 20);
            this.txtNumber.TabIndex = 26;
            this.txtNumber.TabStop = false;
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNumber_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.label1.Location = new System.Drawing.Point(181, 496);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "/";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblTotalCount.Location = new System.Drawing.Point(189, 496);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(40, 13);
            this.lblTotalCount.TabIndex = 28;
            this.lblTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblFileName.Checkable = false;
            this.lblFileName.Checked = false;
            this.lblFileName.ImageDisabled = null;
            this.lblFileName.ImageDown = null;
            this.lblFileName.ImageDownChecked = null;
            this.lblFileName.ImageHover = null;
            this.lblFileName.ImageHoverChecked = null;
            this.lblFileName.ImageNormal = null;
            this.lblFileName.ImageNormalChecked = null;
            this.lblFileName.Location = new System.Drawing.Point(61, 466);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Selectable = false;
            this.lblFileName.Selected = false;
            this.lblFileName.Size = new System.Drawing.Size(244, 15);
            this.lblFileName.TabIndex = 24;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblthumbnail
            // 
            this.lblthumbnail.BackColor = System.Drawing.Color.Gray;
            this.lblthumbnail.Location = new System.Drawing.Point(60, 205);
            this.lblthumbnail.Name = "lblthumbnail";
            this.lblthumbnail.Size = new System.Drawing.Size(246, 248);
            this.lblthumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lblthumbnail.TabIndex = 22;
            this.lblthumbnail.TabStop = false;
            // 
            // lblthumbnailBack
            // 
            this.lblthumbnailBack.BackColor = System.Drawing.Color.Gray;
            this.lblthumbnailBack.Location = new System.Drawing.Point(60, 205);
            this.lblthumbnailBack.Name = "lblthumbnailBack";
            this.lblthumbnailBack.Size = new System.Drawing.Size(246, 248);
            this.lblthumbnailBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.lblthumbnailBack.TabIndex = 23;
            this.lblthumbnailBack.TabStop = false;
            // 
            // lblOcrFolder
            // 
            this.lblOcrFolder.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblOcrFolder.Checkable = false;
            this.lblOcrFolder.Checked = false;
            this.lblOcrFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOcrFolder.Image = Resources.ocrdatafolder1;
            this.lblOcrFolder.ImageDisabled = null;
            this.lblOcrFolder.ImageDown = null;
            this.lblOcrFolder.ImageDownChecked = null;
            this.lblOcrFolder.ImageHover = null;
            this.lblOcrFolder.ImageHoverChecked = null;
            this.lblOcrFolder.ImageNormal = Resources.ocrdatafolder1;
            this.lblOcrFolder.ImageNormalChecked = null;
            this.lblOcrFolder.Location = new System.Drawing.Point(49, 47);
            this.lblOcrFolder.Name = "lblOcrFolder";
            this.lblOcrFolder.Selectable = false;
            this.lblOcrFolder.Selected = false;
            this.lblOcrFolder.Size = new System.Drawing.Size(84, 84);
            this.lblOcrFolder.TabIndex = 21;
            this.lblOcrFolder.Click += new System.EventHandler(this.lblOcrFolder_MouseUp);
            this.lblOcrFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOcrFolder_MouseDown);
            this.lblOcrFolder.MouseEnter += new System.EventHandler(this.lblOcrFolder_MouseHover);
            this.lblOcrFolder.MouseLeave += new System.EventHandler(this.lblOcrFolder_MouseLeave);
            this.lblOcrFolder.MouseHover += new System.EventHandler(this.lblOcrFolder_MouseHover);
            // 
            // lblOcrFile
            // 
            this.lblOcrFile.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblOcrFile.Checkable = false;
            this.lblOcrFile.Checked = false;
            this.lblOcrFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOcrFile.Image = Resources.ocrdatafile00;
            this.lblOcrFile.ImageDisabled = null;
            this.lblOcrFile.ImageDown = null;
            this.lblOcrFile.ImageDownChecked = null;
            this.lblOcrFile.ImageHover = null;
            this.lblOcrFile.ImageHoverChecked = null;
            this.lblOcrFile.ImageNormal = Resources.ocrdatafile00;
            this.lblOcrFile.ImageNormalChecked = null;
            this.lblOcrFile.Location = new System.Drawing.Point(141, 47);
            this.lblOcrFile.Name = "lblOcrFile";
            this.lblOcrFile.Selectable = false;
            this.lblOcrFile.Selected = false;
            this.lblOcrFile.Size = new System.Drawing.Size(84, 84);
            this.lblOcrFile.TabIndex = 20;
            this.lblOcrFile.Click += new System.EventHandler(this.lblOcrFile_MouseUp);
            this.lblOcrFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOcrFile_MouseDown);
            this.lblOcrFile.MouseEnter += new System.EventHandler(this.lblOcrFile_MouseHover);
            this.lblOcrFile.MouseLeave += new System.EventHandler(this.lblOcrFile_MouseLeave);
            this.lblOcrFile.MouseHover += new System.EventHandler(this.lblOcrFile_MouseHover);
            // 
            // lblOcrScanner
            // 
            this.lblOcrScanner.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblOcrScanner.Checkable = false;
            this.lblOcrScanner.Checked = false;
            this.lblOcrScanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOcrScanner.Image = Resources.ocrdatascanner00;
            this.lblOcrScanner.ImageDisabled = null;
            this.lblOcrScanner.ImageDown = null;
            this.lblOcrScanner.ImageDownChecked = null;
            this.lblOcrScanner.ImageHover = null;
            this.lblOcrScanner.ImageHoverChecked = null;
            this.lblOcrScanner.ImageNormal = Resources.ocrdatascanner00;
            this.lblOcrScanner.ImageNormalChecked = null;
            this.lblOcrScanner.Location = new System.Drawing.Point(233, 47);
            this.lblOcrScanner.Name = "lblOcrScanner";
            this.lblOcrScanner.Selectable = false;
            this.lblOcrScanner.Selected = false;
            this.lblOcrScanner.Size = new System.Drawing.Size(84, 84);
            this.lblOcrScanner.TabIndex = 19;
            this.lblOcrScanner.Click += new System.EventHandler(this.lblOcrScanner_MouseUp);
            this.lblOcrScanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOcrScanner_MouseDown);
            this.lblOcrScanner.MouseEnter += new System.EventHandler(this.lblOcrScanner_MouseHover);
            this.lblOcrScanner.MouseLeave += new System.EventHandler(this.lblOcrScanner_MouseLeave);
            this.lblOcrScanner.MouseHover += new System.EventHandler(this.lblOcrScanner_MouseHover);
            // 
            // lblSaveCSV_XLS
            // 
            this.lblSaveCSV_XLS.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.lblSaveCSV_XLS.Checkable = false;
            this.lblSaveCSV_XLS.Checked = false;
            this.lblSaveCSV_XLS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveCSV_XLS.Image = Resources.ocrdatasavecsv02;
            this.lblSaveCSV_XLS.ImageDisabled = null;
            this.lblSaveCSV_XLS.ImageDown = null;
            this.lblSaveCSV_XLS.ImageDownChecked = null;
            this.lblSaveCSV_XLS.ImageHover = null;
            this.lblSaveCSV_XLS.ImageHoverChecked = null;
            this.lblSaveCSV_XLS.ImageNormal = Resources.ocrdatasavecsv02;
            this.lblSaveCSV_XLS.ImageNormalChecked = null;
            this.lblSaveCSV_XLS.Location = new System.Drawing.Point(32, 757);
            this.lblSaveCSV_XLS.Name = "lblSaveCSV_XLS";
            this.lblSaveCSV_XLS.Selectable = false;
            this.lblSaveCSV_XLS.Selected = false;
            this.lblSaveCSV_XLS.Size = new System.Drawing.Size(309, 40);
            this.lblSaveCSV_XLS.TabIndex = 5;
            this.lblSaveCSV_XLS.Click += new System.EventHandler(this.lblSaveCSV_XLS_MouseUp);
            this.lblSaveCSV_XLS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSaveCSV_XLS_MouseDown);
            this.lblSaveCSV_XLS.MouseEnter += new System.EventHandler(this.lblSaveCSV_XLS_MouseHover);
            this.lblSaveCSV_XLS.MouseLeave += new System.EventHandler(this.lblSaveCSV_XLS_MouseLeave);
            this.lblSaveCSV_XLS.MouseHover += new System.EventHandler(this.lblSaveCSV_XLS_MouseHover);
            // 
            // label3
            // 
            this.label3.Image = Resources.ocrtemplatedata_L_2;
            this.label3.Location = new System.Drawing.Point(9, 569);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(353, 136);
            this.label3.TabIndex = 30;
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label3_MouseUp);
            // 
            // label5
            // 
            this.label5.Image = Resources.ocrtemplatedata_L_3;
            this.label5.Location = new System.Drawing.Point(9, 722);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(353, 93);
            this.label5.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Image = Resources.ocrtemplatedata_L_1;
            this.label2.Location = new System.Drawing.Point(6, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(353, 530);
            this.label2.TabIndex = 18;
            // 
            // OCRTemplateData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(42, 134, 221);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.labelTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OCRTemplateData";
            this.Size = new System.Drawing.Size(414, 1000);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblthumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblthumbnailBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
