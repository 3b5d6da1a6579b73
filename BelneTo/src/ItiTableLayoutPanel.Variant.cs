/*
 * A TableLayoutPanel whose Clone returns a new default panel, copying no property, row, column or
 * child.
 */
using System;
using System.Windows.Forms;

namespace BelneTo
{
    internal class ItiTableLayoutPanel : System.Windows.Forms.TableLayoutPanel, ICloneable 
    {
        public virtual object Clone()
        {
            ItiTableLayoutPanel target = new ItiTableLayoutPanel();
            

            return target;
        }
    }
}
