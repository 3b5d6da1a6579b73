using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BelneTo.PropSheet;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class SettingsTests
    {
        private readonly MainFrameFixture app;

        public SettingsTests(MainFrameFixture app)
        {
            this.app = app;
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
                fonts.Text = (string)fonts.Items[0];
                ((ComboBox)form.GetType().GetField("comboBoxFontSize", flags).GetValue(form)).Text = size;
                // Enter in the size box checks the typed size, as leaving the box does.
                form.GetType().GetMethod("comboBoxFontSize_KeyDown", flags).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Return) });
                ((Button)form.GetType().GetField("btn_apply", flags).GetValue(form)).PerformClick();
                form.Hide();
            });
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
            float before = Apply("14");
            int boxes = app.Messages.Count;
            Assert.Equal(before, Apply("1000"));
            Assert.Equal(boxes + 1, app.Messages.Count);
        }
    }
}
