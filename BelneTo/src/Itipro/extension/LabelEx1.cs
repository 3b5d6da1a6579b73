namespace Itipro.extension
{
    /// <summary>
    /// Image label of the property sheets; it works as LabelEx.
    /// </summary>
    public class LabelEx1 : LabelEx
    {
    }
}
