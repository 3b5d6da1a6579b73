/*
 * Marks a rectangular area of the background image for OCR and holds its OCR settings and result
 * in m_jalvarenProperty. It can be linked to one ItiRect, which is kept both by id and by
 * reference. Draw paints a translucent fill and a red outline on screen only, and the fill colour
 * shows whether text has been recognized. Clone copies the state and makes the linked rect point
 * back at the copy. After loading, OnDeserialized restores the document pointer, the index and the
 * default name.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using JalvarenOcrEngine;

namespace BelneTo.Objects
{
    [Serializable()]
    class ItiOCRRegion : ItiDrawObject
    {
        /// <summary>
        /// OCR settings and result: Draw reads m_strRecoged to pick the fill colour, and Clone
        /// copies it through SetProp.
        /// </summary>
        public JalvarenOcrProperty m_jalvarenProperty = new JalvarenOcrProperty();
        /// <summary>
        /// -1 means no related rect; only this id is serialized, so after loading m_relatedItiRect
        /// is null while the id survives.
        /// </summary>
        public int m_relatedItiRectId = -1;
        [NonSerialized]
        public ItiRect m_relatedItiRect = null;

        public ItiOCRRegion(BelneTo.ItiDocument itiDoc) : base(itiDoc)
        {
        }
        ~ItiOCRRegion()
        {
        }

        public override bool CanRotate
        {
            get { return false; }
        }

        public override object Clone()
        {
            ItiOCRRegion cloneObject = null;
            // A pending clone document takes precedence and is cleared right after, so it applies
            // to this one clone only.
            if(this.m_pCloneDocument == null) cloneObject = new ItiOCRRegion(this.m_pDocument);
            else cloneObject = new ItiOCRRegion(this.m_pCloneDocument);

            m_pCloneDocument = null;

            // m_bPreserveID is reset at the end, so the id is kept for a single clone call.
            if (m_bPreserveID) cloneObject.ID = ID;
            if (ItiApp.bNoIncreaseIndex) cloneObject.Index = Index;

            cloneObject.SetPreview = SetPreview;
            cloneObject.m_bCopying = m_bCopying;
            cloneObject.SetLockRate = SetLockRate;

            cloneObject.SetLockRegion = SetLockRegion;
            cloneObject.IsNoBackColor = IsNoBackColor;
            cloneObject.fObjectHW = fObjectHW;
            cloneObject.m_relatedItiRect = m_relatedItiRect;
            // Both regions end up sharing the same rect, but the rect's back-reference now points
            // at the clone rather than at this object.
            if (cloneObject.m_relatedItiRect != null) cloneObject.m_relatedItiRect.m_relatedItiOcrRegion = cloneObject;

            cloneObject._Position = _Position;

            cloneObject._fcurl = _fcurl;

            cloneObject._ptfcenter = _ptfcenter;
            cloneObject._szfsize = _szfsize;
            cloneObject.m_nTransparent = m_nTransparent;

            cloneObject._is_printed = _is_printed;

            cloneObject.Name = Name;
            cloneObject.SetSelection = SetSelection;

            cloneObject.m_jalvarenProperty.SetProp(m_jalvarenProperty);

            cloneObject.EndResize();

            m_bPreserveID = false;

            return cloneObject;
        }

        public override void Draw(object sender, System.Drawing.Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // OCR regions are editing aids and are never drawn into print output.
            if (bprint) return;

            System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(50, 255, 0, 0));

            // Alpha 50 red marks an unrecognized region; any non-empty recognized text switches it
            // to alpha 50 green.
            if (m_jalvarenProperty.m_strRecoged != "")
                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(50, 0, 255, 0));

            // Shifts the origin by half the zoomed background size, e.g. zoom 2 with an
            // 800-pixel-wide image gives an 800-pixel shift; the opposite shift at the end
            // restores the transform for later objects.
            graphics.TranslateTransform(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Height / 2,
                System.Drawing.Drawing2D.MatrixOrder.Append);

            graphics.FillRectangle(solidBrush, Region);

            Pen grayPen = new Pen(Color.Red, 2);
            graphics.DrawRectangle(grayPen, Region.X, Region.Y, Region.Width, Region.Height);

            graphics.TranslateTransform(ItiApp.MainFrame.Document.m_fZoom * -ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                ItiApp.MainFrame.Document.m_fZoom * -ItiApp.MainFrame.Document.BackgroundImage.Height / 2,
                System.Drawing.Drawing2D.MatrixOrder.Append);

        }
        [OnDeserialized()]
        void OnDeserialized(StreamingContext context) {
            // The document reference is not restored by deserialization itself, so it is taken
            // from the command-line document or the main window's document.
            if (m_pDocument == null) m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;

            // -1 means no index has been assigned yet, so the next free index for this type is
            // requested.
            if (Index == -1)
            {
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiOCRRegion));
            }
            if (Name == "")  
            {
                // Default name is entry 7 of the name table followed by the index.
                Name = ObjectDefaultNameArrray[7] + Index.ToString();
            }
        }

    }
}
