/*
 * Holds a rectangle as four integer edge coordinates in declared field order.
 */
namespace BelneTo.Win32
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
