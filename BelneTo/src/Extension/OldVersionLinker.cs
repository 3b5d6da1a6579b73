using System;

namespace BelneTo.Extension
{
    /// <summary>
    /// Base of the linkers that would turn a file saved by an older version into the current format.
    /// Those older formats are not known here, so Convert reports every such file as not
    /// convertible by throwing; the callers catch it, log it and tell the user the file could not
    /// be opened, then start a new document.
    /// </summary>
    public abstract class OldVersionLinker
    {
        /// <summary>
        /// Would return the path of the converted file; always throws NotSupportedException.
        /// </summary>
        public static string Convert(string strFileName)
        {
            throw new NotSupportedException("A file of an older version cannot be converted: " + strFileName);
        }
    }
}
