using System;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    /// <summary>Horizontal scroll bar of a page's workspace.</summary>
    public class ItiHScrollBar : HScrollBar
    {
        /// <summary>Moves the thumb by delta, kept in range, and raises Scroll as a user scroll would.</summary>
        public void ScrollBy(int delta)
        {
            int old = Value;
            Value = Math.Max(Minimum, Math.Min(Maximum - LargeChange + 1, old + delta));
            OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, old, Value, ScrollOrientation.HorizontalScroll));
        }
    }
}
