namespace BelneTo
{
    /// <summary>
    /// Scan and screen scale shared by the objects.
    /// </summary>
    internal static class Twain
    {
        /// <summary>
        /// Screen dots per inch: 72 pt make this many pixels, so 12pt at 96 gives 16 px.
        /// </summary>
        public static float ScreenResolution
        {
            get { return (ItiApp.ScreenResolution.X + ItiApp.ScreenResolution.Y) / 2f; }
        }
    }
}
