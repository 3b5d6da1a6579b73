/*
 * These tests drive the settings window, the restore-all-settings menu and the update-check menu
 * on the shared MainFrame fixture, and check what reaches Settings.xml and how many message boxes
 * appear. The constructor takes a snapshot of the settings through app.Settings(), and Dispose
 * gives it back through app.Restore, so each test hands the next one the settings it found. Apply
 * fills in the settings form through its private fields by reflection and returns the font size
 * that ItiRegistry.Default holds afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BelneTo.PropSheet;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class SettingsTests : IDisposable
    {
        private readonly MainFrameFixture app;
        /// <summary>
        /// Snapshot of the settings, taken per test: xUnit builds a new instance for each test and
        /// disposes it after the test.
        /// </summary>
        private readonly Dictionary<PropertyInfo, object> settings;

        public SettingsTests(MainFrameFixture app)
        {
            this.app = app;
            settings = app.Settings();
        }

        public void Dispose()
        {
            app.Restore(settings);
        }

        /// <summary>Sets the default font size in the settings window and presses Apply.</summary>
        private float Apply(string size)
        {
            app.Run(delegate
            {
                SetDefaultProperty form = new SetDefaultProperty();
                form.Show();
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // Manual settings: in automatic ones the defaults follow the page's last text box.
                ((RadioButton)form.GetType().GetField("radioButtonManualSettings", flags).GetValue(form)).Checked = true;
                ComboBox fonts = (ComboBox)form.GetType().GetField("comboBoxFontName", flags).GetValue(form);
                // The box gets the first name in its own list, so only the size decides whether
                // Apply is accepted.
                fonts.Text = (string)fonts.Items[0];
                ((ComboBox)form.GetType().GetField("comboBoxFontSize", flags).GetValue(form)).Text = size;
                // Enter in the size box checks the typed size, as leaving the box does.
                form.GetType().GetMethod("comboBoxFontSize_KeyDown", flags).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Return) });
                ((Button)form.GetType().GetField("btn_apply", flags).GetValue(form)).PerformClick();
                form.Hide();
            });
            // Read after the form is hidden, so a refused size returns the value from before,
            // which the out-of-range test compares against.
            return ItiRegistry.Default.FontSize;
        }

        [Fact]
        public void A_default_font_size_applied_is_saved_in_the_settings_file()
        {
            Assert.Equal(20f, Apply("20"));
            XElement saved = XElement.Load(ItiApp.AppPath + "Settings.xml");
            Assert.Equal("20", (string)saved.Element("Default.FontSize"));
        }

        [Fact]
        public void A_font_size_out_of_range_is_refused_with_a_message()
        {
            // A valid size goes in first, so the refused one has a known value to be compared
            // with, and the message count taken next counts only the refusal.
            float before = Apply("14");
            int boxes = app.Messages.Count;
            Assert.Equal(before, Apply("1000"));
            Assert.Equal(boxes + 1, app.Messages.Count);
        }

        [Fact]
        public void Restoring_all_settings_deletes_the_settings_file_and_nothing_writes_it_again()
        {
            string file = ItiApp.AppPath + "Settings.xml";
            app.Run(delegate
            {
                app.NewPage();
                // Changing a setting makes the file exist; after the restore, the same kind of
                // change must not bring it back.
                ItiRegistry.AutoValue.AutoUpdateNotShow = false;
                Assert.True(File.Exists(file));
                // The frame stays open for the other tests: closing is refused while objects are picked for a formula.
                app.Frame.Document.IsSelectObjectModeForFormulaEdit = true;
                try
                {
                    app.Field<ToolStripMenuItem>("menuSettingRestoreProperty").PerformClick();
                    Assert.False(File.Exists(file));
                    ItiRegistry.AutoValue.AutoUpdateNotShow = true;
                    Assert.False(File.Exists(file));
                }
                finally
                {
                    app.Frame.Document.IsSelectObjectModeForFormulaEdit = false;
                    // Set back to false whatever the restore left, so later tests on the shared
                    // frame run with it off.
                    ItiApp.FactoryMode = false;
                }
            });
        }

        [Fact]
        public void The_update_check_without_an_update_server_says_so_and_shows_no_notice()
        {
            int boxes = app.Messages.Count;
            bool notice = false;
            app.Run(delegate
            {
                // A notice shown would wait for its close button: the timer closes it.
                Timer closer = new Timer();
                closer.Interval = 2000;
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        notice |= form is AutoUpdate;
                    if (notice)
                        Application.OpenForms["AutoUpdate"].Close();
                };
                closer.Start();
                app.Field<ToolStripMenuItem>("menuHelpUpdate").PerformClick();
                // Stopped once the click returns, so no tick runs after the test.
                closer.Stop();
            });
            Assert.False(notice, "the update notice was shown");
            // Exactly one message: the one that says the check could not be made.
            Assert.Equal(boxes + 1, app.Messages.Count);
        }
    }
}
