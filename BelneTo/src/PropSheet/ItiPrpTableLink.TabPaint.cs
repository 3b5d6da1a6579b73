/*
 * Paints a tab page's background with a vertical gradient from white to light grey whenever the
 * page repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpTableLink : Form, InterfaceObjectProperty
    {
        #region ===================================================== Form Events



        /// <summary>
        /// Width and Height are the form's, not the sender's, so the filled area is the form's size
        /// plus 15 pixels of width.
        /// </summary>
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(new Rectangle(0, 0, Width + 15, Height));
            // The gradient spans the same rectangle as the path, so it runs from pure white at the
            // top to grey 230 at the form's height.
            System.Drawing.Drawing2D.LinearGradientBrush shadingBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                new Rectangle(0, 0, Width + 15, Height),
                Color.FromArgb(255, 255, 255),
                Color.FromArgb(230, 230, 230),
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // Only the part inside the tab page's visible area is actually drawn.
            e.Graphics.FillPath(shadingBrush, path);
        }

        #endregion ================================================================ Form Events

        #region ===================================================== Form Common



        #endregion ================================================================ Form Common

    }
}
