using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// The program's start: a file named on the command line opens in the main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // -nt <file> <pages>: the pages moved or copied to a new window (procMoveTab).
            if (args.Length > 2 && args[0] == "-nt")
            {
                ItiApp.TabContentPath = args[1];
                ItiApp.Tabs = new List<int>(Array.ConvertAll(args[2].Split(','), int.Parse));
            }
            else if (args.Length > 0)
                ItiApp.FileName = args[0];
            ItiApp.MainFrame = new MainFrame();
            // Loading ends once the window is shown; from then on the start-up dialog closes for
            // a document that already has a background or a table.
            ItiApp.MainFrame.Shown += delegate { ItiApp.g_bAppLoading = false; };
            Application.Run(ItiApp.MainFrame);
        }

        public static void RescaleControlFont(Control control)
        {
            ItiApp.RescaleControlFont(control);
        }
    }
}
