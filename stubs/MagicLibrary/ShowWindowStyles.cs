// Stands in for Crownwood.Magic.Win32.ShowWindowStyles of DotNetMagic (MagicLibrary): ShowWindow commands.
namespace Crownwood.Magic.Win32
{
    public enum ShowWindowStyles : short
    {
        SW_SHOW = 5
    }
}
