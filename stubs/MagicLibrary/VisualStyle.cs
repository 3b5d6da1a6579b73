// Stands in for Crownwood.Magic.Common.VisualStyle of DotNetMagic (MagicLibrary).
namespace Crownwood.Magic.Common
{
    public enum VisualStyle
    {
        Plain
    }
}
