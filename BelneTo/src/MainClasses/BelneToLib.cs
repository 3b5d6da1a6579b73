using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    internal static class BelneToLib
    {
        /// <summary>
        /// Gives a control and all its children the application's UI face in place of the
        /// designer default, keeping each size and style; Load then rescales the sizes
        /// (ItiApp.RescaleControlFont).
        /// </summary>
        public static void ResetControlFont(this Control control)
        {
            Font font = control.Font;
            if (font.Name != "Meiryo UI")
                control.Font = new Font("Meiryo UI", font.Size, font.Style, font.Unit);
            foreach (Control child in control.Controls)
                ResetControlFont(child);
        }

        /// <summary>
        /// Run after ResetControlFont: an auto-sized label that the new face made wider than the
        /// gap before the next control on its row pushes that control and the rest of the row
        /// right, so no caption is covered.
        /// </summary>
        public static void ResetControlPosition(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                ResetControlPosition(child);
                Label label = child as Label;
                if (label == null || !label.AutoSize)
                    continue;
                int right = label.Left + label.PreferredWidth + 2;
                int shift = 0;
                foreach (Control c in parent.Controls)
                {
                    if (c != label && c.Left > label.Left && c.Left < right && c.Top < label.Bottom && label.Top < c.Bottom)
                        shift = Math.Max(shift, right - c.Left);
                }
                if (shift == 0)
                    continue;
                foreach (Control c in parent.Controls)
                {
                    if (c != label && c.Left > label.Left && c.Top < label.Bottom && label.Top < c.Bottom)
                        c.Left += shift;
                }
            }
        }

        /// <summary>
        /// Appends a translation to the graphics' transform as GDI+ does: inside a container it
        /// comes before the container's transform (the view's zoom, the print scale). Mono's
        /// TranslateTransform with MatrixOrder.Append puts it after, in device pixels, which moves
        /// an object away from its place at any zoom but 1.
        /// </summary>
        public static void AppendTranslate(this Graphics graphics, float dx, float dy)
        {
            Matrix matrix = graphics.Transform;
            matrix.Translate(dx, dy, MatrixOrder.Append);
            graphics.Transform = matrix;
        }

        /// <summary>
        /// Gives a small fixed dialog its title, client size, OK and Cancel buttons and the UI font.
        /// </summary>
        public static void SetDialogStyle(Form form, string title, Size clientSize, Button ok, Button cancel)
        {
            form.Text = title;
            form.ClientSize = clientSize;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            ResetControlFont(form);
        }
    }
}
