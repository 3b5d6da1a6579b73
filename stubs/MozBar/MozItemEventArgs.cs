// Stands in for Pabo.MozBar.MozItemEventArgs of the Pabo MozBar library: names the item of a MozPane event.
using System;

namespace Pabo.MozBar
{
    public delegate void MozItemEventHandler(object sender, MozItemEventArgs e);

    public class MozItemEventArgs : EventArgs
    {
        public MozItemEventArgs(MozItem item)
        {
            MozItem = item;
        }

        public MozItem MozItem { get; private set; }
    }
}
