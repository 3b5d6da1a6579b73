/*
 * Converts between screen pixel positions and document coordinates, using the zoom factor and
 * workspace offset read from ItiApp.MainFrame each call. ConvertToLogicPixel and
 * DeConvertFromLogicPixel undo each other apart from rounding to whole pixels. ConvertToUnitPoint
 * scales pixels to 1/72-inch units.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.Extension;
using BelneTo.Properties;

namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
            #region 아이티 RECT셋 예외
            #endregion
            #region 선택된 오브젝트들에 대한 Region의 완성
            #endregion
            #region 오브젝트 둘러싸는 Region의 이동 & 최종 Resize
                #region 현재 페이지로 재 연동 ( Group Lock)
                #endregion
                    #region 기존 Resize Position에 따른 Through Position의 추가
                    #endregion
                    #region 버츄얼 가이드 ( Edit 관련 )
                    #endregion
                    #region 오브젝트 그리드 Snap
                    #endregion
                    #region 오브젝트 Guide Snap
                    #endregion
                    #region 페이지 가이드 Snap
                    #endregion
                #region 시프트 다중 라벨테이블 사이즈 최적화
                #endregion
            #endregion

        #region Physic & Logic 좌표 변환 함수들

        /// <summary>
        /// Physic 좌표를 Unit 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 PointF</param>
        /// <returns>Unit 좌표를 나타내는 PointF</returns>
        public static PointF ConvertToUnitPoint(Point ptPhysical)
        {
            PointF result = new Point();
            // Pixels divided by screen DPI give inches, times 72 gives points, then divided by
            // zoom. Example: 192 px at 96 DPI and zoom 2 gives 72*192/96/2 = 72. The workspace
            // offset is not subtracted here. A zero zoom yields Infinity or NaN rather than an
            // exception, because this is float division.
            result.X = 72 * Convert.ToSingle(ptPhysical.X) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom;
            result.Y = 72 * Convert.ToSingle(ptPhysical.Y) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom;
            return result;
        }






        /// <summary>
        /// Physic 좌표를 Logic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 Point</param>
        /// <returns>Logic 좌표를 나타내는 PointF</returns>
        public static PointF ConvertToLogicPixel(Point ptPhysical)
        {
            PointF result = new PointF();
            // Moves the origin to the workspace corner and then removes zoom. Example: X 250,
            // workspace X 50, zoom 2 gives (250-50)/2 = 100.
            result.X = Convert.ToSingle(ptPhysical.X - ItiApp.MainFrame.WorkspaceLocation.X) / ItiApp.MainFrame.Document.m_fZoom;
            result.Y = Convert.ToSingle(ptPhysical.Y - ItiApp.MainFrame.WorkspaceLocation.Y) / ItiApp.MainFrame.Document.m_fZoom;
            return result;
        }

        /// <summary>
        /// Logic 좌표를 Physic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Logic 좌표를 나타내는 PointF</param>
        /// <returns>Physic 좌표를 나타내는 Point</returns>
        public static Point DeConvertFromLogicPixel(PointF ptPhysical)
        {
            Point result = new Point();
            // Reverses ConvertToLogicPixel: 100*2+50 = 250. Convert.ToInt32 rounds to the nearest
            // integer, with halves going to the even value.
            result.X = Convert.ToInt32(ptPhysical.X * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X);
            result.Y = Convert.ToInt32(ptPhysical.Y * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y);
            return result;
        }

        #endregion
    }
}
