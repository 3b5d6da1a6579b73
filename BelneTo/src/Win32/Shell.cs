using System;
using System.Diagnostics;

namespace BelneTo.Win32
{
    /// <summary>
    /// The shell32 call the code makes, done with Process.Start.
    /// </summary>
    public static class Shell
    {
        /// <summary>
        /// Opens a file, a folder or a program through the system shell. Returns a value above 32
        /// on success, as the native call does.
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string operation, string file, string parameters, string directory, int showCmd)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, parameters ?? "");
            info.UseShellExecute = true;
            info.Verb = operation ?? "";
            info.WorkingDirectory = directory ?? "";
            try
            {
                Process.Start(info);
                return new IntPtr(33);
            }
            catch (Exception)
            {
                return new IntPtr(2);
            }
        }
    }
}
