using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelneTo.Objects;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class PrintTests
    {
        private readonly MainFrameFixture f;

        public PrintTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        // Prints the page through printDocument's PrintPage handler, as the preview does, onto an image
        // of the paper at 96 dpi (Mono's print controllers need an installed printer). Counts the inked
        // pixels, and those inside the given region (pixels of the background from its top left).
        internal static int[] PrintPage(MainFrameFixture f, RectangleF region)
        {
            using (Bitmap page = PrintPage(f, true))
                return Ink(page, region);
        }

        // The printed page as a preview draws it, or as the printer gets it (moved by the printer offset).
        internal static Bitmap PrintPage(MainFrameFixture f, bool preview)
        {
            Bitmap page = new Bitmap(f.Frame.Document.m_PaperSize.Width, f.Frame.Document.m_PaperSize.Height);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                PrintPage(f, preview, g);
            }
            return page;
        }

        // Prints the page through printDocument's PrintPage handler onto the paper's Graphics.
        private static void PrintPage(MainFrameFixture f, bool preview, Graphics g)
        {
            PrintDocument doc = f.Field<PrintDocument>("printDocument");
            int first = 0, last = 0;
            f.Frame.Document.bIsPreview = preview;
            f.Frame.Document.GetPrintInfo(ref doc, ref first, ref last);
            Assert.Equal(1, last);
            Rectangle paper = new Rectangle(0, 0, f.Frame.Document.m_PaperSize.Width, f.Frame.Document.m_PaperSize.Height);
            PrintPageEventArgs e = new PrintPageEventArgs(g, paper, paper, doc.DefaultPageSettings);
            f.Call("printDocument_PrintPage", doc, e);
            Assert.False(e.HasMorePages);
        }

        // The PostScript page that Mono's printing draws on (libgdiplus), written to a file.
        [DllImport("gdiplus.dll")]
        private static extern int GdipGetPostScriptGraphicsContext(string file, int width, int height, double dpiX, double dpiY, out IntPtr graphics);

        [DllImport("gdiplus.dll")]
        private static extern int GdipGetPostScriptSavePage(IntPtr graphics);

        // An A4 page drawn as Mono prints it, at 300 dpi: the PostScript that the printer would get.
        internal static string PostScript(System.Action<Graphics> draw)
        {
            string ps = Path.Combine(Path.GetTempPath(), "belneto_print_" + Guid.NewGuid().ToString("N") + ".ps");
            IntPtr page;
            Assert.Equal(0, GdipGetPostScriptGraphicsContext(ps, 595, 842, 300, 300, out page));
            using (Graphics g = Graphics.FromHdc(page))
            {
                draw(g);
                GdipGetPostScriptSavePage(page);
            }
            string text = File.ReadAllText(ps);
            File.Delete(ps);
            return text;
        }

        // The inked pixels of a page at 96 dpi, and those inside the region (pixels of the background from its top left).
        internal static int[] Ink(Bitmap page, RectangleF region)
        {
            float s = 96 / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
            RectangleF inside = new RectangleF(region.X * s, region.Y * s, region.Width * s, region.Height * s);
            inside.Inflate(8, 8);
            int[] n = new int[2];
            for (int y = 0; y < page.Height; y++)
                for (int x = 0; x < page.Width; x++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        n[0]++;
                        if (inside.Contains(x, y))
                            n[1]++;
                    }
            return n;
        }

        // The leftmost inked column of a page.
        private static int Left(Bitmap page)
        {
            for (int x = 0; x < page.Width; x++)
                for (int y = 0; y < page.Height; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        return x;
            return -1;
        }

        // Answers the next dialog that opens over MainFrame (not a message box) by the given action.
        internal static void Answer(System.Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => !(form is MainFrame) && !form.GetType().Name.Contains("MessageBox") && form.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        // The controls of a form and of its children.
        internal static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c))
                    yield return child;
            }
        }

        [Fact]
        public void Saving_to_image_writes_the_page_with_the_object_in_its_place()
        {
            string png = Path.Combine(Path.GetTempPath(), "belneto_export_" + System.Guid.NewGuid().ToString("N") + ".png");
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(450, 600, 150, 60));
                // Mono's save dialog: the file name box, then its Save button.
                Answer(delegate(Form dialog)
                {
                    Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = png;
                    Controls(dialog).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
                });
                f.Field<ToolStripMenuItem>("menuFileSaveToImage").PerformClick();
                Assert.True(File.Exists(png), "no image was saved");
                using (Bitmap page = new Bitmap(png))
                {
                    int[] ink = Ink(page, shape.Region);
                    Assert.True(ink[0] > 100, "the shape is not in the image");
                    Assert.Equal(ink[0], ink[1]);
                }
                File.Delete(png);
            });
        }

        [Fact]
        public void The_printer_offset_moves_the_printed_objects_and_not_the_preview()
        {
            f.Run(delegate
            {
                f.NewPage();
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(450, 600, 150, 60));
                int left;
                using (Bitmap page = PrintPage(f, false))
                    left = Left(page);
                // As the offset dialog stores it (points) for a printer that prints half an inch to the right.
                f.Frame.Document.m_ptCoordinate = new PointF(-36, 0);
                try
                {
                    using (Bitmap page = PrintPage(f, false))
                        Assert.InRange(Left(page), left - 49, left - 47);
                    using (Bitmap page = PrintPage(f, true))
                        Assert.Equal(left, Left(page));
                }
                finally
                {
                    f.Frame.Document.m_ptCoordinate = PointF.Empty;
                }
            });
        }

        [Fact]
        public void A_reset_in_the_offset_dialog_keeps_the_offset_of_another_sheet_looked_at()
        {
            Dictionary<System.Reflection.PropertyInfo, object> settings = f.Settings();
            string cursors = f.CopyCursors();
            try
            {
                f.Run(delegate
                {
                    f.NewPage();
                    Crownwood.Magic.Controls.TabControl tabs = f.Field<Crownwood.Magic.Controls.TabControl>("tabControl");
                    f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                    Assert.Equal(true, f.Call("OpenBackgroundFromFile", Path.Combine(Path.GetTempPath(), "belneto_page.png")));
                    f.Frame.Document.m_ptCoordinate = new PointF(-36, 0);
                    tabs.SelectedIndex = 0;
                    f.Frame.Document.m_ptCoordinate = new PointF(-18, 0);
                    int messages = f.Messages.Count;
                    // The second sheet is looked at, then the first is reset (its question answered OK).
                    Answer(delegate(Form dialog)
                    {
                        ComboBox sheets = Controls(dialog).OfType<ComboBox>().First(c => c.Name == "cmbSheet");
                        sheets.SelectedIndex = 1;
                        sheets.SelectedIndex = 0;
                        Controls(dialog).OfType<Button>().First(b => b.Name == "btn_reset").PerformClick();
                    });
                    f.Field<ToolStripMenuItem>("menuFilePrintAdjust").PerformClick();
                    Assert.Equal(messages + 2, f.Messages.Count);
                    Assert.Equal(PointF.Empty, f.Frame.Document.m_ptCoordinate);
                    // The reset offsets are the applied ones: the next print does not ask to check them again.
                    Assert.False(f.Frame.Document.m_bUpdate);
                    tabs.SelectedIndex = 1;
                    Assert.Equal(new PointF(-36, 0), f.Frame.Document.m_ptCoordinate);
                });
            }
            finally
            {
                f.Restore(settings);
                if (cursors != null)
                    Directory.Delete(cursors, true);
            }
        }

        [Fact]
        public void Printing_with_the_background_puts_the_background_image_on_the_page()
        {
            string png = Path.Combine(Path.GetTempPath(), "belneto_marked_page.png");
            using (Bitmap back = new Bitmap(600, 800))
            {
                using (Graphics g = Graphics.FromImage(back))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 100, 100, 100, 100);
                }
                back.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            f.Run(delegate
            {
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, f.Call("OpenBackgroundFromFile", png));
                using (Bitmap page = PrintPage(f, false))
                    Assert.Equal(0, Ink(page, RectangleF.Empty)[0]);
                f.Field<ToolStripMenuItem>("menuFilePrintWithBackground").PerformClick();
                using (Bitmap page = PrintPage(f, false))
                    Assert.InRange(Ink(page, new RectangleF(100, 100, 100, 100))[1], 9000, 11000);
            });
        }

        [Fact]
        public void A_page_on_a_bmp_background_saved_and_opened_again_prints_its_background()
        {
            // A black-and-white page, which the saved file keeps as a BMP.
            string bmp = Path.Combine(Path.GetTempPath(), "belneto_bw_page.bmp");
            using (Bitmap back = new Bitmap(200, 100, System.Drawing.Imaging.PixelFormat.Format1bppIndexed))
                back.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
            string path = Path.ChangeExtension(bmp, ".tpx");
            f.Run(delegate
            {
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, f.Call("OpenBackgroundFromFile", bmp));
                f.Field<ToolStripMenuItem>("menuFilePrintWithBackground").PerformClick();
                f.Frame.FileSave(path);
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                using (Bitmap page = PrintPage(f, false))
                    Assert.InRange(Ink(page, RectangleF.Empty)[0], 18000, 22000);
            });
        }

        [Fact]
        public void The_printed_page_shows_the_object_in_its_place_and_goes_blank_without_it()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(450, 600, 150, 60));
                int[] ink = PrintPage(f, shape.Region);
                Assert.True(ink[0] > 100, "the shape did not print");
                Assert.Equal(ink[0], ink[1]);
                f.Field<ToolStripMenuItem>("menuEditUndo").PerformClick();
                Assert.Equal(0, PrintPage(f, shape.Region)[0]);
            });
        }

        // Text boxes draw through the page's GetHdc, which for Mono's printer page is the page's Graphics itself.
        [Fact]
        public void A_text_box_prints_its_text_on_a_printer_page()
        {
            string ps = null;
            f.Run(delegate
            {
                f.NewPage();
                ItiRect text = (ItiRect)ObjectTests.Create(f, "menuObjectNewText", new Rectangle(450, 600, 150, 40));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(470, 615));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(470, 615));
                text.TextFormat = "ABC123";
                ps = PostScript(g => PrintPage(f, false, g));
            });
            // cairo's PostScript selects a font for each run of text it shows on the page.
            Assert.Contains(" Tf", ps);
        }

        // Printed with its background, the page draws the background through DrawBackImage onto the printer's page.
        [Fact]
        public void The_background_prints_in_its_size_on_a_printer_page()
        {
            string png = BackgroundTests.MakeImage(600, 800);
            string ps = null;
            f.Run(delegate
            {
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                BackgroundTests.OpenBackground(f, png);
                f.Field<ToolStripMenuItem>("menuFilePrintWithBackground").PerformClick();
                ps = PostScript(g => PrintPage(f, false, g));
            });
            // cairo's PostScript places each image by a matrix that starts with its printed width in points (600 px at 96 dpi).
            MatchCollection images = Regex.Matches(ps, @"\[ ([\d.]+) 0 0 -[\d.]+ [-\d.]+ [-\d.]+ \] concat");
            Assert.NotEmpty(images);
            foreach (Match image in images)
                Assert.InRange(float.Parse(image.Groups[1].Value, CultureInfo.InvariantCulture), 449, 451);
        }

        // Print and preview share printDocument, each set up by GetPrintInfo. On OK Mono's print dialog wraps the
        // document's controller in a PrintControllerWithStatusDialog, which Mono's preview keeps where it finds one;
        // the preview leaves its own controller behind. Each job is stopped at its start, there being no printer here.
        [Fact]
        public void A_preview_after_a_print_previews_and_a_print_after_it_prints()
        {
            bool[] preview = new bool[2];
            f.Run(delegate
            {
                f.NewPage();
                PrintDocument doc = f.Field<PrintDocument>("printDocument");
                doc.PrintController = new PrintControllerWithStatusDialog(doc.PrintController);
                int first = 0, last = 0;
                f.Frame.Document.GetPrintInfo(ref doc, ref first, ref last);
                PrintEventHandler begin = (s, e) => { preview[0] = doc.PrintController.IsPreview; e.Cancel = true; };
                doc.BeginPrint += begin;
                // Mono's preview control makes its pages when it paints.
                using (PrintPreviewControl control = new PrintPreviewControl { Document = doc })
                using (Bitmap shot = new Bitmap(100, 100))
                    control.DrawToBitmap(shot, new Rectangle(0, 0, 100, 100));
                doc.BeginPrint -= begin;
                f.Frame.Document.GetPrintInfo(ref doc, ref first, ref last);
                preview[1] = doc.PrintController.IsPreview;
            });
            Assert.Equal(new[] { true, false }, preview);
        }

        // The mark-sheet print (the AI dialog's print button) does not go through GetPrintInfo. Mono's preview leaves a
        // status wrapper around its preview controller in the document. A page without background prints nothing here.
        [Fact]
        public void A_mark_sheet_print_after_a_preview_prints()
        {
            bool preview = true;
            f.Run(delegate
            {
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                PrintDocument doc = f.Field<PrintDocument>("printDocument");
                doc.PrintController = new PrintControllerWithStatusDialog(new PreviewPrintController());
                f.Frame.menuObjectMarksheetPrint_Click(f.Frame, EventArgs.Empty);
                preview = doc.PrintController.IsPreview;
            });
            Assert.False(preview);
        }

        [Fact]
        public void Printing_without_a_printer_stops_with_a_message()
        {
            f.Run(delegate
            {
                f.NewPage();
                int messages = f.Messages.Count;
                f.Field<ToolStripMenuItem>("menuFilePrint").PerformClick();
                Assert.Equal(messages + 1, f.Messages.Count);
            });
        }

        // PDF goes through the PDF writer printer, which a machine without printers lacks.
        [Fact]
        public void Saving_to_PDF_without_the_PDF_printer_stops_with_a_message()
        {
            f.Run(delegate
            {
                f.NewPage();
                int messages = f.Messages.Count;
                f.Field<ToolStripMenuItem>("menuFileSaveToPDF").PerformClick();
                Assert.Equal(messages + 1, f.Messages.Count);
            });
        }
    }
}
