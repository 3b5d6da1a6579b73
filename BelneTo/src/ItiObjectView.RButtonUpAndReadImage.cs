/*
 * Handles two view actions: a right-button release over a spreadsheet control, and finishing or
 * cancelling the image of a newly created or replaced image object. On right-button release, the
 * cursor is mapped into workspace document coordinates, and any rectangle found there is bound to
 * the column that MainFrame recorded at right-button down. ReadImageFile writes the file filter,
 * the previous path and the PDF DPI to outputImage.XML in the work folder. It passes that file and
 * inputImage.XML to a preview open dialog, then reads back the chosen path, the DPI and a list of
 * image paths. The first listed image is decoded and placed on the first selected object, which
 * both image methods treat as an ItiImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.Properties;

namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
        #region Transform Operations

        /// <summary>
        /// Only an FpSpread sender is handled, and the point comes from Cursor.Position rather than
        /// e.Location, converted to workspace client coordinates, so the hit test runs on the
        /// workspace although the event came from the grid.
        /// </summary>
        public void On_RButtonUp(object sender, MouseEventArgs e)
        {
            if (!(sender is FpSpread))
                return;

            PointF pt;
            Point screenLocation = Cursor.Position;
            Background background = ItiApp.MainFrame.Workspace;
            screenLocation = background.PointToClient(screenLocation);
            // Document units are used unless pixel-unit display is set, in which case logic pixels
            // are used; the hit test below receives whichever this picks.
            if (!ItiDocument.DisplaySystemPixelUnit)
                pt = ConvertToUnitPoint(screenLocation);
            else
                pt = ConvertToLogicPixel(screenLocation);

            //背景が表示されている場合はオブジェクトと背景の描画位置がずれるのを補正
            if (Document.BackgroundImage != null)
            {
                // The shift is half the background size, for example 800x600 moves the point by
                // (-400, -300); integer division makes an 801-wide image shift by 400.
                pt.X -= Document.BackgroundImage.Width / 2;
                pt.Y -= Document.BackgroundImage.Height / 2;
            }


            ItiDrawObject hitObj = GetObjectOnPoint(pt, background, true, false, false);

            //オブジェクトを描画する前に表示倍率が変更された場合等の処理
            if (hitObj == null)
                return;

            if (hitObj is ItiRect)
            {
                ItiRect itiRect = (ItiRect) hitObj;

                // The column saved by MainFrame when the button went down becomes the rectangle's
                // field index, and the rectangle is redrawn and the property sheet refreshed so
                // the new binding shows.
                itiRect.TableFieldIndex = ItiApp.MainFrame.m_nRDownCol;
                itiRect.Invalidate();
                ItiApp.MainFrame.ShowProperty();
            }

        }

        #endregion
        #region CreateObject


        #region input image object


        /// <summary>
        /// Ends the creating state of the first selected object without loading anything; the
        /// INPUT_IMAGE branch is empty, so every type gets the same handling, and NoImage is set
        /// only when the object holds no Image.
        /// </summary>
        public void ReadImageCancel(ItiInputImageType iType)
        {
            if (iType == ItiInputImageType.INPUT_IMAGE)
            {
            }
            _selected_objects[0].m_bIsCreating = false;
            if ((_selected_objects[0] as ItiImage).Image == null)
            {
                ((ItiImage)_selected_objects[0]).NoImage = true;
            }
            _selected_objects[0].Invalidate();
        }

        /// <summary>
        /// "画像ファイルを開く"
        /// </summary>
        /// <param name="iType"></param>
        public void ReadImageFile(ItiInputImageType iType)
        {
            // Unless new objects go on top by setting, the object is moved back first.
            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                ItiApp.MainFrame.ObjectOrderBack();

            ItiApp.MainFrame._iti6document.IsModified = true;
            // The last-object size and the end of the creating state are recorded before the
            // dialog, so they hold even if the user loads nothing or decoding fails.
            ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
            _selected_objects[0].m_bIsCreating = false;

            // NoImage is set before the dialog for a new image, and nothing in this method resets
            // it.
            if (iType == ItiInputImageType.INPUT_IMAGE)
            {
                ((_selected_objects[0] as ItiImage)).NoImage = true;
            }
            _selected_objects[0].Invalidate();

            String strFileNameDisp = "";
            Bitmap bmpRead = null;

            try
            {
                // The decoder's filter list is edited for the dialog: two "*.gif;" entries and the
                // 23-character GIF line are removed, TIF/TIFF and JPG/JPEG lines are merged, and
                // the all-files entry is dropped; if a text to remove is absent, IndexOf gives -1,
                // Remove throws, and the general catch below reports it.
                string filterStr = ImageCodec.DecodeFilterString;

                int idx = filterStr.IndexOf("*.gif;");
                filterStr = filterStr.Remove(idx, 6);

                idx = filterStr.IndexOf("*.gif;");
                filterStr = filterStr.Remove(idx, 6);

                filterStr = filterStr.Remove(filterStr.IndexOf("GIF Files(*.gif)|*.gif|"), 23);

                filterStr = filterStr.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)",
                    "対応する画像ファイル");

                filterStr = filterStr.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|",
                    "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");

                filterStr = filterStr.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|",
                    "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");

                filterStr = filterStr.Replace("ﾌｧｲﾙ", "ファイル");

                filterStr = filterStr.Replace("|すべてのファイル (*.*)|*.*", "");

                filterStr += "||";

                var xmlWS = new XmlWriterSettings
                {
                    Encoding = Encoding.UTF8,
                    Indent = true,
                    IndentChars = "   "
                };

                // The request file holds SampleTest with Filter, DefaultPath and DPI, and
                // XmlWriter.Create overwrites it on each call.
                XmlWriter xmlWriter = XmlWriter.Create(ItiApp.WorkPath + "outputImage.XML", xmlWS);

                xmlWriter.WriteStartElement("SampleTest");

                xmlWriter.WriteStartElement("Filter");
                xmlWriter.WriteValue(filterStr);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("DefaultPath");
                xmlWriter.WriteValue(ItiRegistry.AutoValue.PreviousImageObjectPath);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("DPI");
                xmlWriter.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();
                xmlWriter.Close();
                xmlWriter = null;
                xmlWS = null;

                ItiApp.MainFrame.bPopupOpen = true;
                // A result of 0 skips reading the reply. For any type but CAPTURESNAP, the
                // ItiInputImage dialog is shown modally with drag-and-drop blocked. The return
                // also skips the redraw and refresh at the end.
                if (GetFileOpenNameWithPreview(ItiApp.WorkPath + "outputImage.XML", ItiApp.WorkPath + "inputImage.XML") ==
                    0)
                {
                    ItiApp.MainFrame.bPopupOpen = false;

                    if (iType != ItiInputImageType.CAPTURESNAP)
                    {
                        ItiInputImage input_Image = new ItiInputImage(iType);
                        input_Image.StartPosition = FormStartPosition.CenterScreen;
                        ItiApp.MainFrame.bDisable_dragdrop = true;
                        input_Image.ShowDialog(ItiApp.MainFrame);
                        ItiApp.MainFrame.bDisable_dragdrop = false;
                    }
                    return;
                }

                ItiApp.MainFrame.bPopupOpen = false;

                // The reply must contain FilePath, Dpi, ImageCount and then that many ImagePath
                // elements, in that order; any other layout makes ReadStartElement throw into the
                // general catch. The DPI read here replaces the stored setting.
                var xmlRS = new XmlReaderSettings();
                xmlRS.IgnoreWhitespace = true;
                XmlReader xmlReader = XmlReader.Create(ItiApp.WorkPath + "inputImage.XML", xmlRS);

                xmlReader.ReadStartElement("SampleTest");

                xmlReader.ReadStartElement("FilePath");
                strFileNameDisp = xmlReader.ReadContentAsString();
                xmlReader.ReadEndElement();

                xmlReader.ReadStartElement("Dpi");
                ItiRegistry.AutoValue.PDFFileDPI = xmlReader.ReadContentAsInt();
                xmlReader.ReadEndElement();

                xmlReader.ReadStartElement("ImageCount");
                int ImageCount = xmlReader.ReadContentAsInt();
                xmlReader.ReadEndElement();

                List<string> fileNameList = new List<string>();
                for (int i = 0; i < ImageCount; i++)
                {
                    xmlReader.ReadStartElement("ImagePath");
                    string fileName = xmlReader.ReadContentAsString();
                    fileNameList.Add(fileName);
                    xmlReader.ReadEndElement();
                }
                
                xmlReader.ReadEndElement();

                xmlReader.Close();
                xmlReader = null;
                xmlRS = null;

                String strBkFileNmae;
                // Only the first image path is used. If it differs from the chosen path, it is
                // copied into its own folder as RandomImageObj.bmp and deleted; for example,
                // C:\w\p1.bmp becomes C:\w\RandomImageObj.bmp. With ImageCount 0, indexing the
                // list throws into the general catch.
                if (fileNameList[0] != strFileNameDisp)
                {
                    strBkFileNmae = fileNameList[0].Substring(0, fileNameList[0].LastIndexOf("\\") + 1);
                    strBkFileNmae += "RandomImageObj.bmp";

                    if (File.Exists(strBkFileNmae))
                        File.Delete(strBkFileNmae);

                    File.Copy(fileNameList[0], strBkFileNmae, true);
                    File.Delete(fileNameList[0]);
                    fileNameList.RemoveAt(0);
                }
                else
                {
                    strBkFileNmae = fileNameList[0];
                    fileNameList.RemoveAt(0);
                }

                // The chosen path becomes the next dialog default before decoding starts.
                ItiRegistry.AutoValue.PreviousImageObjectPath = strFileNameDisp;
                bmpRead = null;
                bmpRead = ImageCodec.Decode(strBkFileNmae);
                // For a .pdf choice the bitmap resolution is set to the returned DPI on both axes,
                // for example 300 by 300, so its physical size follows the rendering resolution.
                if (strFileNameDisp.ToLower().EndsWith(".pdf"))
                    bmpRead.SetResolution(ItiRegistry.AutoValue.PDFFileDPI, ItiRegistry.AutoValue.PDFFileDPI);
                if (bmpRead == null)
                    throw (new SystemException());

                // Only CHANGE_IMAGE adds an undo entry, and it does so before the Image is
                // replaced; INPUT_IMAGE adds none.
                if (iType == ItiInputImageType.CHANGE_IMAGE)
                {
                    ItiUndoRedoAction.Add(_document, 0, int.MaxValue);
                }
                else if (iType == ItiInputImageType.INPUT_IMAGE)
                {
                    ;
                }

                ItiImage tmpBitmap = (ItiImage)_selected_objects[0];
                tmpBitmap.Image = bmpRead;
            }
            catch (System.OutOfMemoryException)
            {
                // The partly loaded bitmap is disposed, and the message shows only the text after
                // the last backslash of the chosen path. A forced generation-2 collection then
                // runs.
                if (bmpRead != null)
                {
                    bmpRead.Dispose();
                    bmpRead = null;
                }
                MessageBox.Show("メモリが不足しているため、" + strFileNameDisp.Substring(strFileNameDisp.LastIndexOf("\\") + 1,
                    strFileNameDisp.Length - strFileNameDisp.LastIndexOf("\\") - 1) + "を読み込めません。", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                GC.Collect(2, GCCollectionMode.Forced);
            }
            catch (System.Exception e)
            {
                // Other failures show the same file-name part followed by the resource text; the
                // exception itself is not shown.
                MessageBox.Show(
                    strFileNameDisp.Substring(strFileNameDisp.LastIndexOf("\\") + 1,
                        strFileNameDisp.Length - strFileNameDisp.LastIndexOf("\\") - 1) + Resources.InvalidBackImageName,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.ToString();
            }
            // Redraw and the property and tool strip refresh run after success or any caught
            // failure.
            _selected_objects[0].Invalidate();
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        #endregion

        #endregion

    }
}
