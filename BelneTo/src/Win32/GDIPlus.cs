namespace BelneTo.Win32
{
    /// <summary>
    /// GDI+ calls. The code reaches GDI+ through System.Drawing, so none is declared here.
    /// </summary>
    public static class GDIPlus
    {
    }
}
