using System.Drawing;
using System.IO;
using System.Reflection;

namespace Itipro.Resources
{
    /// <summary>
    /// Reads images embedded in this assembly by name.
    /// </summary>
    public static class ResourceData
    {
        /// <summary>
        /// Returns the embedded image whose manifest name ends with the given name (for example
        /// "PropertyWindow.windowClose.png"), or null when there is none.
        /// </summary>
        public static object GetRes(string name)
        {
            Assembly asm = typeof(ResourceData).Assembly;
            foreach (string res in asm.GetManifestResourceNames())
            {
                if (res != name && !res.EndsWith("." + name)) continue;
                using (Stream stream = asm.GetManifestResourceStream(res))
                using (Image img = Image.FromStream(stream))
                {
                    return new Bitmap(img);
                }
            }
            return null;
        }
    }
}
