/*
 * Shows a bool cell value as one of two images and flips the value on a left click. Clone copies
 * both image references, so cells the grid clones from a column's template keep the template's
 * images.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>
    /// On/off cell drawn as an image: ButtonImageE while the bool value is true, ButtonImageD
    /// while it is false, nothing for a null value. A left click flips the value.
    /// </summary>
    public class ItiDataGridButtonCell : DataGridViewTextBoxCell
    {
        public Image ButtonImageD { get; set; }
        public Image ButtonImageE { get; set; }

        public override object Clone()
        {
            ItiDataGridButtonCell cell = (ItiDataGridButtonCell)base.Clone();
            cell.ButtonImageD = ButtonImageD;
            cell.ButtonImageE = ButtonImageE;
            return cell;
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only a bool value is flipped; a null or non-bool value is left unchanged.
            if (e.Button == MouseButtons.Left && Value is bool) Value = !(bool)Value;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base paints background, borders and selection with ContentForeground masked out
            // and no formatted value, so no text appears under the image.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            Image img = value is bool ? ((bool)value ? ButtonImageE : ButtonImageD) : null;
            if (img == null) return;
            // The image is drawn square and centred, its side the smallest of its width and the
            // cell's width and height less 4; for example, a 32-pixel image in a 40 by 20 cell
            // gets side 16.
            int s = System.Math.Min(System.Math.Min(img.Width, cellBounds.Width - 4), cellBounds.Height - 4);
            graphics.DrawImage(img, cellBounds.X + (cellBounds.Width - s) / 2, cellBounds.Y + (cellBounds.Height - s) / 2, s, s);
        }
    }
}
