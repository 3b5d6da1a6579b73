using System;
using System.Drawing;
using BelneTo.Objects;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class ArrangeTests
    {
        private readonly MainFrameFixture app;

        public ArrangeTests(MainFrameFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Align_left_and_equal_size_follow_the_first_selected_object()
        {
            RectangleF[] regions = new RectangleF[3];
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(800, 600));
                ItiRegistry.AutoValue.AlignLocation = (int)ItiAlignLocatin.First;
                ItiRegistry.AutoValue.EqualSize = (int)ItiEqualSize.First;
                ItiDocument doc = app.Frame.Document;
                doc.m_listObjects.Clear();
                ItiRect first = new ItiRect(doc);
                first.Region = new RectangleF(50, 40, 200, 60);
                ItiRect second = new ItiRect(doc);
                second.Region = new RectangleF(300, 200, 120, 90);
                doc.m_listObjects.Add(first);
                doc.m_listObjects.Add(second);
                app.Call("menuEditSelectAll_Click", app.Frame, EventArgs.Empty);
                app.Call("menuObjectAlignLeft_Click", app.Frame, EventArgs.Empty);
                regions[1] = second.Region;
                app.Call("menuObjectAlignEqualizeSize_Click", app.Frame, EventArgs.Empty);
                regions[0] = first.Region;
                regions[2] = second.Region;
            });
            Assert.Equal(new RectangleF(50, 40, 200, 60), regions[0]);
            Assert.Equal(new RectangleF(50, 200, 120, 90), regions[1]);
            // A text box can rotate, so it keeps its centre as it takes the size.
            Assert.Equal(new RectangleF(10, 215, 200, 60), regions[2]);
        }
    }
}
