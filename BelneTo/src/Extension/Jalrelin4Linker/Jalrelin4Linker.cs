namespace BelneTo.Extension.Jalrelin4Linker
{
    /// <summary>
    /// Converts a version 4 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Jalrelin4Linker : OldVersionLinker
    {
    }
}
