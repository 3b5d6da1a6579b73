// Stands in for FarPoint.Win.Spread.CellType: how a cell shows, edits and reads its value.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType
    {
    }

    /// <summary>Text shown with the cell's alignment on unwrapped lines, edited in a text box.</summary>
    [Serializable]
    public class BaseCellType : ICellType
    {
        internal static readonly GeneralCellType General = new GeneralCellType();

        internal static string Format(ICellType type, object value)
        {
            return (type as BaseCellType ?? General).ToText(value);
        }

        internal static object Parse(ICellType type, string text)
        {
            return (type as BaseCellType ?? General).FromText(text);
        }

        /// <summary>
        /// The appearance and zoomFactor arguments are ignored in this stub, and the text box
        /// always has the default font and colors, whereas FarPoint Spread styles its editor from
        /// the cell's appearance.
        /// </summary>
        public virtual Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            return new TextBox { BorderStyle = BorderStyle.None, Multiline = true, WordWrap = false };
        }

        /// <summary>Non-null when a click at (x, y) works the cell itself rather than selecting it.</summary>
        public virtual object IsReservedLocation(Graphics g, int x, int y, Rectangle rc, Appearance appearance, object value, float zoomFactor)
        {
            return null;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        internal virtual string ToText(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal virtual object FromText(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>
        /// Text is always drawn in black here, whereas FarPoint Spread paints it in the fore color
        /// of the cell's appearance.
        /// </summary>
        internal virtual void Paint(Graphics g, Rectangle r, object value, string text, Font font, StringAlignment h, StringAlignment v)
        {
            using (StringFormat f = new StringFormat(StringFormatFlags.NoWrap) { Alignment = h, LineAlignment = v, Trimming = StringTrimming.None })
                g.DrawString(text, font, Brushes.Black, r, f);
        }
    }

    /// <summary>Numbers and dates shown through FormatString; typed text becomes a number when it reads as one.</summary>
    [Serializable]
    public class GeneralCellType : BaseCellType
    {
        public string FormatString { get; set; }
        public NumberFormatInfo NumberFormat { get; set; }
        public bool IsDateFormat { get; set; }
        public bool Multiline { get; set; }

        internal override string ToText(object value)
        {
            IFormattable f = value as IFormattable;
            try
            {
                if (f != null && !string.IsNullOrEmpty(FormatString) && FormatString != "N")
                    return f.ToString(FormatString, (IFormatProvider)NumberFormat ?? CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
            }
            return base.ToText(value);
        }

        internal override object FromText(string text)
        {
            double d;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d))
                return d;
            return base.FromText(text);
        }
    }

    [Serializable]
    public class TextCellType : BaseCellType
    {
        public bool Multiline { get; set; }
    }

    [Serializable]
    public class DateTimeCellType : BaseCellType
    {
    }

    /// <summary>A check box that a click turns on and off.</summary>
    [Serializable]
    public class CheckBoxCellType : BaseCellType
    {
        public override Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            return null;
        }

        public override object IsReservedLocation(Graphics g, int x, int y, Rectangle rc, Appearance appearance, object value, float zoomFactor)
        {
            return this;
        }

        internal override object FromText(string text)
        {
            bool b;
            return bool.TryParse(text, out b) ? b : text == "1";
        }

        internal override void Paint(Graphics g, Rectangle r, object value, string text, Font font, StringAlignment h, StringAlignment v)
        {
            int size = Math.Max(8, Math.Min(13, Math.Min(r.Width, r.Height) - 2));
            Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, value is bool && (bool)value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
        }
    }
}
