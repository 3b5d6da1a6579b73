namespace Win32
{
    /// <summary>
    /// The GDI calls under the short namespace that some files import.
    /// </summary>
    public class GDI : BelneTo.Win32.GDI
    {
    }
}
