namespace BelneTo.Extension.Jalrelin7Linker
{
    /// <summary>
    /// Converts a version 7 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Jalrelin7Linker : OldVersionLinker
    {
    }
}
