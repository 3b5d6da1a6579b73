/*
 * Tests of the main frame's view: zoom, ribbon, grid and snap, window layouts, scrolling, rulers
 * and the status bar. Each test runs its steps inside app.Run, sets up a page (a generated
 * background image or a new page), then acts through menus, buttons, the zoom combo or event
 * handlers called by name through app.Call. Private controls are reached by name through
 * app.Field. Values read inside the delegate are often copied to locals and asserted after it
 * returns. All tests work on the one frame the fixture holds, so a test that changes shared state
 * (the table pane, the zoom) puts it back before it ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel with each other, so they never use the
    /// frame at the same time.
    /// </summary>
    [Collection("MainFrame")]
    public class ViewTests
    {
        /// <summary>
        /// Given by xUnit through the constructor; every test reaches the frame and its private
        /// members only through it.
        /// </summary>
        private readonly MainFrameFixture app;

        public ViewTests(MainFrameFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void Resetting_the_screen_layout_shows_the_status_bar_and_the_left_panel_again_and_keeps_the_ribbon()
        {
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                app.Field<StatusStrip>("itiStatusBar").Visible = false;
                app.Field<SplitContainer>("splitContainerView").Panel1Collapsed = true;
                // The status bar is hidden and the left panel collapsed first, so the asserts
                // below show what the reset menu restores.
                app.Field<ToolStripMenuItem>("menuViewResetToolbar").PerformClick();
                Assert.True(app.Field<StatusStrip>("itiStatusBar").Visible);
                Assert.False(app.Field<SplitContainer>("splitContainerView").Panel1Collapsed);
                Assert.True(app.Field<Control>("ribbonPanelBackFile").Visible);
                Assert.Same(app.Frame.ToolBackground, app.Field<Control>("ribbonPanelBackFile").Parent);
                Assert.Same(app.Frame.ToolTable, app.Field<Control>("ribbonPanelTableFile").Parent);
                // the reset folds the table pane away; the tests after this one have it open
                app.Frame.ContainerAll.Panel2Collapsed = false;
            });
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
        public void Choosing_a_zoom_in_the_ribbon_combo_zooms_the_page()
        {
            float zoom = 0;
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                // Setting SelectedItem raises the combo's selection change, which the frame turns
                // into the zoom; "150%" gives 1.5.
                app.Field<ComboBox>("toolComboZoom").SelectedItem = "150%";
                zoom = app.Frame.Document.m_fZoom;
                // The combo goes back to 100% before the test ends, as the next tests use the same
                // frame.
                app.Field<ComboBox>("toolComboZoom").SelectedItem = "100%";
            });
            Assert.Equal(1.5f, zoom);
        }

        [Fact]
        public void The_page_strips_show_the_ribbon_groups_and_a_ribbon_button_runs_its_command()
        {
            bool[] shown = null;
            object before = null, after = null;
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                Control back = app.Field<Control>("ribbonPanelBackFile");
                Control table = app.Field<Control>("ribbonPanelTableFile");
                // A panel counts as shown only if it is visible, sits in its own page strip, and
                // its bottom lies within the strip's height, so it is not cut off.
                shown = new bool[] {
                    back.Visible && back.Parent == app.Frame.ToolBackground && back.Bottom <= app.Frame.ToolBackground.Height,
                    table.Visible && table.Parent == app.Frame.ToolTable && table.Bottom <= app.Frame.ToolTable.Height };
                before = app.Frame.Document;
                app.Field<Button>("toolRibbonFileNew").PerformClick();
                after = app.Frame.Document;
            });
            Assert.Equal(new bool[] { true, true }, shown);
            // NotSame compares references: File New through the ribbon button must replace the
            // Document object itself.
            Assert.NotSame(before, after);
        }

        [Fact]
        public void Grid_and_snap_menus_switch_the_page_settings()
        {
            bool[] before = null;
            bool[] after = null;
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(400, 300));
                // The starting values are read rather than assumed, so the test holds whatever
                // state earlier tests left; each click must flip its setting.
                before = new bool[] { app.Frame.Document.m_bIsGridOn, app.Frame.Document.m_bIsSnapeToGrid };
                app.Field<ToolStripItem>("menuViewGrid").PerformClick();
                app.Field<ToolStripItem>("menuViewGrideSnap").PerformClick();
                after = new bool[] { app.Frame.Document.m_bIsGridOn, app.Frame.Document.m_bIsSnapeToGrid };
            });
            Assert.Equal(new bool[] { !before[0], !before[1] }, after);
        }

        [Fact]
        public void The_workspace_paints_the_page_on_its_visible_part()
        {
            int white = 0;
            app.Run(delegate
            {
                app.NewPage();
                Size size = app.Frame.Workspace.Size;
                using (Bitmap shown = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics g = Graphics.FromImage(shown))
                        app.Call("pictureBoxObjectView_Paint", app.Frame.Workspace, new PaintEventArgs(g, new Rectangle(Point.Empty, size)));
                    // Every fourth pixel in each direction is sampled, one pixel in 16; the assert
                    // below needs over a quarter of those to be white. For an 800 by 600 workspace
                    // that is 30000 samples and at least 7501 white.
                    for (int y = 0; y < size.Height; y += 4)
                        for (int x = 0; x < size.Width; x += 4)
                            if (shown.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                                white++;
                    // The white page fills a good part of the view, not a corner.
                    Assert.True(white > size.Width * size.Height / 16 / 4, white + " white of " + size);
                }
            });
        }

        [Fact]
        public void Each_window_menu_item_gives_its_layout_with_its_own_tick()
        {
            string[] names = { "menuWindowObjectView", "menuWindowTable", "menuWindowBoth" };
            // Indices into names: the page, the table, the page again, then both; the repeat
            // checks that the tick moves back from the table item.
            int[] clicks = { 0, 1, 0, 2 };
            string[] seen = new string[clicks.Length];
            app.Run(delegate
            {
                app.NewPage();
                for (int i = 0; i < clicks.Length; i++)
                {
                    app.Field<ToolStripMenuItem>(names[clicks[i]]).PerformClick();
                    SplitContainer all = app.Frame.ContainerAll;
                    // the page alone, the table alone (the page at its minimum width), or both
                    int layout = all.Panel2Collapsed ? 0 : all.SplitterDistance <= all.Panel1MinSize ? 1 : 2;
                    seen[i] = layout + " " + string.Join(",", Array.FindAll(names, n => app.Field<ToolStripMenuItem>(n).Checked));
                }
            });
            // For a click on index 1 the expected text is "1 menuWindowTable": layout code equal
            // to the index and that item alone ticked.
            Assert.Equal(Array.ConvertAll(clicks, c => c + " " + names[c]), seen);
        }

        [Fact]
        public void A_scroll_of_the_vertical_bar_moves_the_page_and_redraws_it_and_the_ruler()
        {
            app.Run(delegate
            {
                app.NewPage();
                VScrollBar bar = app.Frame.VScrollObject;
                // The bar must be enabled for a scroll to mean anything; a new page is taller than
                // the view here.
                Assert.True(bar.Enabled);
                int page = 0, ruler = 0;
                app.Frame.Workspace.Invalidated += delegate { page++; };
                app.Frame.VerticalRuler.Invalidated += delegate { ruler++; };
                // An arrow click: the bar raises Scroll with the new value, then takes it.
                int to = bar.Value + bar.SmallChange;
                // The handler is called before the bar takes its value, in the order a real arrow
                // click uses, so the handler works from e.NewValue.
                app.Call("vscrollObjectView_Scroll", bar, new ScrollEventArgs(ScrollEventType.SmallIncrement, bar.Value, to));
                bar.Value = to;
                // The page's top sits at minus the scroll value, so scrolling down by SmallChange
                // moves the page up by as much.
                Assert.Equal(-to, app.Frame.WorkspaceLocation.Y);
                Assert.True(page > 0 && ruler > 0, page + " page and " + ruler + " ruler redraws");
            });
        }

        // A double click on the rulers' corner puts the origin back; a drag from the corner after
        // it sets the origin where it is let go on the page.
        [Fact]
        public void A_drag_from_the_ruler_corner_after_a_double_click_on_it_sets_the_origin()
        {
            app.Run(delegate
            {
                app.NewPage();
                app.Field<ToolStripMenuItem>("menuViewRuler").PerformClick();
                Control corner = app.Frame.OriginRuler;
                Point inCorner = new Point(corner.Width / 2, corner.Height / 2);
                // The view scrolled to the page's top left: the corner lies left of and above the page.
                HScrollBar h = app.Frame.HScrollObject;
                VScrollBar v = app.Frame.VScrollObject;
                // Both bars go to 0 the same way: handler first, then the value.
                app.Call("hscrollObjectView_Scroll", h, new ScrollEventArgs(ScrollEventType.First, h.Value, 0));
                h.Value = 0;
                app.Call("vscrollObjectView_Scroll", v, new ScrollEventArgs(ScrollEventType.First, v.Value, 0));
                v.Value = 0;
                // Down with two clicks, double click, then up: the order in which a real double
                // click reaches the corner.
                app.Call("panelOriginRuler_MouseDown", corner, new MouseEventArgs(MouseButtons.Left, 2, inCorner.X, inCorner.Y, 0));
                app.Call("panelOriginRuler_MouseDoubleClick", corner, new MouseEventArgs(MouseButtons.Left, 2, inCorner.X, inCorner.Y, 0));
                app.Call("panelOriginRuler_MouseUp", corner, new MouseEventArgs(MouseButtons.Left, 1, inCorner.X, inCorner.Y, 0));
                // Read before the drag; the assert below expects the image centre, half its width
                // and height.
                PointF reset = app.Frame.Document.m_ptViewOffset;
                app.Call("panelOriginRuler_MouseDown", corner, new MouseEventArgs(MouseButtons.Left, 1, inCorner.X, inCorner.Y, 0));
                Point onPage = new Point(320, 450);
                // The release point is given on the page, then mapped through screen coordinates
                // into the corner's own coordinates, since the corner's MouseUp handler gets
                // positions relative to the corner.
                Point release = corner.PointToClient(app.Frame.Workspace.PointToScreen(onPage));
                app.Call("panelOriginRuler_MouseUp", corner, new MouseEventArgs(MouseButtons.Left, 1, release.X, release.Y, 0));
                // A second click on the ruler menu toggles the rulers off again for the shared
                // frame.
                app.Field<ToolStripMenuItem>("menuViewRuler").PerformClick();
                Assert.Equal(new PointF(app.Frame.Document.BackgroundImage.Width / 2, app.Frame.Document.BackgroundImage.Height / 2), reset);
                Assert.Equal(new PointF(onPage.X, onPage.Y), app.Frame.Document.m_ptViewOffset);
            });
        }

        [Fact]
        public void The_ruler_reads_a_200_dpi_A4_page_as_210_mm_wide()
        {
            float mm = 0;
            app.Run(delegate
            {
                // A4 at 200 dpi: 1654 px is 8.27 inches, 210.06 mm; 2339 px is 297 mm.
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(1654, 2339));
                // The resolution is set on the document's image before GetValueInPixel is called.
                app.Frame.Document.BackgroundImage.SetResolution(200, 200);
                // the rulers take the image pixels of one document unit (mm) from GetValueInPixel
                mm = app.Frame.Document.BackgroundImage.Width / ItiDocument.GetValueInPixel(new PointF(1, 1)).X;
            });
            // One mm is 200 / 25.4, about 7.874 px, and 1654 / 7.874 is about 210.06; a precision
            // of 0 decimal places rounds that to 210.
            Assert.Equal(210f, mm, 0);
        }

        [Fact]
        public void The_status_bar_shows_the_paper_and_the_dpi_of_the_page()
        {
            app.Run(delegate
            {
                app.NewPage();
                // Called directly so the labels are filled for the new page before they are read.
                app.Frame.UpdateStatusBar();
                Assert.Contains(app.Frame.Document.m_PaperSize.PaperName, app.Field<ToolStripStatusLabel>("statusPaperSize").Text);
                Assert.Contains("96", app.Field<ToolStripStatusLabel>("statusImageDPI").Text);
            });
        }
    }
}
