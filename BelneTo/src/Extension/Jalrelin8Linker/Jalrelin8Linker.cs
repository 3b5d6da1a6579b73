namespace BelneTo.Extension.Jalrelin8Linker
{
    /// <summary>
    /// Converts a version 8 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Jalrelin8Linker : OldVersionLinker
    {
    }
}
