namespace BelneTo.Objects
{
    /// <summary>Property index asked of the input method by ImmGetProperty (Win32 IGP_ values).</summary>
    internal enum ImmPropertyEnum : uint
    {
        IGP_SENTENCE = 0x0C,
    }
}
