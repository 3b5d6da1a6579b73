namespace BelneTo.Extension.Jalrelin5Linker
{
    /// <summary>
    /// Converts a version 5 file; the format is not known, so Convert throws (see OldVersionLinker).
    /// </summary>
    public class Jalrelin5Linker : OldVersionLinker
    {
    }
}
