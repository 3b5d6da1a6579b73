namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Message box with a single button of the caller's wording, closing with DialogResult.OK.
    /// </summary>
    public class CustomMessage : CustomAlert
    {
        public CustomMessage(string message, string caption, string closeText)
            : base(message, caption, closeText, null)
        {
        }
    }
}
