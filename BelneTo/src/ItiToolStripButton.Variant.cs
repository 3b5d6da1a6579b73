/*
 * Toolbar button whose Clone copies the display style, image, text, tooltip, name and size into a
 * new button.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    internal class ItiToolStripButton : ToolStripButton, ICloneable
    {
        #region ICloneable 멤버

        public virtual object Clone()
        {
            ItiToolStripButton clone = new ItiToolStripButton();

            clone.DisplayStyle = this.DisplayStyle;
            // The same Image object is shared by reference, not duplicated.
            clone.Image = this.Image;
            clone.ImageTransparentColor = this.ImageTransparentColor;
            clone.Name = this.Name;            
            clone.Size = this.Size;
            clone.Text = this.Text;
            clone.ToolTipText = this.ToolTipText;

            // Copies the registered handlers, so clicks on the copy reach the same handlers as the
            // source.
            clone.Events.AddHandlers(this.Events);

            return clone;
        }

        #endregion
    }
}
