namespace BelneTo.Extension.Jalrelin6Linker
{
    /// <summary>
    /// Converts a version 6 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Jalrelin6Linker : OldVersionLinker
    {
    }
}
