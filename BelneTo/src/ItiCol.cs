namespace BelneTo
{
    /// <summary>
    /// Columns of the formula sheet holding a text box's text; the row is the box's Index - 1.
    /// </summary>
    internal enum ItiCol
    {
        eLabelTableOriginalText = 499,
        Text = 500,
    }
}
