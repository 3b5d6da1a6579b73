using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    /// <summary>Takes the zoom a pinch has reached, with the gesture point in client coordinates.</summary>
    public delegate void ZoomInOutByPinch(object sender, MouseEventArgs e, float zoomValue);

    /// <summary>Gives the document's current zoom, 0 without a document.</summary>
    public delegate float GetDocumentZoomValue();

    /// <summary>
    /// Drawing surface of a page. The owner paints the page through the Paint event into a double
    /// buffer; the surface takes the focus so that the owner's key handlers see the keys. A touch
    /// pinch zooms through the owner's callback, starting from the document's zoom, and a touch
    /// pan moves the page's scroll bars.
    /// </summary>
    public class Background : PictureBox
    {
        private const int WM_GESTURE = 0x0119;
        private const int GID_ZOOM = 3;
        private const int GID_PAN = 4;
        private const int GF_BEGIN = 0x1;

        /// <summary>Set while a touch selection is being dragged; cleared when it ends.</summary>
        public bool bTouchSelecting = false;

        private ItiHScrollBar m_hScroll;
        private ItiVScrollBar m_vScroll;
        private ZoomInOutByPinch m_funcZooming;
        private GetDocumentZoomValue m_funcGetZoom;
        private float m_fZoomScale = 1.0f;
        private int m_nPrevZoomDistance = 0;
        private Point m_ptPrevPan;

        public Background(ItiHScrollBar hScroll, ItiVScrollBar vScroll, ZoomInOutByPinch funcZooming, GetDocumentZoomValue funcGetZoom)
        {
            m_hScroll = hScroll;
            m_vScroll = vScroll;
            m_funcZooming = funcZooming;
            m_funcGetZoom = funcGetZoom;
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
                Focus();
            base.OnMouseDown(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_GESTURE)
            {
                Win32.GESTUREINFO gi = new Win32.GESTUREINFO();
                gi.cbSize = Marshal.SizeOf(typeof(Win32.GESTUREINFO));
                if (Win32.User.GetGestureInfo(m.LParam, ref gi))
                {
                    Point ptScreen = new Point((int)gi.ptsLocation.x, (int)gi.ptsLocation.y);
                    bool bBegin = (gi.dwFlags & GF_BEGIN) != 0;
                    if (gi.dwID == GID_ZOOM)
                    {
                        // The low 32 bits of the arguments hold the distance between the fingers.
                        int nDistance = (int)(gi.ullArguments & 0xFFFFFFFF);
                        if (bBegin)
                            m_fZoomScale = m_funcGetZoom != null ? m_funcGetZoom() : 1.0f;
                        else if (m_nPrevZoomDistance != 0)
                            m_fZoomScale = m_fZoomScale * nDistance / m_nPrevZoomDistance;
                        m_nPrevZoomDistance = nDistance;
                        Point pt = PointToClient(ptScreen);
                        if (m_funcZooming != null && m_fZoomScale > 0)
                            m_funcZooming(this, new MouseEventArgs(MouseButtons.None, 0, pt.X, pt.Y, 1), m_fZoomScale);
                    }
                    else if (gi.dwID == GID_PAN)
                    {
                        // The page follows the finger, so the bars move against it; screen
                        // points, as the surface itself moves when the bars scroll.
                        if (!bBegin)
                        {
                            if (m_hScroll != null && m_hScroll.Enabled) m_hScroll.ScrollBy(m_ptPrevPan.X - ptScreen.X);
                            if (m_vScroll != null && m_vScroll.Enabled) m_vScroll.ScrollBy(m_ptPrevPan.Y - ptScreen.Y);
                        }
                        m_ptPrevPan = ptScreen;
                    }
                }
            }
            base.WndProc(ref m);
        }
    }
}
