/*
 * UI tests that drive the shared main frame through the fixture. Each test runs its steps on the
 * frame with f.Run and starts with f.NewPage. It builds objects with ObjectTests.Create from a
 * menu item name and a rectangle, then works menus, private handlers through f.Call, or
 * reflection, and checks the document's object list or the objects' own state. Typed text is
 * checked in a later f.Run, after an empty run lets the message loop deliver the keys. Drags set
 * the Windows Forms X11 backend's static MouseState field so that move handlers see the left
 * button held, and clear it before mouse-up.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.PropSheet;
using Xunit;
using Tabs = Crownwood.Magic.Controls.TabControl;

namespace BelneTo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the MainFrameFixture and do not run in parallel, so the
    /// one frame is never driven by two tests at once.
    /// </summary>
    [Collection("MainFrame")]
    public class ObjectTests2
    {
        /// <summary>
        /// The shared fixture wraps the single frame; any page, file or menu state a test leaves
        /// behind stays in it for the tests that follow.
        /// </summary>
        private readonly MainFrameFixture f;

        public ObjectTests2(MainFrameFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void A_saved_file_is_listed_under_the_File_menu_and_opens_from_there()
        {
            // The recent-file entry is found by comparing each item's text with this full path, so
            // the menu must list the whole path.
            string path = Path.Combine(Path.GetTempPath(), "belneto_recent.tpx");
            f.Run(delegate
            {
                f.NewPage();
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                f.Frame.FileSave(path);
                // File New empties the document, so the single shape found after clicking the
                // recent entry can only come from reopening the saved file.
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Empty(f.Frame.Document.m_listObjects);

                ToolStripItem recent = null;
                // If no drop-down item's text equals the path, recent stays null and the NotNull
                // check fails.
                foreach (ToolStripItem item in f.Field<ToolStripMenuItem>("menuFile").DropDownItems)
                    if (item.Text == path)
                        recent = item;
                Assert.NotNull(recent);
                recent.PerformClick();
                Assert.IsType<ItiShape>(Assert.Single(f.Frame.Document.m_listObjects));
            });
        }

        [Fact]
        public void Letters_that_name_main_menus_go_into_the_text_box_being_edited()
        {
            f.Run(delegate
            {
                f.NewPage();
                ObjectTests.Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                // The typed letters go to the open text editor rather than to the main menus they
                // name.
                ObjectTests.Keys(f.Frame.TextEditor, "Video");
            });
            // The message loop makes the key presses into WM_CHAR after this call.
            f.Run(delegate { });
            // Only this third run sees the text, because the empty run before it let the key
            // presses become characters.
            f.Run(delegate { Assert.Equal("Video", f.Frame.TextEditor.Text); });
        }

        [Fact]
        public void A_check_mark_is_made_by_drag_and_two_shapes_are_grouped_into_one_object()
        {
            f.Run(delegate
            {
                f.NewPage();
                // A 30 by 30 drag with the check tool must produce an ItiCheck.
                Assert.IsType<ItiCheck>(ObjectTests.Create(f, "menuObjectNewCheck", new Rectangle(40, 40, 30, 30)));
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 60, 40));
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(140, 120, 60, 40));
                f.Field<ToolStripMenuItem>("menuEditSelectAll").PerformClick();
                // Select All has to pick up all three objects, the check and both rectangles,
                // before grouping.
                Assert.Equal(3, f.Frame.View.ObjectCount);
                // The private group handler is called directly with a null sender; it must leave
                // exactly one ItiGroup.
                f.Call("toolEditGroup_Click", null, EventArgs.Empty);
                Assert.IsType<ItiGroup>(Assert.Single(f.Frame.Document.m_listObjects));
            });
        }

        [Fact]
        public void Dragging_the_corner_handle_of_a_selected_shape_resizes_it()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 40, 60, 40));
                f.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
                RectangleF before = shape.Region;
                // (100, 80) is the shape's bottom-right corner, since 40 + 60 = 100 and 40 + 40 =
                // 80, so the corner handle sets the diagonal resize cursor.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(100, 80));
                Assert.Equal(Cursors.SizeNWSE, f.Frame.Workspace.Cursor);
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(100, 80));
                FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
                // While the left button reads as held, the next move counts as a drag and not a
                // hover.
                state.SetValue(null, MouseButtons.Left);
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(140, 110));
                // The button state is cleared before mouse-up; left set, it would make later moves
                // in other tests look like drags.
                state.SetValue(null, MouseButtons.None);
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(140, 110));
                // Dragging the corner by (40, 30) keeps the top-left fixed and only grows the
                // width and height.
                Assert.Equal(before.Location, shape.Region.Location);
                Assert.True(shape.Region.Width > before.Width && shape.Region.Height > before.Height, shape.Region.ToString());
            });
        }

        [Fact]
        public void Escape_during_a_resize_drag_puts_the_shape_back_where_it_is_hit()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 40, 60, 40));
                f.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
                RectangleF before = shape.Region;
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(100, 80));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(100, 80));
                FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
                state.SetValue(null, MouseButtons.Left);
                // The finally clears the button state even if the move or the Escape handler
                // throws.
                try
                {
                    ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(140, 110));
                    f.Call("pictureBoxObjectView_PreviewKeyDown", f.Frame.Workspace, new PreviewKeyDownEventArgs(Keys.Escape));
                }
                finally
                {
                    state.SetValue(null, MouseButtons.None);
                }
                // The mouse-up still arrives at the drag's end point after Escape. The assertion
                // that follows lets each edge differ from the start by at most half a pixel, so an
                // edge at x = 100 may read anywhere from 99.5 to 100.5.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(140, 110));
                // The bounds that hit tests and clipping read come back with the shape.
                Assert.True(RectangleF.Inflate(before, 0.5f, 0.5f).Contains(shape.Region) && shape.Region.Contains(RectangleF.Inflate(before, -0.5f, -0.5f)), shape.Region + " for " + before);
            });
        }

        [Fact]
        public void Dragging_the_rotate_handle_above_a_selected_shape_turns_it()
        {
            f.Run(delegate
            {
                f.NewPage();
                // The rectangle starts at y = 60, which leaves room above it for the rotate handle
                // at y = 40; its centre is (70, 80).
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 60, 60, 40));
                f.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
                // The round handle stands above the top edge's middle handle.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(70, 40));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(70, 40));
                FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
                state.SetValue(null, MouseButtons.Left);
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseMove", new Point(120, 80));
                state.SetValue(null, MouseButtons.None);
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(120, 80));
                // Dragged level with the centre, to its right: a quarter turn.
                Assert.Equal(90f, shape.Curl);
            });
        }

        [Fact]
        public void A_picture_handed_over_in_the_illustration_file_goes_into_the_selected_image()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiImage image = ObjectTests.CreateIllustrationImage(f, new Rectangle(100, 400, 120, 120));
                // The picture is a 7 by 5 bitmap written under the template background folder; the
                // handler is expected to load it from there.
                string file = ItiApp.OcrTemplateBackImgPath + "ill.bmp";
                using (Bitmap bmp = new Bitmap(7, 5))
                    bmp.Save(file, ImageFormat.Bmp);
                // The image property sheet's private handler is invoked with a null sender;
                // ObjectTests.CreateIllustrationImage made the image it acts on.
                typeof(ItiPrpImage).GetMethod("bmp1_selection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.Frame.m_prpImage, new object[] { null, EventArgs.Empty });
                Assert.Equal(new Size(7, 5), image.Image.Size);
                // The handler has to take the file away after loading it, so the same picture is
                // not picked up a second time.
                Assert.False(File.Exists(file));
            });
        }

        [Fact]
        public void A_page_moved_to_the_end_changes_places_with_its_objects()
        {
            f.Run(delegate
            {
                f.NewPage();
                Tabs tabs = f.Field<Tabs>("tabControl");
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 40, 60, 40));
                // A second page is added, and it gets its own background from a file in the temp
                // folder.
                f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                f.Call("OpenBackgroundFromFile", Path.Combine(Path.GetTempPath(), "belneto_page.png"));
                string first = tabs.TabPages[0].Title;
                string second = tabs.TabPages[1].Title;
                tabs.SelectedIndex = 0;
                // The move/copy dialog's OK with copy unchecked, this window and the end chosen.
                f.Call("procMoveTab", Process.GetCurrentProcess().Id, 2, false);
                Assert.Equal(2, f.Frame.PageCount);
                Assert.Equal(new[] { second, first }, new[] { tabs.TabPages[0].Title, tabs.TabPages[1].Title });
                // After the move, the selection follows the first page to its new place at index
                // 1.
                Assert.Equal(1, tabs.SelectedIndex);
                // The shape moves with its page, and its region stays the same.
                Assert.Equal(shape.Region, Assert.Single(f.Frame.Document.m_listObjects).Region);
                tabs.SelectedIndex = 0;
                // The page now at index 0 is the one added second, which holds no objects.
                Assert.Empty(f.Frame.Document.m_listObjects);
            });
        }

        // A number shown with thousands separators is longer than the number the editor opens with.
        [Fact]
        public void Undo_after_editing_a_number_shown_with_thousands_separators_brings_back_its_letter_format()
        {
            // The box and its text format are kept outside the runs because the edit spans several
            // message-loop passes.
            ItiRect rect = null;
            string before = null;
            f.Run(delegate
            {
                f.NewPage();
                f.Field<Itipro.extension.LabelEx>("tabLeftEdit").Selected = true;
                rect = (ItiRect)ObjectTests.Create(f, "menuObjectNewText", new Rectangle(40, 40, 200, 60));
                ObjectTests.Keys(f.Frame.TextEditor, "1234567");
            });
            f.Run(delegate { });
            f.Run(delegate
            {
                // Hiding the editor ends the typing, so the typed number becomes the box's text.
                f.Frame.TextEditor.State = EDITOR_STATE.HIDE;
                // Opened again, the editor selects its whole text: it is made large and bold.
                ItiEditBox editor = ObjectTests.Reopen(f, rect);
                editor.SetSelectionFontSize(30);
                editor.SetSelectionFontStyle(FontStyle.Bold, true);
                editor.State = EDITOR_STATE.HIDE;
                // The text sheet's thousands button, with the box still selected.
                ((CheckBox)typeof(ItiPrpRect).GetField("chk1000", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.Frame.m_prpRect)).Checked = true;
                // With separators on, 1234567 is shown as "1,234,567", nine characters against the
                // seven the editor opened with.
                Assert.Equal("1,234,567", rect.Text);
                // This keeps the bold, 30-size format for comparison after the undo.
                before = rect.TextFormat;
                // Typing "89" into the reopened editor replaces its whole selected text.
                ObjectTests.Keys(ObjectTests.Reopen(f, rect), "89");
            });
            f.Run(delegate { });
            f.Run(delegate
            {
                f.Frame.TextEditor.State = EDITOR_STATE.HIDE;
                Assert.Equal("89", rect.Text);
                // The undo step that the edit recorded keeps the letters' size and weight.
                f.Field<ToolStripMenuItem>("menuEditUndo").PerformClick();
                // The undo must restore a text format equal to the one kept before the "89" edit.
                Assert.Equal(before, ((ItiRect)Assert.Single(f.Frame.Document.m_listObjects)).TextFormat);
            });
        }
    }
}
