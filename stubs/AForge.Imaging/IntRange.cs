// Stands in for AForge.IntRange (AForge core): a range of integers from Min to Max.
namespace AForge
{
    public struct IntRange
    {
        public IntRange(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; set; }

        public int Max { get; set; }
    }
}
