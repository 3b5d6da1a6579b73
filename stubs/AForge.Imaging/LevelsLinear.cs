// Stands in for AForge.Imaging.Filters.LevelsLinear: maps each channel's input range linearly onto its output range.
namespace AForge.Imaging.Filters
{
    public class LevelsLinear : BaseFilter
    {
        public IntRange InRed { get; set; } = new IntRange(0, 255);
        public IntRange InGreen { get; set; } = new IntRange(0, 255);
        public IntRange InBlue { get; set; } = new IntRange(0, 255);
        public IntRange OutRed { get; set; } = new IntRange(0, 255);
        public IntRange OutGreen { get; set; } = new IntRange(0, 255);
        public IntRange OutBlue { get; set; } = new IntRange(0, 255);

        protected override void ProcessPixel(byte[] pixels, int i)
        {
            pixels[i] = Map(pixels[i], InBlue, OutBlue);
            pixels[i + 1] = Map(pixels[i + 1], InGreen, OutGreen);
            pixels[i + 2] = Map(pixels[i + 2], InRed, OutRed);
        }

        /// <summary>
        /// Values at or below the input minimum give the output minimum, at or above the input
        /// maximum the output maximum.
        /// </summary>
        private static byte Map(byte v, IntRange input, IntRange output)
        {
            if (v <= input.Min)
                return (byte)output.Min;
            if (v >= input.Max)
                return (byte)output.Max;
            return (byte)(output.Min + (v - input.Min) * (output.Max - output.Min) / (input.Max - input.Min));
        }
    }
}
