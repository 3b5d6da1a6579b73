namespace BelneTo.PropSheet
{
    /// <summary>
    /// What to do with a typed piece of a formula: add it, replace the last piece with it, or
    /// refuse it.
    /// </summary>
    internal enum ActionAdd
    {
        Add,
        Replace,
        Not
    }
}
