/*
 * Drives the main frame's align, size, order, drag, rotate, lock and print commands through the
 * shared MainFrameFixture and checks the document's object list and regions afterwards. Every test
 * does its frame work inside app.Run, calling menu and mouse handlers by name, and asserts either
 * inside that delegate or on values it copied out. The constructor snapshots the fixture's
 * settings and Dispose restores them, so registry values a test changes, such as align mode, equal
 * size or create order, do not carry into the next test. Objects are added straight to the
 * document's list or made with ObjectTests.Create, and the private Drag helper replays a press,
 * move and release.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using Itipro.extension;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// Classes in the "MainFrame" collection share one fixture and xUnit runs them one after
    /// another, so no two tests touch the frame at once.
    /// </summary>
    [Collection("MainFrame")]
    public class ArrangeTests : IDisposable
    {
        private readonly MainFrameFixture app;
        /// <summary>
        /// Property-to-value snapshot taken before each test; xUnit builds a new instance per test,
        /// so each test gets its own snapshot.
        /// </summary>
        private readonly Dictionary<PropertyInfo, object> settings;

        public ArrangeTests(MainFrameFixture app)
        {
            this.app = app;
            settings = app.Settings();
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, pass or fail, so the settings are put back even
            // when an assert throws.
            app.Restore(settings);
        }

        [Fact]
        public void Align_left_and_equal_size_follow_the_first_selected_object()
        {
            // Index 1 holds the second object after align left only; indices 0 and 2 hold both
            // objects after equal size as well.
            RectangleF[] regions = new RectangleF[3];
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, BackgroundTests.MakeImage(800, 600));
                ItiRegistry.AutoValue.AlignLocation = (int)ItiAlignLocatin.First;
                ItiRegistry.AutoValue.EqualSize = (int)ItiEqualSize.First;
                ItiDocument doc = app.Frame.Document;
                // Emptying the list leaves just these two objects for select all, so the first one
                // added is the first selected.
                doc.m_listObjects.Clear();
                ItiRect first = new ItiRect(doc);
                first.Region = new RectangleF(50, 40, 200, 60);
                ItiRect second = new ItiRect(doc);
                second.Region = new RectangleF(300, 200, 120, 90);
                doc.m_listObjects.Add(first);
                doc.m_listObjects.Add(second);
                app.Call("menuEditSelectAll_Click", app.Frame, EventArgs.Empty);
                app.Call("menuObjectAlignLeft_Click", app.Frame, EventArgs.Empty);
                // Align left moves the second box from X 300 to the first box's 50 and keeps its Y
                // and size: (50, 200, 120, 90).
                regions[1] = second.Region;
                app.Call("menuObjectAlignEqualizeSize_Click", app.Frame, EventArgs.Empty);
                // The first box is the reference for both commands, so it stays at (50, 40, 200,
                // 60).
                regions[0] = first.Region;
                regions[2] = second.Region;
            });
            // Equal size worked through: the aligned second box has its centre at (110, 245), so
            // the 200 by 60 size puts its corner at (10, 215).
            Assert.Equal(new RectangleF(50, 40, 200, 60), regions[0]);
            Assert.Equal(new RectangleF(50, 200, 120, 90), regions[1]);
            // A text box can rotate, so it keeps its centre as it takes the size.
            Assert.Equal(new RectangleF(10, 215, 200, 60), regions[2]);
        }

        // Presses at from, moves with the left button held and lets go at to, as ObjectTests.Create does.
        // A move drag's first step only picks up the objects, so the pointer passes the midpoint first.
        private void Drag(Point from, Point to)
        {
            // The Drag helper below needs a press, a move to the midpoint and then to the end, and
            // a release; with from equal to to it is a plain click.
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseDown", from);
            // The X11 backend keeps the held buttons in this private static field; setting it
            // makes the move handlers see the left button down.
            FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
            state.SetValue(null, MouseButtons.Left);
            // Integer midpoint: from (60, 55) to (160, 155) passes (110, 105) first.
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseMove", to);
            // The held button is cleared before the release so it does not stay set for later
            // events or tests.
            state.SetValue(null, MouseButtons.None);
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseUp", to);
        }

        [Fact]
        public void Order_top_bottom_forward_and_backward_move_the_selected_object_in_the_list()
        {
            app.Run(delegate
            {
                // A fresh empty page, so the list holds only a, b and c in their creation order.
                app.NewPage();
                ItiDrawObject a = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 40, 100, 50));
                ItiDrawObject b = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 140, 100, 50));
                ItiDrawObject c = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 240, 100, 50));
                // b alone is selected (a click on it selects nothing under Mono yet).
                app.Frame.View.ClearSelectObjectList(null);
                // The view's selection list and the object's own flag are both set, keeping the
                // two in step.
                app.Frame.View.SelctedObjectAll.Add(b);
                b.SetSelection = true;
                app.Call("menuObjectOrderTop_Click", app.Frame, EventArgs.Empty);
                // Starting from a, b, c: top sends b to the end, bottom to the start, front one
                // step toward the end, back one step toward the start.
                Assert.Equal(new[] { a, c, b }, app.Frame.Document.m_listObjects);
                app.Call("menuObjectOrderBottom_Click", app.Frame, EventArgs.Empty);
                Assert.Equal(new[] { b, a, c }, app.Frame.Document.m_listObjects);
                app.Call("menuObjectOrderFront_Click", app.Frame, EventArgs.Empty);
                Assert.Equal(new[] { a, b, c }, app.Frame.Document.m_listObjects);
                app.Call("menuObjectOrderBack_Click", app.Frame, EventArgs.Empty);
                Assert.Equal(new[] { b, a, c }, app.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void Two_text_boxes_made_by_drags_take_different_names_for_the_object_list()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject first = ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                // A click inside the first box, which covers 40 to 190 across and 40 to 80 down,
                // before the second one is made.
                Drag(new Point(60, 55), new Point(60, 55));
                ItiDrawObject second = ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 140, 150, 40));
                Assert.NotEqual(first.Name, second.Name);
            });
        }

        [Fact]
        public void A_text_box_moved_by_a_drag_keeps_its_name()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject text = ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                PointF place = text.Region.Location;
                // The first drag is a click that selects the box; the second moves it by 100 in
                // each direction.
                Drag(new Point(60, 55), new Point(60, 55));
                Drag(new Point(60, 55), new Point(160, 155));
                // The drag moves a copy, which takes the original's place.
                ItiDrawObject moved = Assert.Single(app.Frame.Document.m_listObjects);
                // Only the single remaining object is checked, as the moved copy replaces the
                // original.
                Assert.NotEqual(place, moved.Region.Location);
                Assert.Equal(text.Name, moved.Name);
            });
        }

        [Fact]
        public void The_quarter_turn_button_of_the_fix_sub_tab_turns_the_selected_text_box()
        {
            app.Run(delegate
            {
                app.NewPage();
                // The Edit tab shows the docked panels.
                app.Field<LabelEx>("tabLeftEdit").Selected = true;
                ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                // The new page showed the tab with nothing selected, which turns its controls off; the click selects the box.
                Drag(new Point(60, 55), new Point(60, 55));
                TransButton button = app.Frame.form_view_fixsub.btn_rotate_W;
                // The button is enabled only once the click has selected the box.
                Assert.True(button.Enabled);
                // What a click on the enabled button raises.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
                Assert.Equal(90f, Assert.Single(app.Frame.Document.m_listObjects).Curl);
            });
        }

        [Fact]
        public void A_top_typed_in_the_fix_sub_tab_for_a_slanted_line_is_the_top_the_tab_shows_for_it_after()
        {
            app.Run(delegate
            {
                app.NewPage();
                // A line made over a 150 by 100 rectangle, so its ends differ in both X and Y.
                ItiDrawObject line = ObjectTests.Create(app, "menuObjectShapeNewLine", new Rectangle(40, 40, 150, 100));
                app.Frame.View.ClearSelectObjectList(null);
                app.Frame.View.SelctedObjectAll.Add(line);
                line.SetSelection = true;
                PropSheet.Commons.ItiFixSubTab tab = app.Frame.form_view_fixsub;
                // LoadSizeInfo fills the tab's fields from the selection; it runs again after the
                // edit so the shown top is read back anew.
                tab.LoadSizeInfo();
                Control top = (Control)typeof(PropSheet.Commons.ItiFixSubTab).GetField("numericY", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab);
                SizeF size = line.Region.Size;
                // A top 10 below the one shown is typed and entered.
                string typed = (float.Parse(top.Text) + 10).ToString("F");
                top.Text = typed;
                // The Y field's Return goes to the handler named numericX_KeyDown, with the Y
                // control as sender.
                EditTests.Raise(tab, "numericX_KeyDown", top, new KeyEventArgs(Keys.Return));
                tab.LoadSizeInfo();
                Assert.Equal(typed, top.Text);
                // Moving the top must leave the line's width and height as they were.
                Assert.Equal(size, line.Region.Size);
            });
        }

        [Fact]
        public void A_box_picked_in_the_text_object_list_stays_picked_when_the_selected_rule_line_set_becomes_boxes()
        {
            app.Run(delegate
            {
                app.NewPage();
                // Dispose restores this setting through the snapshot taken in the constructor.
                ItiRegistry.AutoValue.CreateObjTopOrder = true;
                ItiDrawObject a = ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 100, 150, 40));
                ObjectTests.Create(app, "menuObjectNewText", new Rectangle(40, 160, 150, 40));
                app.Call("menuRectObjectManager_Click", app.Frame, EventArgs.Empty);
                PropSheet.Commons.DlgViewRectObject list = app.Frame.form_view_text_object;
                // The grid is a private field of the list dialog, read by reflection.
                DataGridView grid = (DataGridView)typeof(PropSheet.Commons.DlgViewRectObject).GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                // A set of two cells in a row, selected on the page.
                ItiRectSet set = new ItiRectSet(app.Frame.Document);
                set.Region = new RectangleF(40, 300, 200, 50);
                // One row and two columns make two boxes on conversion; with the three text boxes
                // the grid then has 5 rows.
                set.m_nNumColumns = 2;
                set.m_listWidth.AddRange(new float[] { 100, 200 });
                set.m_listHeight.Add(50);
                app.Frame.Document.m_listObjects.Add(set);
                app.Frame.View.ClearSelectObjectList(null);
                // Clearing the grid first means only the row picked below can be selected in it.
                grid.ClearSelection();
                app.Frame.View.SelctedObjectAll.Add(set);
                set.SetSelection = true;
                // Its dialog is answered with the conversion to boxes, which come first in the list.
                PrintTests.Answer(delegate(Form dialog)
                {
                    Assert.IsType<PropSheet.ItiRectSet.ItiRectSetDlgToRect>(dialog);
                    dialog.DialogResult = DialogResult.Yes;
                });
                // The rows list the front box first: a is the third.
                grid.Rows[2].Selected = true;
                // Row count and selection are checked after the row is picked, so the conversion
                // must have refreshed the grid first.
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal(new[] { a }, app.Frame.View.SelctedObjectAll);
                // The dialog is closed so it does not stay open over the frame for later tests.
                list.Close();
            });
        }

        [Fact]
        public void A_text_box_locked_by_its_fix_check_stays_on_a_drag_and_one_not_printed_leaves_the_page_blank()
        {
            app.Run(delegate
            {
                app.NewPage();
                // The box covers 450 to 600 across and 600 to 640 down, so (470, 615) falls inside
                // it.
                ItiRect text = (ItiRect)ObjectTests.Create(app, "menuObjectNewText", new Rectangle(450, 600, 150, 40));
                // A click on the new box ends its edit; the text is given as a typed one is kept.
                Drag(new Point(470, 615), new Point(470, 615));
                text.TextFormat = "ABC";
                app.Call("menuEditSelectAll_Click", app.Frame, EventArgs.Empty);
                // The first value PrintPage gives for the box's region is above zero once text
                // prints and zero for a blank page, as both asserts here use it.
                Assert.True(PrintTests.PrintPage(app, text.Region)[0] > 0, "the text did not print " + text.TextFormat);
                RectangleF region = text.Region;
                // Checking the fix box sets the object's region lock, as the next assert shows.
                app.Frame.controlMenuForTextObj.chk_fix.Checked = true;
                Assert.True(text.SetLockRegion);
                // A 50 by 50 drag, which the locked box must not follow.
                Drag(new Point(470, 615), new Point(520, 665));
                // The press on the selected box takes it up, and a copy of it is left in its place.
                text = (ItiRect)Assert.Single(app.Frame.Document.m_listObjects);
                Assert.Equal(region, text.Region);
                // The print check box turns printing off for the box, so IsPrinted becomes false.
                app.Frame.controlMenuForTextObj.chk_print.Checked = true;
                Assert.False(text.IsPrinted);
                Assert.Equal(0, PrintTests.PrintPage(app, text.Region)[0]);
            });
        }

        // Shift pressed alone comes with its key code and the Shift modifier, as Mono gives it.
        [Fact]
        public void Shift_alone_on_the_workspace_starts_the_rotate_hold_and_its_release_ends_it_in_the_same_tool()
        {
            // The four flags: the key press is suppressed, the hold is on after Shift down, off
            // after Shift up, and the text tool is still active.
            bool[] seen = new bool[4];
            app.Run(delegate
            {
                app.NewPage();
                app.Field<ToolStripMenuItem>("menuObjectNewText").PerformClick();
                // Focus is put on the workspace so the frame handles the keys as typed there.
                app.Frame.Workspace.Focus();
                KeyEventArgs down = new KeyEventArgs(Keys.ShiftKey | Keys.Shift);
                app.Call("MainFrame_KeyDown", app.Frame, down);
                seen[0] = down.SuppressKeyPress;
                seen[1] = app.Frame.bHoldRotater;
                app.Call("MainFrame_KeyUp", app.Frame, new KeyEventArgs(Keys.ShiftKey));
                seen[2] = app.Frame.bHoldRotater;
                seen[3] = app.Frame.View.m_itiCreateOption == ItiEnumCreateOption.createText;
                // The select tool is chosen again so later tests sharing the frame do not start in
                // the text tool.
                app.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
            });
            Assert.Equal(new[] { true, true, false, true }, seen);
        }

        [Fact]
        public void A_click_selects_a_rectangle_and_a_drag_moves_it_by_the_dragged_distance()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject rect = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 40, 100, 50));
                RectangleF region = rect.Region;
                // The select tool must be active for the click to select rather than make a new
                // object.
                app.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
                app.Frame.View.ClearSelectObjectList(null);
                // An unfilled shape is hit on its outline: the click is on its top edge.
                Drag(new Point(70, 40), new Point(70, 40));
                Assert.Equal(new[] { rect }, app.Frame.View.SelctedObjectAll);
                Drag(new Point(70, 40), new Point(130, 80));
                // The drag moves a copy, which takes the original's place and stays selected.
                ItiDrawObject moved = Assert.Single(app.Frame.Document.m_listObjects);
                // The drag is 60 by 40 in screen pixels; dividing by the zoom gives document
                // units, so at zoom 2 the box moves by 30 by 20.
                PointF d = new PointF(60 / app.Frame.Document.m_fZoom, 40 / app.Frame.Document.m_fZoom);
                Assert.Equal(new RectangleF(region.X + d.X, region.Y + d.Y, region.Width, region.Height), moved.Region);
                // The selection follows the copy, not the original that was removed.
                Assert.Equal(new[] { moved }, app.Frame.View.SelctedObjectAll);
            });
        }
    }
}
