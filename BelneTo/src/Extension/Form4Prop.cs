namespace BelneTo.Extension
{
    /// <summary>
    /// Base of the object property sheets.
    /// </summary>
    public class Form4Prop : FormEx
    {
    }
}
