namespace Itipro.extension
{
    /// <summary>
    /// Holder of the scan provider's event handlers; the provider registers none yet.
    /// </summary>
    public class ItiextensionHandler
    {
    }
}
