/*
 * Picture box whose Clone builds a new instance with the same name, size, placement, colour,
 * cursor and tab settings.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    internal class ItiPictureBox : PictureBox, ICloneable
    {
        #region ICloneable 멤버

        public virtual object Clone()
        {
            ItiPictureBox clone = new ItiPictureBox();

            clone.Name = this.Name;
            clone.Size = this.Size;
            clone.BackColor = this.BackColor;
            clone.Cursor = this.Cursor;
            clone.Dock = this.Dock;
            clone.Location = this.Location;
            clone.Margin = this.Margin;
            clone.TabIndex = this.TabIndex;
            clone.TabStop = this.TabStop;
           
            // Copies every registered handler from this control's event list, so the copy raises
            // the same handlers; no image is set on the copy.
            clone.Events.AddHandlers(this.Events);

            return clone;
        }

        #endregion
    }
}
