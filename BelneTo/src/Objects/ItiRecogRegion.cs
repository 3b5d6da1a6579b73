/*
 * Defines a recognition region object that cannot be rotated, clones by copying its placement and
 * display state onto a new instance, and is drawn only on screen as a translucent red box. On
 * deserialization it fills in what the stream left unset: first the owning document, then an index
 * taken from that document, then a default name built from that index.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace BelneTo.Objects
{
    [Serializable]
    class ItiRecogRegion : ItiDrawObject
    {
        public ItiRecogRegion(BelneTo.ItiDocument itiDoc) : base(itiDoc) { }
        ~ItiRecogRegion() { }

        public override bool CanRotate
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Cloneの定義
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ItiRecogRegion itiObj = null;
            // The clone is attached to m_pCloneDocument if one was set for this copy, else to this
            // object's own document, and that field is then cleared.
            if (m_pCloneDocument == null)
                itiObj = new ItiRecogRegion(m_pDocument);
            else
                itiObj = new ItiRecogRegion(m_pCloneDocument);
            m_pCloneDocument = null;//ここでNULLにもどしておかないと、プロジェクトファイルの保存で正常に保存できない。
            // m_bPreserveID is cleared at the end as well, so only this one clone keeps the source
            // ID.
            if (m_bPreserveID)
                itiObj.ID = ID;
            if (ItiApp.bNoIncreaseIndex) itiObj.Index = Index;
            itiObj.SetPreview = this.SetPreview;
            itiObj.m_bCopying = this.m_bCopying;
            itiObj.SetLockRate = this.SetLockRate;
            itiObj.SetLockRegion = this.SetLockRegion;
            itiObj.IsNoBackColor = this.IsNoBackColor;
            itiObj.fObjectHW = this.fObjectHW;//Lock/Unlockで相手のItiObjectを参照してアスペクト比をlockするため、代入しておかなければならない。
            itiObj._Position = this._Position;
            itiObj._fcurl = this._fcurl;
            itiObj._ptfcenter = this._ptfcenter;
            itiObj._szfsize = this._szfsize;
            itiObj.m_nTransparent = this.m_nTransparent;
            itiObj._is_printed = _is_printed;
            itiObj.Name = Name;
            itiObj.SetSelection = SetSelection;
            // EndResize is called only after every geometry field is copied, so it sees the copy's
            // final center, size and angle.
            itiObj.EndResize();
            m_bPreserveID = false;
            return itiObj;
        }

        /// <summary>
        /// 用紙づくりのときだけ、ラバーバンド表示を実現
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="graphics"></param>
        /// <param name="bprint"></param>
        /// <param name="bPDF"></param>
        /// <param name="bSelfPrint"></param>
        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // Nothing is drawn when printing, so the region is visible only on screen.
            if (bprint) return;
            SolidBrush fb = new SolidBrush(Color.FromArgb(50, 255, 0, 0));
            // The origin is shifted by half the zoomed background image size, appended after the
            // caller's transform, and the same shift is removed after drawing.
            graphics.TranslateTransform((float)(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Width) / 2,
                                       (float)(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Height) / 2, MatrixOrder.Append);
            graphics.FillRectangle(fb, Region);
            Pen pen = new Pen(Color.Red, 2);
            graphics.DrawRectangle(pen, Region.X, Region.Y, Region.Width, Region.Height);
            graphics.TranslateTransform(ItiApp.MainFrame.Document.m_fZoom * -ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                                       ItiApp.MainFrame.Document.m_fZoom * -ItiApp.MainFrame.Document.BackgroundImage.Height / 2, MatrixOrder.Append);
        }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // The document must be set before the index lookup, and the index before the name,
            // e.g. index 3 yields the recog default name followed by 3.
            if (m_pDocument == null) m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
            if (Index == -1) Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiRecogRegion));
            if (Name == "") { Name = ItiDrawObject.ObjectDefaultNameArrray[(int)EnumDefaultObjectName.recog] + Index.ToString(); }
        }
    }
}
