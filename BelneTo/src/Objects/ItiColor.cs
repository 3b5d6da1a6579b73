namespace BelneTo.Objects
{
    /// <summary>
    /// Colours (0x00BBGGRR) and pen styles of the text box's grid and selection marks.
    /// </summary>
    internal static class ItiColor
    {
        public const int LINESTYLE_SOLID = 0;
        public const int LINESTYLE_DOT = 2;
        /// <summary>
        /// The selection pen, the same colour as the other drawings of the selection use.
        /// </summary>
        public const int ITIBLUE = 0x0000FF;
        /// <summary>
        /// The fill behind half-selected characters.
        /// </summary>
        public const int ITICOLOR_HALFSELECT = 0x2DB1DC;
    }
}
