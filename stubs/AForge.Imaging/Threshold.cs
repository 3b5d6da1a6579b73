// Stands in for AForge.Imaging.Filters.Threshold: a pixel whose grey is ThresholdValue or more turns white, the rest black.
namespace AForge.Imaging.Filters
{
    public class Threshold : BaseFilter
    {
        public int ThresholdValue { get; set; } = 128;

        protected override void ProcessPixel(byte[] pixels, int i)
        {
            byte v = Luma(pixels, i) >= ThresholdValue ? (byte)255 : (byte)0;
            pixels[i] = v;
            pixels[i + 1] = v;
            pixels[i + 2] = v;
        }
    }
}
