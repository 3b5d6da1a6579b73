// Stands in for Crownwood.Magic.Win32.User32 of DotNetMagic (MagicLibrary): window messages, also where no user32.dll exists.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Crownwood.Magic.Win32
{
    public static class User32
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool NativeShowWindow(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// Sends a message and waits for it to be handled. Without user32 (Mono on Linux) a window of
        /// this process gets it straight through its WndProc; other processes cannot be reached.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, uint wParam, uint lParam)
        {
            if (IsWindows)
                return (int)NativeSendMessage(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam);
            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return 0;
            object[] args = { Message.Create(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam) };
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
            return (int)((Message)args[0]).Result;
        }

        public static bool ShowWindow(IntPtr hWnd, short cmdShow)
        {
            if (IsWindows)
                return NativeShowWindow(hWnd, cmdShow);
            Control control = Control.FromHandle(hWnd);
            if (control == null)
                return false;
            control.Visible = cmdShow != 0;
            return true;
        }
    }
}
