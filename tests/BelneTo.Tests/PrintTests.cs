using System.Drawing;
using System.Drawing.Printing;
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
        // pixels, and those inside the given region (points from the page's top left).
        internal static int[] PrintPage(MainFrameFixture f, RectangleF region)
        {
            PrintDocument doc = f.Field<PrintDocument>("printDocument");
            int w = 0, h = 0;
            f.Frame.Document.bIsPreview = true;
            f.Frame.Document.GetPrintInfo(ref doc, ref w, ref h);
            using (Bitmap page = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    Rectangle paper = new Rectangle(0, 0, w, h);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, paper, paper, doc.DefaultPageSettings);
                    f.Call("printDocument_PrintPage", doc, e);
                    Assert.False(e.HasMorePages);
                }
                RectangleF inside = new RectangleF(region.X * 96 / 72, region.Y * 96 / 72, region.Width * 96 / 72, region.Height * 96 / 72);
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
    }
}
