/*
 * A FarPoint spreadsheet control that turns Windows pinch gestures into a running zoom scale and
 * hands it to a callback given at construction. WndProc reads each gesture message through the
 * Win32 helper and, for zoom gestures, updates fZoomScale from the change in finger distance,
 * keeping prevZoomDistance between messages. ResetControl clears the control but keeps its undo
 * and user-zoom settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using BelneTo.Win32;


namespace BelneTo
{
    internal class ItiFpSpread : FarPoint.Win.Spread.FpSpread, ICloneable
    {
        #region GESTURE

        /// <summary>
        /// Windows gesture message, ID and flag values; WndProc uses only WM_GESTURE, GID_BEGIN,
        /// GID_END, GID_ZOOM and GF_BEGIN.
        /// </summary>
        const int WM_GESTURENOTIFY = 0x011A;
        const int WM_GESTURE = 0x0119;
        const int GC_ALLGESTURES = 0x00000001;
        const int GC_ZOOM = 0x00000001;

        const int GC_PAN = 0x00000001;
        const int GC_PAN_WITH_SINGLE_FINGER_VERTICALLY = 0x00000002;
        const int GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY = 0x00000004;
        const int GC_PAN_WITH_GUTTER = 0x00000008;
        const int GC_PAN_WITH_INTERTIA = 0x00000010;
        const int GID_BEGIN = 0x00000001;
        const int GID_END = 0x00000002;
        const int GID_ZOOM = 0x00000003;
        const int GID_PAN = 0x00000004;
        const int GID_ROTATE = 0x00000005;
        const int GID_TWOFINGERTAP = 0x00000006;
        const int GID_PRESSANDTAP = 0x00000007;
        const int GF_BEGIN = 0x00000001;
        const int GF_INERTIA = 0x00000002;
        const int GF_END = 0x00000004;

        #endregion

        // #. Event: Zoom In/Out by Pinch
        public delegate void ZoomInOutByPinch(object sender, MouseEventArgs e, float zoomScale);
        /// <summary>
        /// Invoked on each zoom gesture message with the gesture point and current scale; when
        /// null, no callback runs.
        /// </summary>
        public ZoomInOutByPinch myFuncZooming;


        #region Variables
        /// <summary>
        /// Finger distance from the previous zoom message; while it is zero the scale is left
        /// unchanged.
        /// </summary>
        private int prevZoomDistance;

        /// <summary>
        /// Reseeded from the active sheet's ZoomFactor at each pinch start, then multiplied by each
        /// distance ratio.
        /// </summary>
        public float fZoomScale = 1.0f;
        #endregion


        public ItiFpSpread(ZoomInOutByPinch funcZooming)
        {
            this.myFuncZooming = funcZooming;
        }

        public virtual object Clone()
        {
            // Only the callback and basic layout properties are copied; sheets and their data are
            // not.
            return new ItiFpSpread(myFuncZooming)
            {
                AccessibleDescription = AccessibleDescription,
                Location = Location,
                Name = Name,
                Size = Size,
                TabIndex = TabIndex,
                Visible = Visible
            };
        }

        public void ResetControl()
        {
            bool allowundo = AllowUndo;
            bool allowuserzoom = AllowUserZoom;

            // Reset returns properties to defaults, which is why the two settings are saved first
            // and restored after.
            Reset();
            Sheets.Clear();

            AllowUndo = allowundo;
            AllowUserZoom = allowuserzoom;
        }



        #region WndProc

        protected override void WndProc(ref Message m)
        {
            Win32.GESTUREINFO gestureInfo;
            Win32.POINT screenPointArg;
            Point psLocation;
            int zoomNewDistance;
            MouseEventArgs e;

            switch (m.Msg)
            {
                case WM_GESTURE:
                    gestureInfo = new Win32.GESTUREINFO();
                    // GetGestureInfo needs cbSize set to the structure size before the call.
                    gestureInfo.cbSize = Marshal.SizeOf(typeof(Win32.GESTUREINFO));
                    if (!Win32.User.GetGestureInfo(m.LParam, ref gestureInfo))
                    {
                        // On failure the message is dropped without reaching base.WndProc.
                        return;
                    }
                    screenPointArg = new Win32.POINT();
                    screenPointArg.X = (int)gestureInfo.ptsLocation.x;
                    screenPointArg.Y = (int)gestureInfo.ptsLocation.y;
                    psLocation = PointToClient(screenPointArg);

                    switch (gestureInfo.dwID)
                    {
                        case GID_BEGIN:
                            break;

                        case GID_END:
                            break;

                        case GID_ZOOM:
                            // Only a flag value exactly equal to GF_BEGIN starts a new pinch; any
                            // other flags count as a continuation.
                            if (gestureInfo.dwFlags == GF_BEGIN)
                            {
                                if (ActiveSheet != null)
                                {
                                    this.fZoomScale = ActiveSheet.ZoomFactor;
                                }
                                
                                // The low 32 bits of ullArguments hold the distance between the
                                // two touch points.
                                this.prevZoomDistance = (int)(gestureInfo.ullArguments & 0xFFFFFFFF);
                            }
                            else
                            {
                                zoomNewDistance = (int)(gestureInfo.ullArguments & 0xFFFFFFFF);
                                if (prevZoomDistance != 0)
                                {
                                    // Scale 1.0 with distance 200 then 300 becomes 1.0 * 300 / 200
                                    // = 1.5.
                                    this.fZoomScale = (fZoomScale * zoomNewDistance) / prevZoomDistance;
                                }
                                this.prevZoomDistance = zoomNewDistance;
                            }

                            if (myFuncZooming != null)
                            {
                                // The client-coordinate gesture point is passed as a mouse
                                // position with no button.
                                e = new MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, psLocation.X, psLocation.Y, 1);
                                myFuncZooming(this, e, this.fZoomScale);
                            }
                            break;
                    }
                    break;
            }

            // Every message not dropped above, gesture or not, still reaches the base control.
            base.WndProc(ref m);
        }
        #endregion
    }
}
