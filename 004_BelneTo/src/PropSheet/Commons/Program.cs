using System;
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
            if (args.Length > 0)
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
