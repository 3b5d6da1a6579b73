namespace BelneTo
{
    partial class ItiObjectView
    {
        /// <summary>
        /// Vertical offset of the current page in the continuous view, set each time the
        /// background is drawn.
        /// </summary>
        private float Height_Seek;
    }
}
