namespace BelneTo
{
    /// <summary>
    /// Result codes of the scan provider's entry points.
    /// </summary>
    internal enum ItiScanError
    {
        Success = 0
    }
}
