/*
 * Holds the four barcode type names as string constants and lists them in BARCODE_TYPES; NW-7 is
 * spelled with a hyphen.
 */
namespace BarCoder
{
    public class BarcodeType
    {
        public const string JAN13 = "JAN13";
        public const string CODE39 = "CODE39";
        public const string CODE128 = "CODE128";
        public const string NW7 = "NW-7";

        public static string[] BARCODE_TYPES = { "NW-7", "CODE39", "CODE128", "JAN13" };

        public BarcodeType()
        {
        }
    }
}
