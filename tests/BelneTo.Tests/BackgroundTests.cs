using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class BackgroundTests
    {
        private readonly MainFrameFixture app;

        public BackgroundTests(MainFrameFixture app)
        {
            this.app = app;
        }

        /// <summary>A PNG of the given size in a temp folder of its own.</summary>
        internal static string MakeImage(int width, int height)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "page.png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Gives the page the image at path as background, as the background menu does below its file dialog.</summary>
        internal static void OpenBackground(MainFrameFixture app, string path)
        {
            Assert.Equal(true, app.Call("OpenBackgroundFromFile", path));
        }

        [Fact]
        public void Image_from_file_becomes_the_background_and_a_quarter_turn_swaps_its_sides()
        {
            string path = MakeImage(300, 200);
            Size size = Size.Empty;
            app.Run(delegate
            {
                OpenBackground(app, path);
                app.Call("menuBackgroundRotateCW_Click", app.Frame, EventArgs.Empty);
                size = app.Frame.Document.BackgroundImage.Size;
            });
            Assert.Equal(new Size(200, 300), size);
        }

        [Fact]
        public void A_file_that_is_not_an_image_is_refused_and_the_background_stays()
        {
            string image = MakeImage(120, 80);
            string text = Path.Combine(Path.GetDirectoryName(image), "notes.png");
            File.WriteAllText(text, "not an image");
            Size size = Size.Empty;
            int boxes = 0;
            app.Run(delegate
            {
                OpenBackground(app, image);
                boxes = app.Messages.Count;
                Assert.Equal(false, app.Call("OpenBackgroundFromFile", text));
                size = app.Frame.Document.BackgroundImage.Size;
            });
            Assert.Equal(new Size(120, 80), size);
            Assert.Equal(boxes + 1, app.Messages.Count);
        }

        [Fact]
        public void A_page_from_the_scanner_becomes_the_background()
        {
            Environment.SetEnvironmentVariable("SCAN_IMAGE", MakeImage(150, 250));
            Size size = Size.Empty;
            app.Run(delegate
            {
                // A later page of a continuous scan keeps the first page's settings, so no
                // settings dialog opens.
                typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                Assert.Equal(true, app.Call("OpenBackgroundFromScanner"));
                size = app.Frame.Document.BackgroundImage.Size;
            });
            Assert.Equal(new Size(150, 250), size);
        }
    }
}
