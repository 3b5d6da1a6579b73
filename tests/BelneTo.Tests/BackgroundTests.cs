/*
 * Checks how the page background is loaded, turned, zoomed, drawn and kept with a document,
 * through the frame's private methods and menu handlers called inside app.Run on the shared
 * fixture. MakeImage writes a generated PNG into a fresh temp folder and OpenBackground loads it
 * through the frame's file path; other test classes use both. The scanner tests point the
 * SCAN_IMAGE environment variable at such an image and set the frame's private bRenzokuScanner
 * flag before calling OpenBackgroundFromScanner, then compare the background's size, zoom, colour
 * or dpi with what was written. The scan settings tests change the dialog's combo boxes and its
 * custom scan flag, putting them back in finally blocks so later scans see the defaults.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// Shares the MainFrame collection and its fixture, so these tests run one at a time with the
    /// arrange tests.
    /// </summary>
    [Collection("MainFrame")]
    public class BackgroundTests
    {
        private readonly MainFrameFixture app;

        public BackgroundTests(MainFrameFixture app)
        {
            this.app = app;
        }

        /// <summary>A white PNG of the given size, with what draw puts on it, in a temp folder of its own.</summary>
        internal static string MakeImage(int width, int height, Action<Graphics> draw = null)
        {
            // A random folder per call means images never overwrite one another, even though each
            // file is named page.png; the folders are not removed afterwards.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "page.png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // With no draw action the image stays plain white.
                    if (draw != null)
                        draw(g);
                }
                // The image is saved after its Graphics is disposed, so everything drawn is in the
                // saved file.
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Gives the page the image at path as background, as the background menu does below its file dialog.</summary>
        internal static void OpenBackground(MainFrameFixture app, string path)
        {
            // OpenBackgroundFromFile's result comes back as an object, so it is compared with the
            // boxed true.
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
            // A 300 by 200 image turned a quarter clockwise becomes 200 by 300.
            Assert.Equal(new Size(200, 300), size);
        }

        [Fact]
        public void A_24_bit_bmp_background_turns_a_quarter_after_it_was_drawn()
        {
            // The .bmp path sits in MakeImage's fresh folder beside the PNG, and the 24-bit bitmap
            // is written there.
            string path = Path.ChangeExtension(MakeImage(1, 1), ".bmp");
            using (Bitmap bmp = new Bitmap(300, 200, PixelFormat.Format24bppRgb))
                bmp.Save(path, ImageFormat.Bmp);
            Size size = Size.Empty;
            app.Run(delegate
            {
                OpenBackground(app, path);
                // The workspace draws the page before it is turned.
                app.Frame.Workspace.Refresh();
                app.Call("menuBackgroundRotateCW_Click", app.Frame, EventArgs.Empty);
                size = app.Frame.Document.BackgroundImage.Size;
            });
            Assert.Equal(new Size(200, 300), size);
        }

        [Fact]
        public void A_file_that_is_not_an_image_is_refused_and_the_background_stays()
        {
            string image = MakeImage(120, 80);
            // A text file with an image extension, placed beside the real image.
            string text = Path.Combine(Path.GetDirectoryName(image), "notes.png");
            File.WriteAllText(text, "not an image");
            Size size = Size.Empty;
            int boxes = 0;
            app.Run(delegate
            {
                OpenBackground(app, image);
                // The message count before the refused load, so exactly one new message box can be
                // checked.
                boxes = app.Messages.Count;
                Assert.Equal(false, app.Call("OpenBackgroundFromFile", text));
                size = app.Frame.Document.BackgroundImage.Size;
            });
            Assert.Equal(new Size(120, 80), size);
            // The bad file leaves the 120 by 80 background and adds one message.
            Assert.Equal(boxes + 1, app.Messages.Count);
        }

        [Fact]
        public void A_page_from_the_scanner_becomes_the_background()
        {
            // The environment variable stays set for the process, and each scanner test sets it
            // again before scanning.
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

        [Fact]
        public void A_page_from_the_scanner_opens_whole_as_one_from_the_menu()
        {
            Environment.SetEnvironmentVariable("SCAN_IMAGE", MakeImage(1600, 2200));
            float zoom = 0, whole = 0;
            app.Run(delegate
            {
                app.NewPage();
                typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                Assert.Equal(true, app.Call("OpenBackgroundFromScanner"));
                zoom = app.Frame.Document.m_fZoom;
                app.Call("toolStripBackgroundZoomAll_Click", app.Frame, EventArgs.Empty);
                whole = app.Frame.Document.m_fZoom;
            });
            // The zoom right after the scan must equal the zoom Zoom All gives, so the scanned
            // 1600 by 2200 page already opens whole.
            Assert.Equal(whole, zoom);
        }

        [Fact]
        public void A_text_box_is_made_on_a_page_read_from_the_scanner()
        {
            Environment.SetEnvironmentVariable("SCAN_IMAGE", MakeImage(800, 600));
            app.Run(delegate
            {
                // A new page read from the scanner as the session's first, whose panels are not made yet.
                app.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                // Dropping the fix sub tab mimics a first page whose panels are not made yet;
                // making a text box must still give an ItiRect.
                app.Frame.form_view_fixsub = null;
                typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                Assert.Equal(true, app.Call("OpenBackgroundFromScanner"));
                Assert.IsType<ItiRect>(ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 40, 150, 40)));
            });
        }

        /// <summary>A red PNG at 200 dpi, as a scanned page comes.</summary>
        private static string MakeRedPage()
        {
            // MakeImage only supplies the fresh path; the white file there is overwritten by the
            // red page.
            string path = MakeImage(1000, 1400);
            using (Bitmap bmp = new Bitmap(1000, 1400))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                // The 200 dpi resolution is stored in the saved PNG.
                bmp.SetResolution(200, 200);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void A_background_from_file_shown_whole_is_drawn_whole_on_the_workspace()
        {
            string path = MakeRedPage();
            Size ws = Size.Empty;
            Rectangle red = Rectangle.Empty;
            app.Run(delegate
            {
                app.NewPage();
                OpenBackground(app, path);
                app.Call("toolStripBackgroundZoomAll_Click", app.Frame, EventArgs.Empty);
                ws = app.Frame.Workspace.Size;
                using (Bitmap shot = new Bitmap(ws.Width, ws.Height))
                {
                    app.Frame.Workspace.DrawToBitmap(shot, new Rectangle(Point.Empty, ws));
                    // Every pixel is read and each red one is merged into one bounding rectangle,
                    // which stays empty if nothing red is drawn.
                    for (int y = 0; y < ws.Height; y++)
                        for (int x = 0; x < ws.Width; x++)
                            if (shot.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                                red = red.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(red, new Rectangle(x, y, 1, 1));
                }
            });
            // The whole page lies inside the workspace and fills it across or down but for the margins.
            Assert.True(red.Left > 0 && red.Top > 0 && red.Right < ws.Width && red.Bottom < ws.Height, red + " in " + ws);
            // The 60 pixel allowance is how far the red area may fall short of the workspace on
            // the side it fills.
            Assert.True(red.Width >= ws.Width - 60 || red.Height >= ws.Height - 60, red + " in " + ws);
        }

        [Fact]
        public void A_recent_file_opened_from_the_start_up_dialog_closes_it_and_its_page_is_drawn()
        {
            // A fixed temp path, overwritten on each run.
            string path = Path.Combine(Path.GetTempPath(), "belneto_red.tpx");
            string page = MakeRedPage();
            bool shown = true;
            bool red = false;
            app.Run(delegate
            {
                app.NewPage();
                OpenBackground(app, page);
                // The saved document holds the red background; the new page then leaves a blank
                // page behind the dialog.
                app.Frame.FileSave(path);
                app.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                // Shown as at start, when ShowStartUpDlg opens it over the first page.
                StartUpDialog dlg = app.Frame.startupdlg = new StartUpDialog();
                dlg.Show(app.Frame);
                ListBox recent = (ListBox)typeof(StartUpDialog).GetField("lstRecent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                recent.SelectedItem = path;
                // The double click handler is private and is invoked with the list as sender, as a
                // real double click would raise it.
                typeof(StartUpDialog).GetMethod("lstRecent_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { recent, EventArgs.Empty });
                // The dialog counts as still shown only if it is neither disposed nor hidden.
                shown = !dlg.IsDisposed && dlg.Visible;
                Size ws = app.Frame.Workspace.Size;
                using (Bitmap shot = new Bitmap(ws.Width, ws.Height))
                {
                    app.Frame.Workspace.DrawToBitmap(shot, new Rectangle(Point.Empty, ws));
                    // A red centre pixel shows the reopened page is drawn on the workspace.
                    red = shot.GetPixel(ws.Width / 2, ws.Height / 2).ToArgb() == Color.Red.ToArgb();
                }
            });
            Assert.False(shown);
            Assert.True(red);
        }

        [Fact]
        public void A_document_opens_in_the_window_size_it_was_saved_with()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_layout.tpx");
            Size saved = Size.Empty;
            Size opened = Size.Empty;
            app.Run(delegate
            {
                app.NewPage();
                saved = app.Frame.Size;
                app.Frame.FileSave(path);
                // A later save in a smaller window leaves another size in the open document.
                app.Frame.Size = new Size(saved.Width - 100, saved.Height - 100);
                // The second save writes to another file, so the first file keeps the original
                // window size.
                app.Frame.FileSave(path + "2");
                app.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                // Opening the first file must restore the size it was saved with, not the smaller
                // current one.
                Assert.Equal(true, app.Call("OpenFile", path, null, true));
                opened = app.Frame.Size;
            });
            Assert.Equal(saved, opened);
        }

        [Fact]
        public void The_offset_dialog_in_points_shows_and_keeps_the_offset_in_points()
        {
            // CopyCursors may return a folder or null; the folder is removed in finally whether or
            // not the test passes.
            string cursors = app.CopyCursors();
            try
            {
                app.Run(delegate
                {
                    AdjustBackImageExt form = new AdjustBackImageExt();
                    form.Image = new Bitmap(MakeImage(300, 200));
                    form.Offset = new PointF(36, 72);
                    form.Unit = (int)ItiUnit.Point;
                    form.Show();
                    NumericUpDown h = (NumericUpDown)typeof(AdjustBackImageExt).GetField("num_offset_h", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // The offset 36 set in points is shown unchanged in the horizontal field.
                    Assert.Equal(36m, h.Value);
                    Assert.Equal(new PointF(36, 72), form.Offset);
                    form.Close();
                });
            }
            finally
            {
                if (cursors != null)
                    Directory.Delete(cursors, true);
            }
        }

        [Fact]
        public void A_new_users_scan_settings_take_a_paper_size_so_preview_and_scan_can_set_their_frame()
        {
            // A new user has no saved scan settings yet.
            string saved = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "scanparam";
            string aside = Path.Combine(Path.GetTempPath(), "scanparam." + Guid.NewGuid());
            // A saved settings file is moved aside to a unique temp name so the dialog finds none,
            // and it is moved back afterwards.
            if (File.Exists(saved))
                File.Move(saved, aside);
            try
            {
                app.Run(delegate
                {
                    ScanSettingDlg dlg = app.Field<ScanSettingDlg>("scanSettingDlg");
                    Assert.True(dlg.InitCustomScanInfo());
                    // SetScanParams is private and returns true once the new settings give a paper
                    // size.
                    Assert.Equal(true, typeof(ScanSettingDlg).GetMethod("SetScanParams", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null));
                });
            }
            finally
            {
                if (File.Exists(aside))
                {
                    // Any settings file written during the test is deleted first, as File.Move
                    // fails when the target exists.
                    File.Delete(saved);
                    File.Move(aside, saved);
                }
            }
        }

        [Fact]
        public void A_scan_set_to_grey_in_the_scan_settings_gives_a_grey_background()
        {
            Environment.SetEnvironmentVariable("SCAN_IMAGE", MakeRedPage());
            Color pixel = Color.Empty;
            app.Run(delegate
            {
                ScanSettingDlg dlg = app.Field<ScanSettingDlg>("scanSettingDlg");
                Assert.True(dlg.InitCustomScanInfo());
                ComboBox mode = (ComboBox)typeof(ScanSettingDlg).GetField("comboBoxColorMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                // Index 1 of the colour mode list is the grey mode this test names.
                mode.SelectedIndex = 1;
                dlg.m_bCustomScan = true;
                typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                try
                {
                    Assert.Equal(true, app.Call("OpenBackgroundFromScanner"));
                }
                finally
                {
                    // The colour mode and custom scan flag are reset even if the scan fails, so
                    // later scans are not grey.
                    mode.SelectedIndex = 0;
                    dlg.m_bCustomScan = false;
                }
                Bitmap page = app.Frame.Document.BackgroundImage;
                // The centre pixel of the red page is checked after the grey conversion.
                pixel = page.GetPixel(page.Width / 2, page.Height / 2);
            });
            // Red through the BT.709 grey filter: 0.2125 x 255.
            Assert.Equal(Color.FromArgb(54, 54, 54).ToArgb(), pixel.ToArgb());
        }

        [Fact]
        public void A_scan_keeps_the_dpi_of_the_scan_settings()
        {
            Environment.SetEnvironmentVariable("SCAN_IMAGE", MakeRedPage());
            float dpi = 0;
            string status = null;
            app.Run(delegate
            {
                ScanSettingDlg dlg = app.Field<ScanSettingDlg>("scanSettingDlg");
                Assert.True(dlg.InitCustomScanInfo());
                // The dialog's first dpi, 120.
                ((ComboBox)typeof(ScanSettingDlg).GetField("comboBoxDPI", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).SelectedIndex = 0;
                dlg.m_bCustomScan = true;
                typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                try
                {
                    Assert.Equal(true, app.Call("OpenBackgroundFromScanner"));
                }
                finally
                {
                    dlg.m_bCustomScan = false;
                }
                // The file was saved at 200 dpi, so 120 here can only come from the dialog's
                // setting.
                dpi = app.Frame.Document.BackgroundImage.HorizontalResolution;
                status = app.Field<ToolStripStatusLabel>("statusImageDPI").Text;
            });
            Assert.Equal(120, dpi);
            // The status bar label must show the same dpi as the background.
            Assert.Contains("120 dpi", status);
        }
    }
}
