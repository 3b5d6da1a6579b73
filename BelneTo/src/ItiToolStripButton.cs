/*
 * A tool strip button whose Clone makes a new button with the same display style, image,
 * transparent colour, name, size, text and tooltip, and adds this button's event handlers to it.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    class ItiToolStripButton: ToolStripButton, ICloneable 
    {
        public virtual object Clone()
        {
            ItiToolStripButton target = new ItiToolStripButton();
            target.DisplayStyle = DisplayStyle;
            target.Image = Image;
            target.ImageTransparentColor = ImageTransparentColor;
            target.Name = Name;
            target.Size = Size;
            target.Text = Text;
            target.ToolTipText = ToolTipText;
            target.Events.AddHandlers(Events);

            return target;
        }
    }
}
