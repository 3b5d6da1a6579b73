/*
 * Declares UnitConverter as an internal class that has no members.
 */
namespace BarCoder
{
    class UnitConverter
    {
    }
}
