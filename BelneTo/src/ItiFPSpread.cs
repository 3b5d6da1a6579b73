/*
 * Extends the FarPoint spreadsheet control so that a touch pinch on it becomes a running zoom
 * scale, which is handed to a callback given at construction. WndProc catches WM_GESTURE and reads
 * the gesture with GetGestureInfo. It converts the gesture's screen position to client coordinates
 * and, for zoom gestures, updates fZoomScale from the ratio of successive finger distances kept in
 * prevZoomDistance. Every message, handled or not, still goes on to the base control. Clone makes
 * a new control with the same callback and layout fields, and ResetControl empties the sheets but
 * keeps the undo and user-zoom settings.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace BelneTo
{
    internal class ItiFpSpread : FarPoint.Win.Spread.FpSpread, ICloneable
    {
        #region CLONE function..

        // Dialogue 재활용을 위해서...
        public delegate void ZoomInOutByPinch(object sender, MouseEventArgs e, float zoomScale);					// PointerEvents.. MouseMove and Preview...
        /// <summary>
        /// Running zoom scale: reseeded from the active sheet's ZoomFactor when a pinch begins,
        /// then multiplied by each distance ratio after that.
        /// </summary>
        public float fZoomScale = 1.0f;
        /// <summary>
        /// Finger distance from the previous zoom message; zero means there is no usable earlier
        /// distance, so the ratio step is skipped.
        /// </summary>
        private int prevZoomDistance = 0;
        public ZoomInOutByPinch myFuncZooming = null;

        /// <summary>
        /// The callback may be null, in which case pinches only update fZoomScale.
        /// </summary>
        public ItiFpSpread(ZoomInOutByPinch funcZooming) : base()
        {
            myFuncZooming = funcZooming;
        }


        public virtual object Clone()
        {

            // The copy shares this instance's callback; only the fields set below are carried
            // over, and no sheets or cell data are set.
            ItiFpSpread ob = new ItiFpSpread(myFuncZooming);

            ob.AccessibleDescription = this.AccessibleDescription;            
            ob.Location = this.Location;
            ob.Name = this.Name;
            ob.Size = this.Size;
            ob.TabIndex = this.TabIndex;
            ob.Visible = this.Visible;

            return ob;
        }
        #endregion 


        /// <summary>Spread 컨트롤 초기화</summary>
		public void ResetControl()
		{
			// These two settings are saved before Reset and written back after it, so they survive
			// the reset.
			bool bAllowUndo = this.AllowUndo;
			bool bAllowUserZoom = this.AllowUserZoom;
			
            this.Reset();

			// The control is left with no sheets; the guard only skips Clear when the collection
			// is already empty.
			if ( this.Sheets.Count > 0 )
				this.Sheets.Clear();
			this.AllowUndo = bAllowUndo;
			this.AllowUserZoom = bAllowUserZoom;
		}


        // TouchGesture
        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd353228(v=vs.85).aspx
        private const int WM_GESTURENOTIFY = 0x011A;
        private const int WM_GESTURE = 0x0119;
        
        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd353215(v=vs.85).aspx
        const int GC_ALLGESTURES = 0x00000001;

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd353133(v=vs.85).aspx
        const int GC_ZOOM = 0x00000001;
        const int GC_PAN = 0x00000001;
        const int GC_PAN_WITH_SINGLE_FINGER_VERTICALLY = 0x00000002;
        const int GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY = 0x00000004;
        const int GC_PAN_WITH_GUTTER = 0x00000008;
        const int GC_PAN_WITH_INTERTIA = 0x00000010;

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd353228(v=vs.85).aspx
        private const int GID_BEGIN = 1;
        private const int GID_END = 2;
        private const int GID_ZOOM = 3;
        private const int GID_PAN = 4;
        private const int GID_ROTATE = 5;
        private const int GID_TWOFINGERTAP = 6;
        private const int GID_PRESSANDTAP = 7;

        private const int GF_BEGIN = 0x1;
        private const int GF_INERTIA = 0x2;
        private const int GF_END = 0x4;
        


        protected override void WndProc(ref Message m)
        {
            int nMsg = m.Msg;

            switch (nMsg)
            {
                case WM_GESTURE:
                    {
                        Win32.GESTUREINFO gi;
                        gi = new Win32.GESTUREINFO();

                        // GetGestureInfo needs cbSize set to the structure's size before the call.
                        gi.cbSize = Marshal.SizeOf(typeof(Win32.GESTUREINFO));

                        
                        // If the call fails, the gesture is ignored and the message just passes on
                        // to the base.
                        if (Win32.User.GetGestureInfo(m.LParam, ref gi))
                        {
                            System.Drawing.Point ptGesture = new System.Drawing.Point();							  // Gesture Position

                            ptGesture.X = (int)gi.ptsLocation.x;

                            ptGesture.Y = (int)gi.ptsLocation.y;
                            // ptsLocation is in screen coordinates; the callback gets the point
                            // relative to this control.
                            ptGesture = PointToClient(ptGesture);


                            switch (gi.dwID)
                            {
                                // 영역을 선택해서 업무를 시작하는 경우, TouchBegin에 해당하므로
                                case GID_BEGIN:
                                    break;
                                case GID_END:
                                    break;
                                case GID_ZOOM:

                                    // This is exact equality, so only a message whose flags are
                                    // GF_BEGIN alone reseeds. Example: ZoomFactor 1.0 and a begin
                                    // distance of 200; a next distance of 300 gives 1.0*300/200 =
                                    // 1.5, then 240 gives 1.5*240/300 = 1.2.
                                    if (gi.dwFlags == GF_BEGIN)
                                    {
                                        // Without an active sheet, the scale carries over from the
                                        // last pinch.
                                        if (base.ActiveSheet != null)
                                            this.fZoomScale = base.ActiveSheet.ZoomFactor;
                                        // The pinch distance sits in the low 32 bits of
                                        // ullArguments.
                                        this.prevZoomDistance = (int)(gi.ullArguments & 0xFFFFFFFF);
                                    }
                                    else
                                    {
                                        int nNewZoomDistance = (int)(gi.ullArguments & 0xFFFFFFFF);
                                        if (prevZoomDistance != 0)
                                            this.fZoomScale = this.fZoomScale * nNewZoomDistance / prevZoomDistance;
                                        this.prevZoomDistance = nNewZoomDistance;
                                    }

                                    if (this.myFuncZooming != null)
                                    {
                                        // No button and zero clicks; the args only carry the
                                        // client-space gesture point.
                                        MouseEventArgs me = new MouseEventArgs(MouseButtons.None, 0, ptGesture.X, ptGesture.Y, 1);
                                        // Also called on the begin message, so the caller sees the
                                        // starting scale before any change.
                                        myFuncZooming(this, me, this.fZoomScale);
                                    }
                                    break;
                                // Other gesture IDs also go on to base.WndProc, like begin, end
                                // and zoom.
                                default: break;
                            }
                        }
                    } break;
            }

            base.WndProc(ref m);
        }
    }
}
