namespace BelneTo.Extension.Itipro9Linker
{
    /// <summary>
    /// Converts a version 9 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Itipro9Linker : OldVersionLinker
    {
    }
}
