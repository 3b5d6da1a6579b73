using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.PropSheet;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class PropertyTests
    {
        private readonly MainFrameFixture f;

        public PropertyTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        private static T Control<T>(object sheet, string name)
        {
            return (T)sheet.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet);
        }

        private static int Inked(ItiDrawObject obj)
        {
            using (Bitmap bmp = new Bitmap(600, 800))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    obj.Draw(ItiApp.MainFrame.Workspace, g, true, false);
                }
                int n = 0;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                            n++;
                return n;
            }
        }

        [Fact]
        public void The_shape_sheet_shows_the_new_shape_and_its_line_width_thickens_the_drawn_shape()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiShape shape = (ItiShape)ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(450, 600, 150, 60));
                ItiPrpShape sheet = f.Frame.m_prpShape;
                // Selecting the shape loads the sheet past the dash controls: the corner radius is held to the shorter side.
                Assert.Equal((decimal)System.Math.Min(shape.Region.Width, shape.Region.Height), Control<NumericUpDown>(sheet, "numRoundRectSize").Maximum);
                int thin = Inked(shape);
                NumericUpDown width = Control<NumericUpDown>(sheet, "numericSizeOfPen");
                decimal before = width.Value;
                try
                {
                    width.Value = before + 4;
                    Assert.Equal((float)(before + 4), shape.m_fPenWidth);
                    Assert.True(Inked(shape) > thin * 2, thin + " -> " + Inked(shape));
                }
                finally
                {
                    // The sheet keeps the width as the default for new shapes: put it back.
                    width.Value = before;
                }
            });
        }
    }
}
