/*
 * Creates or discards image objects for the first selected object, `_selected_objects[0]`, so a
 * selection must exist before any call. Small objects are removed outright. The two image paths
 * share the same preparation: object ordering, marking the document modified, storing the region
 * size, clearing the creating flag and setting `NoImage` for new images. The capture path then
 * fills the image from a region capture, and the scanner path hands off to the main frame.
 */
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
        /// Removes the selected object when either side is below 9 × scaleValue; with scaleValue 2
        /// the limit is 18, so a 20×10 region is removed. `enumprecreate` is set on every call.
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
                // After a removal the tool returns to plain selection mode.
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
            // The main window is maximized again after a successful capture, and before the
            // fallback dialog opens.
            ItiApp.MainFrame.WindowState = FormWindowState.Minimized;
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

            // A zero handle means no region bitmap was obtained; the else branch handles that
            // case.
            IntPtr hBdiIntPtr = GetSnapType(eSnapType.CT_REGION);
            if (hBdiIntPtr != new IntPtr(0))
            {
                Bitmap _temp = System.Drawing.Image.FromHbitmap(hBdiIntPtr);
                if (_temp== null)
                    return;

                if (iType == ItiInputImageType.CHANGE_IMAGE)
                {
                    // The undo entry is added only when replacing an image, and before `Image` is
                    // assigned.
                    ItiUndoRedoAction.Add(_document, 0, int.MaxValue);
                }
                ItiImage _imgObj = (ItiImage)_selected_objects[0];
                _imgObj.Image = _temp;
            }
            else
            {
                // When the capture fails and the type is not `CHANGE_IMAGE`, the modal
                // `ItiInputImage` dialog opens. Both failure branches return without showing
                // properties or updating the toolstrip.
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
        
            #region xmlで引数を指定しファイルを開く
        #endregion
        /// <summary>
        /// Performs the same preparation as `ReadCaptureFile` without minimizing the window. It
        /// then returns whatever `ReadScannerImage` reports for this input type.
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
