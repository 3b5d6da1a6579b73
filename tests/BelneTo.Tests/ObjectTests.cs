using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class ObjectTests
    {
        private readonly MainFrameFixture f;

        public ObjectTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        // Picks the Object menu item, then drags on the workspace as the user does.
        internal static ItiDrawObject Create(MainFrameFixture f, string menu, Rectangle drag)
        {
            int count = f.Frame.Document.m_listObjects.Count;
            f.Field<ToolStripMenuItem>(menu).PerformClick();
            Mouse(f, "pictureBoxObjectView_MouseDown", drag.Location);
            // The view resizes while Control.MouseButtons reports the left button: Mono keeps it here.
            FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
            state.SetValue(null, MouseButtons.Left);
            Mouse(f, "pictureBoxObjectView_MouseMove", drag.Location + drag.Size);
            state.SetValue(null, MouseButtons.None);
            Mouse(f, "pictureBoxObjectView_MouseUp", drag.Location + drag.Size);
            Assert.True(count + 1 == f.Frame.Document.m_listObjects.Count, menu + " made nothing on " + f.Frame.Workspace.Size);
            return f.Frame.Document.m_listObjects[count];
        }

        internal static void Mouse(MainFrameFixture f, string handler, Point p)
        {
            f.Call(handler, f.Frame.Workspace, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        private static int Inked(ItiDrawObject obj)
        {
            using (Bitmap bmp = new Bitmap(1000, 1200))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Object regions are in points from the page centre.
                    g.TranslateTransform(400, 500);
                    obj.Draw(ItiApp.MainFrame.Workspace, g, false, false);
                }
                int n = 0;
                for (int y = 0; y < bmp.Height; y += 2)
                    for (int x = 0; x < bmp.Width; x += 2)
                        if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            n++;
                return n;
            }
        }

        [Fact]
        public void Text_box_shape_and_barcode_are_created_by_drag_and_text_and_shape_draw()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiRect text = (ItiRect)Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                // The drag opens the text editor on the new box; typing and clicking it again ends the edit.
                f.Frame.TextEditor.Text = "ABC";
                Mouse(f, "pictureBoxObjectView_MouseDown", new Point(60, 55));
                Mouse(f, "pictureBoxObjectView_MouseUp", new Point(60, 55));
                ItiDrawObject shape = Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                ItiDrawObject bar = Create(f, "menuObjectNewBarcode", new Rectangle(40, 220, 200, 80));

                Assert.IsType<ItiShape>(shape);
                Assert.IsType<ItiBarCode>(bar);
                Assert.True(shape.Region.Width > 50 && shape.Region.Height > 20, shape.Region.ToString());
                Assert.True(text.Region.Width > 50, text.Region.ToString());
                Assert.True(Inked(text) > 0, "text box drew nothing");
                Assert.True(Inked(shape) > 0, "shape drew nothing");
            });
        }
    }
}
