namespace BelneTo.PropSheet
{
    /// <summary>
    /// What a typed piece of a formula is.
    /// </summary>
    internal enum InputSign
    {
        Operator,
        OpenBracket,
        CloseBracket,
        Number,
        Error
    }
}
