/*
 * Paints a text cell as two lines when SubString is set. The value goes in the top half,
 * bottom-aligned, and SubString in the bottom half, top-aligned. The bottom line uses the cell
 * font at 85 percent of its size and is grey unless selected. Clone carries SubString so cells
 * cloned from a template keep it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Text cell with a second, smaller grey line (SubString) under its value.</summary>
    public class ItiDataGridLabelACell : DataGridViewTextBoxCell
    {
        public string SubString { get; set; }

        public override object Clone()
        {
            ItiDataGridLabelACell cell = (ItiDataGridLabelACell)base.Clone();
            cell.SubString = SubString;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Without a sub line, the cell paints exactly as a plain text cell does.
            if (string.IsNullOrEmpty(SubString))
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // The base paints background, borders and selection only, so the value is drawn once,
            // by the code below.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            bool bSel = (cellState & DataGridViewElementStates.Selected) != 0;
            // Leaves a 2-pixel margin on each side; for example, a 22-pixel-high cell gives an
            // 18-pixel area split 9 and 9, and an odd 19-pixel area splits 9 on top and 10 below.
            Rectangle rc = Rectangle.Inflate(cellBounds, -2, -2);
            Rectangle top = new Rectangle(rc.X, rc.Y, rc.Width, rc.Height / 2);
            Rectangle bottom = new Rectangle(rc.X, top.Bottom, rc.Width, rc.Height - top.Height);
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, top, bSel ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis);
            // A new font is built on every paint, so it is disposed as soon as the sub line is
            // drawn.
            using (Font small = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size * 0.85F, cellStyle.Font.Style))
            {
                TextRenderer.DrawText(graphics, SubString, small, bottom, bSel ? cellStyle.SelectionForeColor : SystemColors.GrayText,
                    TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
