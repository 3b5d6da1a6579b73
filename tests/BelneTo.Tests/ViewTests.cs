using System;
using System.Windows.Forms;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class ViewTests
    {
        private readonly MainFrameFixture app;

        public ViewTests(MainFrameFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Zoom_steps_by_ten_percent_from_the_normal_size()
        {
            float[] zooms = new float[3];
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                app.Call("toolStripBackgroundZoomNormal_Click", app.Frame, EventArgs.Empty);
                zooms[0] = app.Frame.Document.m_fZoom;
                app.Call("toolStripBackgroundZoomIn_Click", app.Frame, EventArgs.Empty);
                zooms[1] = app.Frame.Document.m_fZoom;
                app.Call("toolStripBackgroundZoomOut_Click", app.Frame, EventArgs.Empty);
                app.Call("toolStripBackgroundZoomOut_Click", app.Frame, EventArgs.Empty);
                zooms[2] = app.Frame.Document.m_fZoom;
            });
            Assert.Equal(new float[] { 1.0f, 1.1f, 0.9f }, zooms);
        }

        [Fact]
        public void Grid_and_snap_menus_switch_the_page_settings()
        {
            bool[] before = null;
            bool[] after = null;
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                before = new bool[] { app.Frame.Document.m_bIsGridOn, app.Frame.Document.m_bIsSnapeToGrid };
                app.Field<ToolStripItem>("menuViewGrid").PerformClick();
                app.Field<ToolStripItem>("menuViewGrideSnap").PerformClick();
                after = new bool[] { app.Frame.Document.m_bIsGridOn, app.Frame.Document.m_bIsSnapeToGrid };
            });
            Assert.Equal(new bool[] { !before[0], !before[1] }, after);
        }
    }
}
