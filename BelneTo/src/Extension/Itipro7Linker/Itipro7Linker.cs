namespace BelneTo.Extension.Itipro7Linker
{
    /// <summary>
    /// Converts a version 7 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Itipro7Linker : OldVersionLinker
    {
    }
}
