using System.Drawing;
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
        public static void ResetControlFont(Control control)
        {
            Font font = control.Font;
            if (font.Name != "Meiryo UI")
                control.Font = new Font("Meiryo UI", font.Size, font.Style, font.Unit);
            foreach (Control child in control.Controls)
                ResetControlFont(child);
        }
    }
}
