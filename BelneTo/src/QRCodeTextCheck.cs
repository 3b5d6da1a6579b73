using QRCoder;

namespace BelneTo
{
    /// <summary>
    /// Whether a text fits in a QR code at an error correction level.
    /// </summary>
    public static class QRCodeTextCheckExtension
    {
        public static bool QRCodeTextCheck(this QRCodeGenerator generator, string text, QRCodeGenerator.ECCLevel eccLevel, bool forceUtf8 = false)
        {
            try
            {
                using (QRCodeData data = generator.CreateQrCode(text, eccLevel, forceUtf8))
                {
                    return true;
                }
            }
            catch (QRCoder.Exceptions.DataTooLongException)
            {
                return false;
            }
        }
    }
}
