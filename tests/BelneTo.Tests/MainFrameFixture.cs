using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelneTo.Tests
{
    // Starts the program as Program.Main does, on its own UI thread, once for all frame tests.
    // Message boxes are answered at once; their captions are kept in Messages.
    public class MainFrameFixture : IDisposable
    {
        internal MainFrame Frame;
        public readonly List<string> Messages = new List<string>();
        private readonly Thread ui;

        public MainFrameFixture()
        {
            // Settings, logs and work files go to a folder of this run (ApplicationData under Mono).
            string home = Path.Combine(Path.GetTempPath(), "belneto-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            // The program sees no printers, as on CI, also where the machine has CUPS queues: CUPS is pointed at no server.
            Environment.SetEnvironmentVariable("CUPS_SERVER", Path.Combine(home, "no-cups-server"));
            ManualResetEvent shown = new ManualResetEvent(false);
            Exception error = null;
            ui = new Thread(delegate()
            {
                try
                {
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                    closer.Interval = 200;
                    closer.Tick += delegate { CloseMessageBoxes(); };
                    closer.Start();
                    ItiApp.MainFrame = Frame = new MainFrame();
                    Frame.Shown += delegate { ItiApp.g_bAppLoading = false; shown.Set(); };
                    Application.Run(Frame);
                }
                catch (Exception e)
                {
                    error = e;
                    shown.Set();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(TimeSpan.FromMinutes(3)), "MainFrame was not shown");
            if (error != null)
                throw new Exception("MainFrame did not start", error);
            // xvfb-run's screen is 640x480; the page needs room on the workspace.
            Run(delegate { Frame.Size = new Size(1400, 1000); });
        }

        // Answers No where asked (so File New drops a modified page), otherwise OK.
        private void CloseMessageBoxes()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (!form.GetType().Name.Contains("MessageBox"))
                    continue;
                lock (Messages)
                    Messages.Add(form.Text);
                Button answer = null;
                foreach (Control c in form.Controls)
                    if (c is Button && (answer == null || c.Text.Contains("No")))
                        answer = (Button)c;
                if (answer != null)
                    answer.PerformClick();
                else
                    form.Close();
            }
        }

        // File New, then a white page as background, as the start-up dialog's image choice does.
        public void NewPage()
        {
            Field<ToolStripMenuItem>("menuFileNew").PerformClick();
            string png = Path.Combine(Path.GetTempPath(), "belneto_page.png");
            using (Bitmap page = new Bitmap(600, 800))
            {
                using (Graphics g = Graphics.FromImage(page))
                    g.Clear(Color.White);
                page.Save(png, ImageFormat.Png);
            }
            Call("DockPropertyAndObjList", true);
            Assert.Equal(true, Call("OpenBackgroundFromFile", png));
            // The page opens whole; the tests measure at 100%.
            Call("toolStripBackgroundZoomNormal_Click", Frame, EventArgs.Empty);
        }

        // Dialogs load their cursors from Resources beside the program, here the test host: copies
        // them there unless that folder is there already. Returns the folder to delete afterwards, or null.
        public string CopyCursors()
        {
            string cursors = Path.Combine(Application.StartupPath, "Resources");
            if (Directory.Exists(cursors))
                return null;
            Directory.CreateDirectory(cursors);
            foreach (string cur in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(MainFrame).Assembly.Location), "Resources")))
                File.Copy(cur, Path.Combine(cursors, Path.GetFileName(cur)));
            return cursors;
        }

        // Runs on the UI thread; exceptions come back to the test.
        public void Run(Action action)
        {
            Exception error = null;
            Frame.Invoke((MethodInvoker)delegate
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
                throw new Exception("on the UI thread", error);
        }

        // Calls a private member of MainFrame as its menu or event wiring does (optional parameters left out take their defaults).
        public object Call(string name, params object[] args)
        {
            foreach (MethodInfo m in typeof(MainFrame).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).OrderBy(x => x.GetParameters().Length))
                if (m.Name == name && m.GetParameters().Length >= args.Length && m.GetParameters().Skip(args.Length).All(p => p.IsOptional))
                    return m.Invoke(Frame, args.Concat(Enumerable.Repeat(Type.Missing, m.GetParameters().Length - args.Length)).ToArray());
            throw new MissingMethodException(name);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainFrame).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Frame);
        }

        // The saved settings (ItiRegistry.Default and AutoValue) as they are now, for Restore.
        public Dictionary<PropertyInfo, object> Settings()
        {
            Dictionary<PropertyInfo, object> settings = new Dictionary<PropertyInfo, object>();
            Run(delegate
            {
                foreach (Type type in new[] { typeof(ItiRegistry.Default), typeof(ItiRegistry.AutoValue) })
                    foreach (PropertyInfo p in type.GetProperties(BindingFlags.Static | BindingFlags.Public))
                        settings[p] = p.GetValue(null);
            });
            return settings;
        }

        // Puts back the settings that a test changed: later tests' objects take the defaults they found.
        public void Restore(Dictionary<PropertyInfo, object> settings)
        {
            Run(delegate
            {
                foreach (KeyValuePair<PropertyInfo, object> setting in settings)
                    if (!Equals(setting.Key.GetValue(null), setting.Value))
                        setting.Key.SetValue(null, setting.Value);
            });
        }

        public void Dispose()
        {
            if (Frame != null && Frame.IsHandleCreated)
                Frame.BeginInvoke((MethodInvoker)delegate { Application.ExitThread(); });
            ui.Join(TimeSpan.FromSeconds(10));
        }
    }

    [CollectionDefinition("MainFrame")]
    public class MainFrameCollection : ICollectionFixture<MainFrameFixture>
    {
    }
}
