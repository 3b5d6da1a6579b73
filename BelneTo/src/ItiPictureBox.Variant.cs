/*
 * A PictureBox whose Clone makes a new instance with the same name, size, colour, cursor, docking,
 * position, margin and tab settings, and adds this control's event handlers to the copy.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    class ItiPictureBox: PictureBox, ICloneable
    {
        public virtual object Clone()
        {
            ItiPictureBox target = new ItiPictureBox();
            target.Name = Name;
            target.Size = Size;
            target.BackColor = BackColor;
            target.Cursor = Cursor;
            target.Dock = Dock;
            target.Location = Location;
            target.Margin = Margin;
            target.TabIndex = TabIndex;
            target.TabStop = TabStop;
            target.Events.AddHandlers(Events);

            return target;
        }
    }
}
