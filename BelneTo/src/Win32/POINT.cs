/*
 * Integer point; the float constructor truncates toward zero, turning 2.7 into 2.
 */
namespace BelneTo.Win32
{
    public struct POINT
    {
        public int x;
        public int y;

        public POINT(float x, float y)
        {
            this.x = (int)x;
            this.y = (int)y;
        }
    }
}
