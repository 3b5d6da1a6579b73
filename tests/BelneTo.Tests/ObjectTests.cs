/*
 * Tests that drive MainFrame the way a user would, through the shared fixture. Objects are made by
 * calling the workspace's private mouse handlers in the order of a drag. Typing goes through
 * Mono's internal SendKeys queue. The tests then check object state, the editor's text and its
 * per-letter font styles, table cell values, and the pixels the workspace draws. Each test does
 * its work inside f.Run on the UI thread and starts with NewPage. Tests that type split their work
 * across several Run calls, so that the message loop delivers the posted keys before the next
 * check.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// Every class in this collection receives the same MainFrameFixture, and xUnit runs them one
    /// after another rather than in parallel, so they never touch the one frame at once.
    /// </summary>
    [Collection("MainFrame")]
    public class ObjectTests
    {
        /// <summary>
        /// Shared with every other test in the collection. A page, its objects and its settings
        /// stay from one test to the next, which is why each test begins with NewPage.
        /// </summary>
        private readonly MainFrameFixture f;

        public ObjectTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        // Picks the Object menu item (none: the tool is already chosen), then drags on the workspace as the user does.
        internal static ItiDrawObject Create(MainFrameFixture f, string menu, Rectangle drag)
        {
            // The count before the drag is where the new object is expected. For example, with 3
            // objects already, the fourth is appended at index 3 and returned from there.
            int count = f.Frame.Document.m_listObjects.Count;
            // A null menu skips the click, for tools that are chosen some other way, as the OCR
            // test does.
            if (menu != null)
                f.Field<ToolStripMenuItem>(menu).PerformClick();
            Mouse(f, "pictureBoxObjectView_MouseDown", drag.Location);
            // The view resizes while Control.MouseButtons reports the left button: Mono keeps it here.
            FieldInfo state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
            // Left is set only around the move; it goes back to None before MouseUp, so later code
            // does not see a held button.
            state.SetValue(null, MouseButtons.Left);
            // Location plus Size is the bottom-right corner. For example, (40,40) plus (150,40)
            // gives (190,80).
            Mouse(f, "pictureBoxObjectView_MouseMove", drag.Location + drag.Size);
            state.SetValue(null, MouseButtons.None);
            Mouse(f, "pictureBoxObjectView_MouseUp", drag.Location + drag.Size);
            // Exactly one object must have been added. The message carries the menu name and the
            // workspace size.
            Assert.True(count + 1 == f.Frame.Document.m_listObjects.Count, menu + " made nothing on " + f.Frame.Workspace.Size);
            return f.Frame.Document.m_listObjects[count];
        }

        // Draws an image as a drag does after a click on an illustration of the image sheet.
        internal static ItiImage CreateIllustrationImage(MainFrameFixture f, Rectangle drag)
        {
            // ItiApp's illustration choice is set to index 0 for the image tool to read during the
            // drag.
            ItiApp.bIllustSelect = true;
            ItiApp.nIllustNum = 0;
            try
            {
                return (ItiImage)Create(f, "menuObjectNewImage", drag);
            }
            finally
            {
                // The finally block puts false and -1 back even when Create's assertion throws, so
                // later tests on the shared frame do not find the choice still set.
                ItiApp.bIllustSelect = false;
                ItiApp.nIllustNum = -1;
            }
        }

        // Types as SendKeys does under Mono, into the given window: Xvfb has no window manager, so no form is active.
        internal static void Keys(Control target, string keys)
        {
            BindingFlags nonPublic = BindingFlags.Static | BindingFlags.NonPublic;
            // The internal Parse turns the key string into events on SendKeys' static queue
            // without sending them.
            typeof(SendKeys).GetMethod("Parse", nonPublic).Invoke(null, new object[] { keys });
            System.Collections.Queue queue = (System.Collections.Queue)typeof(SendKeys).GetField("keys", nonPublic).GetValue(null);
            // XplatUI.SendInput posts the queued events straight to the target's handle. This
            // avoids any need for an active form. The keys take effect only when the message loop
            // runs.
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", nonPublic).Invoke(null, new object[] { target.Handle, queue });
            // The queue is emptied so the next call starts with only its own keys.
            queue.Clear();
        }

        internal static void Mouse(MainFrameFixture f, string handler, Point p)
        {
            // The workspace is passed as the sender, with one left click and no wheel delta.
            // Points are in the workspace's client pixels.
            f.Call(handler, f.Frame.Workspace, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        // The bounds of the workspace's pixels that match, as the window draws them.
        internal static Rectangle Drawn(MainFrameFixture f, System.Func<Color, bool> match)
        {
            // Stays Empty until the first matching pixel, which seeds a 1x1 rectangle that later
            // matches are unioned into. For example, matches at (10,5) and (12,8) give (10,5,3,4).
            Rectangle drawn = Rectangle.Empty;
            using (Bitmap shot = new Bitmap(f.Frame.Workspace.Width, f.Frame.Workspace.Height))
            {
                // DrawToBitmap renders the workspace as its paint does, so everything it draws,
                // handles included, is scanned.
                f.Frame.Workspace.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                for (int y = 0; y < shot.Height; y++)
                    for (int x = 0; x < shot.Width; x++)
                        if (match(shot.GetPixel(x, y)))
                            drawn = drawn.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(drawn, new Rectangle(x, y, 1, 1));
            }
            return drawn;
        }

        // Zooms the view in and gives where the region should be drawn: the view's canvas puts the page's top left half a page in.
        private static Rectangle ZoomInAndPlace(MainFrameFixture f, RectangleF region)
        {
            // The selection is cleared first, so selection handles are not drawn among the matched
            // pixels.
            f.Frame.View.ClearSelectObjectList(null);
            f.Call("toolStripBackgroundZoomIn_Click", f.Frame, System.EventArgs.Empty);
            // The zoom must have moved off 1, otherwise the check would not test zooming at all.
            Assert.NotEqual(1f, f.Frame.Document.m_fZoom);
            Bitmap page = f.Frame.Document.BackgroundImage;
            // The region is in page coordinates. Half the page's size is added to reach the
            // canvas, then DeConvertFromLogicPixel maps to workspace pixels at the current zoom.
            // On the 600 x 800 page, a left edge of 60 becomes canvas x 360.
            Point a = ItiObjectView.DeConvertFromLogicPixel(new PointF(region.Left + page.Width / 2, region.Top + page.Height / 2));
            Point b = ItiObjectView.DeConvertFromLogicPixel(new PointF(region.Right + page.Width / 2, region.Bottom + page.Height / 2));
            // Built from the mapped top-left and bottom-right corners.
            return Rectangle.FromLTRB(a.X, a.Y, b.X, b.Y);
        }

        internal static void AssertIn(Rectangle expected, Rectangle drawn)
        {
            // Allows 4 pixels both ways. For an expected (100,100,200,50), the drawn bounds must
            // lie inside (96,96,208,58) and cover (104,104,192,42).
            Assert.True(Rectangle.Inflate(expected, 4, 4).Contains(drawn) && drawn.Contains(Rectangle.Inflate(expected, -4, -4)), drawn + " for " + expected);
        }

        private static int Inked(ItiDrawObject obj)
        {
            // The bitmap is 1200 x 1600, the canvas size for a 600 x 800 page.
            using (Bitmap bmp = new Bitmap(1200, 1600))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Objects draw on the view's canvas, twice the 600 x 800 page; the workspace calls this overload.
                    obj.Draw(ItiApp.MainFrame.Workspace, g, false, false, false);
                }
                // Counts the non-white pixels. It compares ToArgb values, because Color equality
                // also compares whether a colour is named, and colours read back from GetPixel are
                // not named.
                int n = 0;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            n++;
                return n;
            }
        }

        [Fact]
        public void Text_box_shape_and_barcode_are_created_by_drag_and_text_and_shape_draw()
        {
            // Declared outside the delegates so the later Run calls can read the box.
            ItiRect text = null;
            f.Run(delegate
            {
                f.NewPage();
                // The three objects are placed at y 40–80, 120–180 and 220–300. None of the drags
                // starts on an earlier object.
                text = (ItiRect)Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                // The drag opens the text editor on the new box and gives it the focus.
                Assert.True(f.Frame.TextEditor.Focused);
                Keys(f.Frame.TextEditor, "ABC");
            });
            // The message loop makes the key presses into WM_CHAR after this call; the next call runs after those.
            f.Run(delegate { });
            f.Run(delegate
            {
                Assert.Equal("ABC", f.Frame.TextEditor.Text);
                // Clicking the box again ends the edit; the box keeps the typed text.
                Mouse(f, "pictureBoxObjectView_MouseDown", new Point(60, 55));
                Mouse(f, "pictureBoxObjectView_MouseUp", new Point(60, 55));
                Assert.Equal("ABC", text.Text);
                ItiDrawObject shape = Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                ItiDrawObject bar = Create(f, "menuObjectNewBarcode", new Rectangle(40, 220, 200, 80));

                Assert.IsType<ItiShape>(shape);
                Assert.IsType<ItiBarCode>(bar);
                // The region sizes show that each drag gave its object a size, not just a point.
                Assert.True(shape.Region.Width > 50 && shape.Region.Height > 20, shape.Region.ToString());
                Assert.True(text.Region.Width > 50, text.Region.ToString());
                Assert.True(Inked(text) > 0, "text box drew nothing");
                Assert.True(Inked(shape) > 0, "shape drew nothing");
            });
        }

        [Fact]
        public void A_text_box_alone_and_in_a_group_stays_in_its_place_when_the_view_is_zoomed_in()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject text = Create(f, "menuObjectNewText", new Rectangle(60, 100, 150, 60));
                // Hides the editor the drag opened, so the screenshot shows the box itself and not
                // the editor control over it.
                f.Frame.TextEditor.State = EDITOR_STATE.HIDE;
                Rectangle expected = ZoomInAndPlace(f, text.Region);
                // The box's light green fill.
                System.Func<Color, bool> fill = c => c.G > c.R + 30;
                AssertIn(expected, Drawn(f, fill));
                // A group draws its members through their other Draw.
                Create(f, "menuObjectShapeRect", new Rectangle(60, 300, 60, 40));
                f.Field<ToolStripMenuItem>("menuEditSelectAll").PerformClick();
                // Grouping with everything selected leaves one group holding both objects.
                f.Call("toolEditGroup_Click", null, System.EventArgs.Empty);
                Assert.IsType<ItiGroup>(Assert.Single(f.Frame.Document.m_listObjects));
                // Cleared again so the group's handles do not join the drawn pixels.
                f.Frame.View.ClearSelectObjectList(null);
                AssertIn(expected, Drawn(f, fill));
            });
        }

        [Fact]
        public void An_image_without_a_picture_stays_in_its_place_when_the_view_is_zoomed_in()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiImage image = CreateIllustrationImage(f, new Rectangle(60, 100, 150, 60));
                // As the import dialog's "no import" leaves it: the box shows its red cross.
                image.Image = null;
                // Red pixels, with R above 200 and G below 80, pick out the cross drawn in place
                // of the picture.
                AssertIn(ZoomInAndPlace(f, image.Region), Drawn(f, c => c.R > 200 && c.G < 80));
            });
        }

        [Fact]
        public void A_text_box_dragged_on_the_page_is_drawn_there_and_its_editor_opens_on_it()
        {
            f.Run(delegate
            {
                f.NewPage();
                Rectangle drag = new Rectangle(60, 80, 150, 40);
                Create(f, "menuObjectNewText", drag);
                // Only an area 40 pixels wider than the drag on each side is scanned for non-white
                // pixels.
                Rectangle near = Rectangle.Inflate(drag, 40, 40), drawn = Rectangle.Empty;
                using (Bitmap shot = new Bitmap(f.Frame.Workspace.Width, f.Frame.Workspace.Height))
                {
                    f.Frame.Workspace.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    for (int y = near.Top; y < near.Bottom; y++)
                        for (int x = near.Left; x < near.Right; x++)
                            if (shot.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                                drawn = drawn.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(drawn, new Rectangle(x, y, 1, 1));
                }
                // The new box's frame (and its handles) lies on the dragged rectangle of the white page.
                Assert.True(Rectangle.Inflate(drag, 8, 8).Contains(drawn) && drawn.Contains(drag), drawn + " for " + drag);
                // The editor control must sit on the dragged rectangle within 2 pixels either way.
                Assert.True(Rectangle.Inflate(drag, 2, 2).Contains(f.Frame.TextEditor.Bounds) && f.Frame.TextEditor.Bounds.Contains(Rectangle.Inflate(drag, -2, -2)), f.Frame.TextEditor.Bounds + " for " + drag);
            });
        }

        // Opens the editor on the box again, as a double click on it does.
        internal static ItiEditBox Reopen(MainFrameFixture f, ItiRect rect)
        {
            // Selection is rebuilt in three steps: clear it, add the box to the selected list, and
            // mark the box as selected. ShowItiFormatBox then opens the frame's single editor on
            // it.
            f.Frame.View.ClearSelectObjectList(null);
            f.Frame.View.SelctedObjectAll.Add(rect);
            rect.SetSelection = true;
            f.Frame.ShowItiFormatBox(rect);
            return f.Frame.TextEditor;
        }

        // A new page with a table of two columns and three rows, and a new text box on it, its editor closed.
        private static ItiRect NewBoxBesideTable(MainFrameFixture f)
        {
            f.NewPage();
            // NewTable must succeed for the box to be bound to the table's columns.
            Assert.True(f.Frame.Document.m_itiTable.NewTable(2, 3));
            ItiRect rect = (ItiRect)Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
            f.Frame.TextEditor.State = EDITOR_STATE.HIDE;
            return rect;
        }

        // A new box on field 1 (a cell holding "abc") with the prefix "No." and the suffix "#", opened in the editor.
        private static ItiEditBox ReopenPrefixSuffixField(MainFrameFixture f)
        {
            ItiRect rect = NewBoxBesideTable(f);
            // Row 0, column 1: the cell that field 1, set on the box just below, reads.
            f.Frame.Document.m_itiTable.SheetView.SetValue(0, 1, "abc");
            rect.TableFieldIndex = 1;
            // With the prefix and suffix on, the editor shows "No.abc#". Letters 0–2 are the
            // prefix, 3–5 are the value and 6 is the suffix.
            rect.UsePreSuffix = true;
            rect.PrefixText = "No.";
            rect.SuffixText = "#";
            return Reopen(f, rect);
        }

        // Selects letters in the editor as Shift and the arrow keys do.
        private static void SelectLetters(ItiEditBox editor, int begin, int length)
        {
            // Writes the editor's private selection start and length, in letter indexes, directly.
            typeof(ItiEditBox).GetField("m_nSelectBegin", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, begin);
            typeof(ItiEditBox).GetField("m_nSelectLength", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, length);
        }

        [Fact]
        public void A_word_put_over_selected_letters_takes_their_place_in_the_text_and_in_the_letter_formats()
        {
            ItiEditBox editor = null;
            f.Run(delegate
            {
                f.NewPage();
                Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                editor = f.Frame.TextEditor;
                Keys(editor, "abcdef");
            });
            f.Run(delegate { });
            f.Run(delegate
            {
                // The editor keeps one FontStyle per letter. Index 4 is the "e" of "abcdef".
                System.Collections.Generic.List<FontStyle> styles = (System.Collections.Generic.List<FontStyle>)typeof(ItiEditBox).GetField("m_listFontStyle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                styles[4] = FontStyle.Bold;
                // The favourites' input puts its word over "cd"; the bold "e" keeps its format.
                SelectLetters(editor, 2, 2);
                // Replacing the two letters at 2–3 with one letter shifts "e" from 4 to 3. So
                // index 3 must be bold, and index 2, the new "X", must not be.
                editor.AddText("X");
                Assert.Equal("abXef", editor.Text);
                Assert.NotEqual(FontStyle.Bold, styles[2]);
                Assert.Equal(FontStyle.Bold, styles[3]);
                // Over "ef", at the end of the text: one format for each letter.
                SelectLetters(editor, 3, 2);
                editor.AddText("YZ");
                Assert.Equal("abXYZ", editor.Text);
                Assert.Equal(5, styles.Count);
            });
        }

        [Fact]
        public void A_word_put_over_the_value_of_a_field_with_prefix_and_suffix_replaces_it_but_not_over_the_suffix()
        {
            ItiEditBox editor = null;
            f.Run(delegate
            {
                editor = ReopenPrefixSuffixField(f);
                ItiDocument doc = f.Frame.Document;
                Assert.Equal("No.abc#", editor.Text);
                // Letters 3–4 are "ab" of the value, so "xy" gives "No.xyc#".
                SelectLetters(editor, 3, 2);
                editor.AddText("xy");
                Assert.Equal("No.xyc#", editor.Text);
                // "c#" reaches into the suffix.
                SelectLetters(editor, 5, 2);
                // The text is unchanged: a selection that reaches the suffix is refused.
                editor.AddText("z");
                Assert.Equal("No.xyc#", editor.Text);
                // Hiding the editor writes the value without its prefix and suffix back to the
                // cell.
                editor.State = EDITOR_STATE.HIDE;
                Assert.Equal("xyc", System.Convert.ToString(doc.m_itiTable.SheetView.GetValue(0, 1)));
            });
        }

        [Fact]
        public void A_box_on_a_fixed_cell_with_prefix_and_suffix_writes_its_whole_text_to_the_cell()
        {
            ItiEditBox editor = null;
            ItiDocument doc = null;
            f.Run(delegate
            {
                ItiRect rect = NewBoxBesideTable(f);
                doc = f.Frame.Document;
                // The prefix and suffix are shown only on a field, not on a fixed cell.
                rect.UsePreSuffix = true;
                rect.PrefixText = "No.";
                rect.SuffixText = "#";
                // Row 0, column 1 is the same cell that GetValue reads at the end.
                rect.TableFixRowIndex = 0;
                rect.TableFixColIndex = 1;
                rect.UseFixCell = true;
                editor = Reopen(f, rect);
                Keys(editor, "12345");
            });
            f.Run(delegate { });
            f.Run(delegate
            {
                // Only the typed digits show, since no prefix or suffix surrounds a fixed cell.
                Assert.Equal("12345", editor.Text);
                editor.State = EDITOR_STATE.HIDE;
                Assert.Equal("12345", System.Convert.ToString(doc.m_itiTable.SheetView.GetValue(0, 1)));
            });
        }

        [Fact]
        public void A_box_on_a_field_writes_a_whole_number_beyond_the_Int32_range_to_its_cell_as_a_number()
        {
            ItiEditBox editor = null;
            ItiDocument doc = null;
            f.Run(delegate
            {
                ItiRect rect = NewBoxBesideTable(f);
                doc = f.Frame.Document;
                rect.TableFieldIndex = 1;
                editor = Reopen(f, rect);
                // 12345678901 is above Int32.MaxValue, 2147483647.
                Keys(editor, "12345678901");
            });
            f.Run(delegate { });
            f.Run(delegate
            {
                editor.State = EDITOR_STATE.HIDE;
                // The cell holds the double 12345678901, not text.
                Assert.Equal(12345678901d, doc.m_itiTable.SheetView.GetValue(0, 1));
                // Once hidden, the editor no longer holds a box.
                Assert.Null(editor.m_itiRect);
            });
        }

        [Fact]
        public void A_word_put_before_the_first_letter_goes_there_with_its_letter_format()
        {
            ItiEditBox editor = null;
            f.Run(delegate
            {
                f.NewPage();
                Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                editor = f.Frame.TextEditor;
                Keys(editor, "abc");
            });
            // Home is sent in its own Run, after the typed letters have been handled, and is then
            // flushed by the empty Run.
            f.Run(delegate { Keys(editor, "{HOME}"); });
            f.Run(delegate { });
            f.Run(delegate
            {
                System.Collections.Generic.List<FontStyle> styles = (System.Collections.Generic.List<FontStyle>)typeof(ItiEditBox).GetField("m_listFontStyle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                // Marks "a" bold. The word inserted at the caret pushes "a" to index 1, and the
                // new "X" at 0 must not take its style.
                styles[0] = FontStyle.Bold;
                // The favourites' input with the caret before "a": the bold "a" keeps its format.
                editor.AddText("X");
                Assert.Equal("Xabc", editor.Text);
                Assert.NotEqual(FontStyle.Bold, styles[0]);
                Assert.Equal(FontStyle.Bold, styles[1]);
            });
        }

        [Fact]
        public void A_margin_too_large_for_the_box_being_edited_is_refused_and_a_smaller_one_still_taken()
        {
            ItiEditBox editor = null;
            f.Run(delegate
            {
                f.NewPage();
                Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 40));
                editor = f.Frame.TextEditor;
                // Opens the property sheet, so the private numTop control of m_prpRect takes part
                // in the edit.
                f.Frame.ShowProperty();
                NumericUpDown top = (NumericUpDown)typeof(ItiPrpRect).GetField("numTop", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.Frame.m_prpRect);
                float before = editor.GetMargin().Y;
                // 20 mm is more than the box's height.
                top.Value = 20;
                Assert.Equal(before, editor.GetMargin().Y);
                // A margin of 2 mm fits the box, and it is stored converted by the sheet's
                // vertical resolution.
                top.Value = 2;
                Assert.Equal(f.Frame.m_prpRect.convertVResolution(2), editor.GetMargin().Y);
            });
        }

        [Fact]
        public void A_history_word_put_in_a_field_with_prefix_and_suffix_goes_before_the_suffix_with_its_letter_formats()
        {
            ItiEditBox editor = null;
            f.Run(delegate
            {
                editor = ReopenPrefixSuffixField(f);
            });
            // End puts the caret after the suffix, at the end of "No.abc#".
            f.Run(delegate { Keys(editor, "{END}"); });
            f.Run(delegate { });
            f.Run(delegate
            {
                System.Collections.Generic.List<FontStyle> styles = (System.Collections.Generic.List<FontStyle>)typeof(ItiEditBox).GetField("m_listFontStyle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                // Index 6 is the suffix "#".
                styles[6] = FontStyle.Bold;
                f.Frame.ShowProperty();
                // Puts "z" first in the recent words that the sheet's history list shows after
                // LoadWordList.
                ItiRegistry.AutoValue.WordListRecent.Insert(0, "z");
                f.Frame.m_prpRect.LoadWordList();
                ListBox words = (ListBox)typeof(ItiPrpRect).GetField("listbxStrHistory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.Frame.m_prpRect);
                words.SelectedIndex = 0;
                EditTests.Raise(f.Frame.m_prpRect, "buttonHistoryInput_Click", null, System.EventArgs.Empty);
                // The word goes on a new line before the suffix. The letters are now N, o, ., a,
                // b, c, new line, z and #, so "#" moves from 6 to 8.
                Assert.Equal("No.abc\nz#", editor.Text);
                // The bold "#" keeps its format after the word.
                Assert.Equal(FontStyle.Bold, styles[8]);
                Assert.NotEqual(FontStyle.Bold, styles[6]);
            });
        }

        [Fact]
        public void A_text_box_whose_text_starts_with_a_new_line_lays_out_and_draws_its_letters()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiRect text = (ItiRect)Create(f, "menuObjectNewText", new Rectangle(40, 40, 150, 60));
                // Clicking the box ends the edit that the drag opened.
                Mouse(f, "pictureBoxObjectView_MouseDown", new Point(60, 55));
                Mouse(f, "pictureBoxObjectView_MouseUp", new Point(60, 55));
                // The box's private list of letter rectangles, laid out again when TextFormat is
                // set.
                FieldInfo clips = typeof(ItiRect).GetField("m_rtlistClips", BindingFlags.Instance | BindingFlags.NonPublic);
                text.TextFormat = "AB";
                // Copied with ToArray so the sizes from the "AB" layout are kept after the next
                // layout.
                RectangleF[] letters = ((System.Collections.Generic.List<RectangleF>)clips.GetValue(text)).ToArray();
                int ink = Inked(text);
                // The line-start and line-end rules are on, as by default; the new line leads the first line.
                text.TextFormat = "\nAB";
                Assert.Equal("\nAB", text.Text);
                System.Collections.Generic.List<RectangleF> laid = (System.Collections.Generic.List<RectangleF>)clips.GetValue(text);
                // The new line takes index 0, so A and B are now at 1 and 2 and must keep their
                // earlier sizes.
                Assert.Equal(new[] { letters[0].Size, letters[1].Size }, new[] { laid[1].Size, laid[2].Size });
                // The same amount of ink shows that the new line draws nothing and both letters
                // still draw.
                Assert.Equal(ink, Inked(text));
            });
        }

        [Fact]
        public void A_shape_stays_in_its_place_on_the_page_when_the_view_is_zoomed_in()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject shape = Create(f, "menuObjectShapeRect", new Rectangle(60, 100, 150, 60));
                // Dark pixels, with brightness below 0.5, pick out the rectangle's outline.
                AssertIn(ZoomInAndPlace(f, shape.Region), Drawn(f, c => c.GetBrightness() < 0.5f));
            });
        }

        [Fact]
        public void A_barcode_made_by_drag_gets_the_barcode_default_name()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiDrawObject bar = Create(f, "menuObjectNewBarcode", new Rectangle(40, 220, 200, 80));
                // The default name is a fixed prefix followed by the object's Index.
                Assert.Equal("バーコード" + bar.Index, bar.Name);
            });
        }

        [Fact]
        public void A_QR_code_made_by_drag_takes_the_text_typed_in_its_sheet_and_draws_its_modules()
        {
            f.Run(delegate
            {
                f.NewPage();
                // Placed at x 300, to the right of where the other tests draw.
                ItiQRCode qr = (ItiQRCode)Create(f, "menuObjectNewQrcode", new Rectangle(300, 40, 150, 150));
                TextBox text = (TextBox)typeof(ItiPrpQRCode).GetField("txtQRCodeText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.Frame.m_prpQRCode);
                // Setting the sheet's private text box passes the text to the code object, as the
                // next assertion shows.
                text.Text = "QR test 12345";
                Assert.Equal("QR test 12345", qr.m_QRCodeText);
                // Drawing makes the code's bitmap again from the new text.
                Assert.True(Inked(qr) > 1000, "QR code drew " + Inked(qr));
                // Dark modules among light ones: a quarter to three quarters of the code's pixels are black.
                int black = 0;
                for (int y = 0; y < qr.m_QRCodeImage.Height; y++)
                    for (int x = 0; x < qr.m_QRCodeImage.Width; x++)
                        if (qr.m_QRCodeImage.GetPixel(x, y).GetBrightness() < 0.5f)
                            black++;
                // For example, a 100 x 100 code must have between 2500 and 7500 dark pixels.
                Assert.InRange(black, qr.m_QRCodeImage.Width * qr.m_QRCodeImage.Height / 4, qr.m_QRCodeImage.Width * qr.m_QRCodeImage.Height * 3 / 4);
            });
        }

        [Fact]
        public void An_OCR_region_drawn_in_the_OCR_view_draws_and_gets_an_empty_text_box_from_the_engine_that_reads_nothing()
        {
            f.Run(delegate
            {
                f.NewPage();
                // The OCR view shows the page's regions among the objects; its make button picks the region tool.
                f.Frame.Document.HideTextsOfOCRAndShowOCRRegions();
                // The private handler is invoked on a fresh OCRMainView with null arguments, which
                // picks the region tool.
                typeof(OCRMainView).GetMethod("lblOCRMake_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new OCRMainView(), new object[] { null, null });
                // The menu is null because the handler above has already chosen the tool.
                ItiOCRRegion region = (ItiOCRRegion)Create(f, null, new Rectangle(40, 320, 200, 50));
                Assert.True(Inked(region) > 0, "OCR region drew nothing");
                // Recognised on mouse up; closing the view with Yes makes the texts.
                Assert.Equal("", region.m_jalvarenProperty.m_strRecoged);
                // True stands for the Yes answer: each region is replaced by a text box on the
                // same area, with the text read.
                f.Frame.Document.CreateTextsFromOCRRegions(true);
                Assert.DoesNotContain(region, f.Frame.Document.m_listObjects);
                Assert.Contains(region.m_relatedItiRect, f.Frame.Document.m_listObjects);
                Assert.Equal(region.Region, region.m_relatedItiRect.Region);
                // The engine reads nothing from the white page, so the text box is empty.
                Assert.Equal("", region.m_relatedItiRect.TextFormat);
            });
        }
    }
}
