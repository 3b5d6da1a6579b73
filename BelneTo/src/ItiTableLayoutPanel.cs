/*
 * Table layout panel whose Clone returns a new default panel; no properties, rows, columns or
 * child controls are copied.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    internal class ItiTableLayoutPanel : TableLayoutPanel, ICloneable
    {
        #region ICloneable 멤버

        public virtual object Clone()
        {
            ItiTableLayoutPanel clone = new ItiTableLayoutPanel();

            return clone;
        }

        #endregion

    }
}
