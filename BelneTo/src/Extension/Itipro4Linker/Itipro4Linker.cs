namespace BelneTo.Extension.Itipro4Linker
{
    /// <summary>
    /// Converts a version 4 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Itipro4Linker : OldVersionLinker
    {
    }
}
