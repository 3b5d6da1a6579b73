using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Jalrelin.resources;
using BelneTo.MainClasses;
using BelneTo.Objects;
using System.Drawing.Imaging;
using System.Xml;
using BelneTo.Extension;
using BelneTo.PropSheet;
using System.IO;
namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
        /// <summary>
        /// Removes the selected object when it was drawn narrower or lower than 9 × scaleValue, and
        /// returns the tool to select mode. The create type is stored whether or not the object is
        /// removed.
        /// </summary>
        private void ClearSmallSizeObject(object sender, ItiEnumCreateOption createType, int scaleValue = 1)
        {
            RectangleF _rect = _selected_objects[0].Region;
            if (_rect.Width < 9 * scaleValue || _selected_objects[0].Region.Height < 9 * scaleValue)
            {
                Document.m_listObjects.Remove(_selected_objects[0]);
                ClearSelectObjectList(sender, true);
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                m_itiCreateOption = ItiEnumCreateOption.select;
            }
            enumprecreate = createType;
        }
        /// <summary>
        /// "画像の取り込み"
        /// </summary>
        /// <param name="iType"></param>
        public void ReadCaptureFile(ItiInputImageType iType)
        {
            // The main window is minimized so the region capture sees the screen behind it. Both
            // paths that follow restore it, except a cancelled capture during CHANGE_IMAGE, which
            // returns while the window is still minimized.
            ItiApp.MainFrame.WindowState = FormWindowState.Minimized;
            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
            {
                ItiApp.MainFrame.ObjectOrderBack();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            // The size of the object just drawn is kept as the last object size before any image
            // is read.
            ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
            // ビットマップ作成中はFalseを設定
            _selected_objects[0].m_bIsCreating = false;
            // キャプチャーすると"画像なし"に見えないので、Imageプロパティをいじる前に措置
            if (iType == ItiInputImageType.INPUT_IMAGE)
            {
                (_selected_objects[0] as ItiImage).NoImage = true;
            }
            _selected_objects[0].Invalidate();

            IntPtr hBdiIntPtr = GetSnapType(eSnapType.CT_REGION);
            // A zero handle means the capture was cancelled. For a new image the input dialog is
            // shown instead; for a replaced image nothing changes.
            if (hBdiIntPtr != new IntPtr(0))
            {
                Bitmap _temp = System.Drawing.Image.FromHbitmap(hBdiIntPtr);
                if (_temp== null)
                    return;

                if (iType == ItiInputImageType.CHANGE_IMAGE)
                {
                    // The undo state is saved before the Image property is overwritten, so
                    // replacing an image can be undone.
                    ItiUndoRedoAction.Add(_document, 0, int.MaxValue);
                }
                ItiImage _imgObj = (ItiImage)_selected_objects[0];
                _imgObj.Image = _temp;
            }
            else
            {
                if (iType != ItiInputImageType.CHANGE_IMAGE)
                {
                    ItiApp.MainFrame.WindowState = FormWindowState.Maximized;
                    ItiInputImage frm = new ItiInputImage(iType) { StartPosition = FormStartPosition.CenterScreen };
                    frm.ShowDialog(ItiApp.MainFrame);
                }
                return;
            }
            ItiApp.MainFrame.WindowState = FormWindowState.Maximized;
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }
        
        /// <summary>
        /// Leaves creation mode and marks the object as "no image" only when it has no picture yet,
        /// so an existing picture stays shown.
        /// </summary>
        public void ReadImageCancel(ItiInputImageType iType)
        {
            _selected_objects[0].m_bIsCreating = false;
            if ((_selected_objects[0] as ItiImage).Image == null)
            {
                (_selected_objects[0] as ItiImage).NoImage = true;
            }
            _selected_objects[0].Invalidate();
        }
        /// <summary>
        /// "画像ファイルを開く"
        /// </summary>
        /// <param name="iType"></param> 
        public void ReadImageFile(ItiInputImageType iType)
        {
            #region xmlで引数を指定しファイルを開く
            //xmlで引数を指定しファイルを開く
            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
            {
                ItiApp.MainFrame.ObjectOrderBack();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
            // ビットマップ作成中はFalseを設定
            _selected_objects[0].m_bIsCreating = false;
            // キャプチャーすると"画像なし"に見えないので、Imageプロパティをいじる前に措置
            if (iType == ItiInputImageType.INPUT_IMAGE)
            {
                (_selected_objects[0] as ItiImage).NoImage = true;
            }
            _selected_objects[0].Invalidate();

            String temp = "";
            Bitmap _tem = null;

            try
            {
                string strFilter = ImageCodec.DecodeFilterString;

                // Each "*.gif;" is removed once, so the filter from ImageCodec must contain it at
                // least twice; with fewer, IndexOf returns -1 and Remove throws, which the general
                // catch reports as an unreadable image.
                int iIndex = strFilter.IndexOf("*.gif;");
                strFilter = strFilter.Remove(iIndex, 6);
                iIndex = strFilter.IndexOf("*.gif;");
                strFilter = strFilter.Remove(iIndex, 6);
                // The GIF entry is matched by exact text, so 23 must stay equal to the length of
                // "GIF Files(*.gif)|*.gif|"; changing the label in ImageCodec breaks this line.
                strFilter = strFilter.Remove(strFilter.IndexOf("GIF Files(*.gif)|*.gif|"), 23);
                strFilter = strFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                strFilter = strFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                strFilter = strFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                strFilter = strFilter.Replace("ﾌｧｲﾙ", "ファイル");
                strFilter = strFilter.Replace("|すべてのファイル (*.*)|*.*", "");
                
                // The filter is closed with "||" before it is written into outputImage.XML for the
                // preview dialog.
                strFilter += "||";

                // XMLを作成
                // inputImage.xmlはdllから読み取るだけで作成はない
                //対応拡張子を渡す
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = System.Text.Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";
                XmlWriter writer = XmlWriter.Create(ItiApp.WorkPath + "outputImage.XML", settings);
                writer.WriteStartElement("SampleTest");
                writer.WriteStartElement("Filter");
                writer.WriteValue(strFilter);
                writer.WriteEndElement();
                writer.WriteStartElement("DefaultPath");
                writer.WriteValue(ItiRegistry.AutoValue.PreviousImageObjectPath);
                writer.WriteEndElement();
                writer.WriteStartElement("DPI");
                writer.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();
                writer = null;
                settings = null;


                //XMLで引数指定して、DLLよびだし
                //拡張子、デフォルトパス、入力するファイルパスを渡す
                ItiApp.MainFrame.bPopupOpen = true;
                // A return of 0 is taken as "nothing chosen": inputImage.XML is not read and,
                // except when replacing an image, the input dialog is shown instead.
                if (GetFileOpenNameWithPreview(ItiApp.WorkPath + "outputImage.XML", ItiApp.WorkPath + "inputImage.XML") == 0)
                {
                    ItiApp.MainFrame.bPopupOpen = false;
                    if (iType != ItiInputImageType.CHANGE_IMAGE)
                    {
                        ItiInputImage frm = new ItiInputImage(iType) { StartPosition = FormStartPosition.CenterScreen };
                        frm.ShowDialog(ItiApp.MainFrame);
                    }
                    return;
                }


                ItiApp.MainFrame.bPopupOpen = false;

                //設定
                XmlReaderSettings settings2 = new XmlReaderSettings();
                settings2.IgnoreWhitespace = true;
                XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "inputImage.XML", settings2);
                // Elements are read strictly in order (FilePath, Dpi, ImageCount, then ImageCount
                // ImagePath entries); any other order or a missing element throws and ends in the
                // general catch.
                reader.ReadStartElement("SampleTest");
                //読み込みファイルパス
                reader.ReadStartElement("FilePath");
                temp = reader.ReadContentAsString();
                reader.ReadEndElement();
                //DPI
                reader.ReadStartElement("Dpi");
                // The DPI picked in the dialog is stored back into the registry value, so it
                // becomes the default written to outputImage.XML next time.
                ItiRegistry.AutoValue.PDFFileDPI = reader.ReadContentAsInt();
                reader.ReadEndElement();

                //読み込み画像数
                reader.ReadStartElement("ImageCount");
                int _imageCount = reader.ReadContentAsInt();
                reader.ReadEndElement();

                //読み込みファイルパス
                List<string> _pagePath = new List<string>();
                for (int index = 0; index < _imageCount; index++)
                {
                    reader.ReadStartElement("ImagePath");
                    string _path = reader.ReadContentAsString();
                    _pagePath.Add(_path);
                    reader.ReadEndElement();
                }
                reader.ReadEndElement();
                reader.Close();
                reader = null;
                settings2 = null;
                //読み込んだファイルパスと画像パスが一致しない場合、画像を固定名のbmpファイルにコピーして元の画像を削除する
                string _imagePath;
                // When the first page path differs from the chosen file, that page is moved to a
                // fixed name in its own folder and its temporary file is deleted. With an
                // ImageCount of 0, _pagePath[0] throws.
                if (_pagePath[0] != temp)
                {
                    // LastIndexOf("\\") + 1 keeps the trailing separator, e.g. "C:\w\p1.bmp" gives
                    // "C:\w\". A path with no backslash gives 0, so the copy lands in the current
                    // directory.
                    _imagePath = _pagePath[0].Substring(0, _pagePath[0].LastIndexOf("\\") + 1);
                    _imagePath += "RandomImageObj.bmp";
                    if (File.Exists(_imagePath))
                        File.Delete(_imagePath);

                    File.Copy(_pagePath[0], _imagePath, true);
                    File.Delete(_pagePath[0]);
                    _pagePath.RemoveAt(0);
                }
                else
                {
                    _imagePath = _pagePath[0];
                    _pagePath.RemoveAt(0);
                }
                // The chosen file's path, not the page path, is remembered as the default for the
                // next open.
                ItiRegistry.AutoValue.PreviousImageObjectPath = temp;
                _tem = null;
                _tem = ImageCodec.Decode(_imagePath);
                // Only PDFs get the DPI stamped onto the decoded bitmap, since the decoder does
                // not apply the chosen DPI to them; other formats keep the resolution they were
                // decoded with.
                if (temp.ToLower().EndsWith(".pdf")) //全解像度でDecodeすると、pdfだけDPIでDecodeしてくれないので、pdfだけ指定したDPIでDecodeさせる
                {
                    _tem.SetResolution(ItiRegistry.AutoValue.PDFFileDPI, ItiRegistry.AutoValue.PDFFileDPI);
                }
                if (_tem == null)
                {
                    throw new System.SystemException();
                }

                // An undo entry is recorded only when an existing image is replaced, and only
                // after decoding succeeded, so a failed load adds no undo step.
                if (iType == ItiInputImageType.CHANGE_IMAGE)
                {
                    ItiUndoRedoAction.Add(_document, 0, int.MaxValue);
                }

                ItiImage _imgObj = (ItiImage)_selected_objects[0];
                _imgObj.Image = _tem;
            }
            catch (System.OutOfMemoryException)
            {
                // A bitmap decoded before the OutOfMemoryException is disposed here before the
                // message, then a forced full collection frees what is left.
                if (_tem != null)
                {
                    _tem.Dispose(); // ここでDispose(?)しないとMisMatchAddrException
                    _tem = null;

                }
                // Both messages show only the file name, the text after the last backslash. If the
                // failure happens before temp is set, temp is "" and the name is empty.
                MessageBox.Show("メモリが不足しているため、" + temp.Substring(temp.LastIndexOf("\\") + 1, temp.Length - temp.LastIndexOf("\\") - 1) + "を読み込めません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.GC.Collect(2, GCCollectionMode.Forced);
            }
            catch (Exception e)
            {

                MessageBox.Show(temp.Substring(temp.LastIndexOf("\\") + 1, temp.Length - temp.LastIndexOf("\\") - 1) + Properties.Resources.InvalidBackImageName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                String str = e.ToString();
            }
            _selected_objects[0].Invalidate();
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }
        #endregion
        /// <summary>
        /// Applies the same preparation as capture and file open, then hands off to the main
        /// frame's scanner reader and returns its result.
        /// </summary>
        public bool ReadScanner(ItiInputImageType iType)
        {
            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
            {
                ItiApp.MainFrame.ObjectOrderBack();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
            // ビットマップ作成中はFalseを設定
            _selected_objects[0].m_bIsCreating = false;
            // キャプチャーすると"画像なし"に見えないので、Imageプロパティをいじる前に措置
            if (iType == ItiInputImageType.INPUT_IMAGE)
            {
                (_selected_objects[0] as ItiImage).NoImage = true;
            }
            _selected_objects[0].Invalidate();

            return ItiApp.MainFrame.ReadScannerImage(iType);
        }
    }
}
