// Stands in for AForge.Imaging.Filters.GrayscaleBT709: turns each pixel into its BT.709 grey.
namespace AForge.Imaging.Filters
{
    public class GrayscaleBT709 : BaseFilter
    {
        protected override void ProcessPixel(byte[] pixels, int i)
        {
            byte y = Luma(pixels, i);
            pixels[i] = y;
            pixels[i + 1] = y;
            pixels[i + 2] = y;
        }
    }
}
