using System.Drawing;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo
{
    /// <summary>
    /// Objects inserted from outside the drawing tools: illustrations of the image property sheet
    /// and invoice fields.
    /// </summary>
    internal partial class ItiObjectView
    {
        /// <summary>Clicking an illustration thumbnail starts the image tool, which places it.</summary>
        public void SetImageCreateOption()
        {
            // The tool strip's index 4 is the image tool.
            ItiApp.MainFrame.toolStipItemClicked(ItiApp.MainFrame, 4);
        }

        /// <summary>
        /// Gives the selected image objects an illustration, or with bFromFile the picture the
        /// property sheet read into ItiApp.bmpIllust.
        /// </summary>
        public void SetIllustImageFile(int nIllust, bool bFromFile)
        {
            Bitmap bmp = bFromFile ? ItiApp.bmpIllust : ItiImage.GetIllustImg(nIllust);
            if (bmp == null)
                return;
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            foreach (ItiDrawObject obj in _selected_objects)
            {
                if (obj is ItiImage)
                {
                    ((ItiImage)obj).Image = new Bitmap(bmp);
                    obj.Invalidate();
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.ShowProperty();
        }

        /// <summary>Double-clicking an illustration places it in the middle of the page.</summary>
        public void CreateIllustImageObject(int nIllust)
        {
            if (Document.BackgroundImage != null)
                CreateIllustImage(nIllust, new PointF(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2));
        }

        /// <summary>An illustration dropped on the workspace is placed centred on the drop point (screen coordinates).</summary>
        public void CreateIllustImageObjectDrop(int nX, int nY)
        {
            if (Document.BackgroundImage == null)
                return;
            Point pt = ItiApp.MainFrame.Workspace.PointToClient(new Point(nX, nY));
            PointF logicPt = ItiDocument.DisplaySystemPixelUnit ? ConvertToLogicPixel(pt) : ConvertToUnitPoint(pt);
            CreateIllustImage(ItiApp.nIllustNum, new PointF(logicPt.X - Document.BackgroundImage.Width / 2, logicPt.Y - Document.BackgroundImage.Height / 2));
        }

        /// <summary>Adds a selected image object of the illustration at its printed size, centred on ptCentre.</summary>
        void CreateIllustImage(int nIllust, PointF ptCentre)
        {
            Bitmap bmp = ItiImage.GetIllustImg(nIllust);
            if (bmp == null)
                return;
            ClearSelectObjectList(ItiApp.MainFrame.Workspace, true);
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            ItiImage image = new ItiImage(Document);
            int nUsed = 0;
            if (Document.IsUsedName(image.Name, ref nUsed, 0))
                image.Name = Document.GetProperName(image.GetType(), image.Index);
            SizeF size = new SizeF(bmp.Width * Document.BackgroundImage.HorizontalResolution / bmp.HorizontalResolution,
                bmp.Height * Document.BackgroundImage.VerticalResolution / bmp.VerticalResolution);
            image.Region = new RectangleF(ptCentre.X - size.Width / 2, ptCentre.Y - size.Height / 2, size.Width, size.Height);
            image.Image = bmp;
            Document.m_listObjects.Add(image);
            _selected_objects.Add(image);
            image.SetSelection = true;
            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                ItiApp.MainFrame.ObjectOrderBack();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>An invoice field (index as in the invoice menu) goes into the next text box made by one click.</summary>
        public void SetInvoiceData(string strText, int nIndex)
        {
            m_strInvoice = strText;
            m_nInvoiceIndex = nIndex;
            m_bCreateInvoiceObject = true;
        }
    }
}
