/*
 * Paints an object-list cell from an ITILABEL_CELL_VALUE in the cell's Value. The type image sits
 * at the left, square to the cell height less margins, and the object name follows it. When
 * FIELD_LABEL is non-empty, the label is right-aligned with the half-size field image to its left.
 * Text uses the cell font scaled by DRAW_FONTSIZE. A value of any other type paints only the
 * background and borders.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>
    /// Object list cell: the type image, the object name and, when the object is linked, the
    /// field image and label.
    /// </summary>
    public class ItiDataGridLabelBCell : DataGridViewTextBoxCell
    {
        public enum OBJECT_TYPE
        {
            NONE, TEXT, SHAPE, IMAGE, QR, TABLELINK, SETTEXTS, RECOG, GROUP, CHECK, LABELTABLE
        }

        /// <summary>The cell value.</summary>
        public class ITILABEL_CELL_VALUE
        {
            public string OBJECT_NAME = "";
            public OBJECT_TYPE TYPE = OBJECT_TYPE.NONE;
            public string FIELD_LABEL = "";
            /// <summary>Font scale, 96 over the screen DPI.</summary>
            public float DRAW_FONTSIZE = 1.0F;

            /// <summary>
            /// The value's text form is the object name wherever the value is turned into a string.
            /// </summary>
            public override string ToString()
            {
                return OBJECT_NAME;
            }
        }

        /// <summary>Image of the object type, left of the name.</summary>
        public Image ButtonImage { get; set; }
        /// <summary>Image of the link kind, left of the field label.</summary>
        public Image FieldImage { get; set; }

        public override object Clone()
        {
            ItiDataGridLabelBCell cell = (ItiDataGridLabelBCell)base.Clone();
            cell.ButtonImage = ButtonImage;
            cell.FieldImage = FieldImage;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // ContentForeground is masked out and no formatted value is passed, so the base draws
            // no text under the custom content.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, null, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            ITILABEL_CELL_VALUE v = value as ITILABEL_CELL_VALUE;
            if (v == null) return;
            bool bSel = (cellState & DataGridViewElementStates.Selected) != 0;
            Color fore = bSel ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
            // The margin is 2 pixels top and bottom; for example, a 24-pixel-high cell at X 0
            // gives a 20-by-20 type image at x 2, and the name starts at x 26.
            int h = cellBounds.Height - 4, x = cellBounds.X + 2;
            if (ButtonImage != null)
            {
                graphics.DrawImage(ButtonImage, x, cellBounds.Y + 2, h, h);
                x += h + 4;
            }
            using (Font font = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size * v.DRAW_FONTSIZE, cellStyle.Font.Style))
            {
                int right = cellBounds.Right;
                // Laid out from the right edge; for example, a 40-pixel label, right edge 200 and
                // h 20 put the label at 158 and the 10-pixel field image at 146, where the name's
                // area then ends.
                if (v.FIELD_LABEL != null && v.FIELD_LABEL.Length > 0)
                {
                    int w = TextRenderer.MeasureText(v.FIELD_LABEL, font).Width;
                    right -= w + 2;
                    TextRenderer.DrawText(graphics, v.FIELD_LABEL, font, new Rectangle(right, cellBounds.Y, w, cellBounds.Height), fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    if (FieldImage != null)
                    {
                        right -= h / 2 + 2;
                        // The half-size image is centred vertically in the cell.
                        graphics.DrawImage(FieldImage, right, cellBounds.Y + (cellBounds.Height - h / 2) / 2, h / 2, h / 2);
                    }
                }
                // Only the name is shortened with an ellipsis; the field label always keeps its
                // measured width.
                TextRenderer.DrawText(graphics, v.OBJECT_NAME, font, new Rectangle(x, cellBounds.Y, right - x, cellBounds.Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
