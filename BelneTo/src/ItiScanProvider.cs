/*
 * Provides a scan provider whose batch-quality and close calls both return ItiScanError.Success as
 * an int, without reading their arguments or using the handler field.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Itipro.extension;

namespace BelneTo
{
    class ItiScanProvider
    {
        #region Constructors and Destructors
        public ItiScanProvider()
        {
        }
        #endregion

        #region Instance variables 

        // Delegate event handlers for ItiextensionHandler
        private ItiextensionHandler itiextensionhandler = new ItiextensionHandler();

        #endregion

        #region ExeBatchQuality
        /// <summary>
        /// バッチ処理の画質設定に使用する
        /// </summary>
        /// <param name="_width">Definition</param>
        /// <param name="_height">Definition</param>
        /// <param name="_quality">Definition</param>
        /// <param name="_colorMode">Definition</param>
        /// <param name="_bitPerPixel">Definition</param>
        /// <returns>integer</returns>
        public int ExeBatchQuality(ref int _width, ref int _height, ref double _quality, ref int _colorMode, ref int _bitPerPixel)
        {
            // The ref parameters are never assigned, so callers get back exactly the width,
            // height, quality, color mode and bit depth they passed in.
            return (int) ItiScanError.Success;   // success
        }
        #endregion

        #region CloseY


        /// <summary>
        /// Returns the same success code as ExeBatchQuality and releases nothing.
        /// </summary>
        public int CloseScan()
        {
            return (int)ItiScanError.Success;
        }
        #endregion
    }
}
