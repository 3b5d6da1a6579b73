/*
 * Drives the editing commands of the main window through the shared MainFrame fixture. It covers
 * find and replace in text boxes and table cells, copying and pasting format and text, cutting a
 * QR code, copying with a Ctrl-drag, selecting by kind, spacing and transparency, favourite words,
 * object ordering, the object lists, the fixed sub tab, invoice fields and menu access keys. Each
 * test runs in app.Run delegates, starts a new page and makes objects through menu commands and
 * mouse handlers from ObjectTests. Private dialog fields and handlers are reached through Get and
 * Raise. xUnit builds one instance per test, so the settings snapshot taken in the constructor is
 * restored by Dispose after every test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class EditTests : IDisposable
    {
        private readonly MainFrameFixture app;
        /// <summary>
        /// Holds the fixture's settings as they were before this test. Dispose gives them back to
        /// Restore.
        /// </summary>
        private readonly Dictionary<PropertyInfo, object> settings;

        public EditTests(MainFrameFixture app)
        {
            this.app = app;
            settings = app.Settings();
        }

        public void Dispose()
        {
            app.Restore(settings);
        }

        // A text box made by menu and drag; a click on it ends its edit, and the text is given as a typed one is kept.
        private ItiRect NewText(Rectangle drag, string text)
        {
            // Draws the text box with the new-text menu command and a drag over the given
            // rectangle.
            ItiRect rect = (ItiRect)ObjectTests.Create(app, "menuObjectNewText", drag);
            // The centre of the dragged rectangle. A press and release there ends the box's text
            // edit.
            Point p = drag.Location + new Size(drag.Width / 2, drag.Height / 2);
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseDown", p);
            ObjectTests.Mouse(app, "pictureBoxObjectView_MouseUp", p);
            // Setting TextFormat is how the tests type text. Text is read back from it in the
            // assertions.
            rect.TextFormat = text;
            return rect;
        }

        private void Select(params ItiDrawObject[] objects)
        {
            // Clears the selection first. A call with no arguments leaves nothing selected, and
            // the find tests below show that the whole page is then searched.
            app.Frame.View.ClearSelectObjectList(null);
            foreach (ItiDrawObject o in objects)
            {
                app.Frame.View.SelctedObjectAll.Add(o);
                // Both the view's list and the object's own flag are set, as a real selection
                // would set them.
                o.SetSelection = true;
            }
        }

        private void Menu(string handler)
        {
            // Calls the frame handler of that name with the frame as sender and empty event args,
            // in place of a menu click.
            app.Call(handler, app.Frame, EventArgs.Empty);
        }

        // Replace all through the replace dialog (Edit, Replace).
        private void ReplaceAll(string find, string replace)
        {
            Menu("menuEditReplaceText_Click");
            // The dialog is taken from the frame's private field once the menu handler has made
            // it.
            ReplaceString dlg = app.Field<ReplaceString>("replacedlg");
            Get<Control>(dlg, "textFind").Text = find;
            Get<Control>(dlg, "textReplace").Text = replace;
            // Replace All runs on a click, and the dialog is closed after it so the next test
            // starts without it.
            Get<Button>(dlg, "butRplaceAll").PerformClick();
            dlg.Close();
        }

        // Replace all on the replace tab of the find dialog (Edit, Find).
        private void ReplaceAllOnFindTab(string find, string replace)
        {
            Menu("menuEditFindText_Click");
            FindString dlg = app.Field<FindString>("finddlg");
            // Index 1 is the replace tab. Its find box is textFind1, not the search tab's
            // textFind.
            Get<TabControl>(dlg, "tabControl1").SelectedIndex = 1;
            Get<TextBox>(dlg, "textFind1").Text = find;
            Get<TextBox>(dlg, "textReplace").Text = replace;
            Get<Button>(dlg, "butRplaceAll").PerformClick();
            dlg.Close();
        }

        private static T Get<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a wrong name fails with a
            // NullReferenceException. A field of another type fails with an InvalidCastException
            // at the cast.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        // Raises a private event handler of a dialog as its control does.
        internal static void Raise(object owner, string handler, params object[] args)
        {
            // Invoke wraps any exception the handler throws in a TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        [Fact]
        public void Find_next_selects_each_box_holding_the_text_in_turn_and_an_empty_term_leaves_it_off()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "Hello ABC");
                NewText(new Rectangle(40, 140, 150, 40), "XYZ");
                ItiRect c = NewText(new Rectangle(40, 240, 150, 40), "abc def");
                // Nothing is selected, so the search covers every box on the page.
                Select();
                Menu("menuEditFindText_Click");
                FindString dlg = app.Field<FindString>("finddlg");
                Button next = Get<Button>(dlg, "butNext");
                // Next stays disabled while the find box is empty.
                Assert.False(next.Enabled);
                // Case is not told apart unless asked.
                Get<TextBox>(dlg, "textFind").Text = "abc";
                next.PerformClick();
                // "abc" matches "Hello ABC" first, ignoring case.
                Assert.Equal(new ItiDrawObject[] { a }, app.Frame.View.SelctedObjectAll);
                next.PerformClick();
                // The next click skips "XYZ" and lands on "abc def".
                Assert.Equal(new ItiDrawObject[] { c }, app.Frame.View.SelctedObjectAll);
                dlg.Close();
            });
        }

        [Fact]
        public void Replace_all_changes_the_text_of_every_box_and_one_undo_brings_it_back()
        {
            app.Run(delegate
            {
                app.NewPage();
                NewText(new Rectangle(40, 40, 150, 40), "ABC");
                NewText(new Rectangle(40, 140, 150, 40), "XBY");
                Select();
                // Each B becomes QQ in both boxes.
                ReplaceAll("B", "QQ");
                Assert.Equal("AQQC", ((ItiRect)app.Frame.Document.m_listObjects[0]).Text);
                Assert.Equal("XQQY", ((ItiRect)app.Frame.Document.m_listObjects[1]).Text);
                // A single undo reverts both boxes, so Replace All records all its changes as one
                // step.
                Menu("menuEditUndo_Click");
                Assert.Equal("ABC", ((ItiRect)app.Frame.Document.m_listObjects[0]).Text);
                Assert.Equal("XBY", ((ItiRect)app.Frame.Document.m_listObjects[1]).Text);
            });
        }

        [Fact]
        public void Replace_all_at_two_places_keeps_the_bold_letter_between_them()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "aXbXc");
                // Only the b is bold.
                a.TextFormat = a.TextFormat.Replace("aXbXc", "aX\\bb\\bnoneXc");
                Select();
                ReplaceAll("X", "YY");
                // After both X's are replaced, the plain text shows both changes.
                Assert.Equal("aYYbYYc", a.Text);
                // The bold run around b is still in place between the two replacements. EndsWith
                // is used because TextFormat carries more before the text.
                Assert.EndsWith("aYY\\bb\\bnoneYYc", a.TextFormat);
            });
        }

        [Fact]
        public void The_replace_tab_of_the_find_dialog_replaces_in_the_boxes()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "Hello ABC");
                Select();
                // The lower-case term matches "ABC", so this tab also ignores case by default.
                ReplaceAllOnFindTab("abc", "Q");
                Assert.Equal("Hello Q", a.Text);
            });
        }

        // With the thousands separator on, number cells show 1,234 and 4,321: the replace tab of the find dialog
        // and the replace dialog find that text and put the new number in its place.
        [Fact]
        public void Replacing_the_text_of_a_number_cell_shown_with_separators_puts_the_new_number_in_the_cell()
        {
            app.Run(delegate
            {
                app.NewPage();
                // A 2 by 3 table. Column 1 takes the numbers.
                Assert.True(app.Frame.Document.m_itiTable.NewTable(2, 3));
                FarPoint.Win.Spread.SheetView sheet = app.Frame.GetSpread().Sheets[0];
                sheet.SetText(0, 1, "1234");
                sheet.SetText(1, 1, "4321");
                // Turns the thousands separator on, so 1234 is shown as 1,234.
                Menu("menuTableUseSeperator_Click");
                Assert.Equal("1,234", sheet.GetText(0, 1));
                ReplaceAllOnFindTab("1,234", "5,678");
                ReplaceAll("4,321", "9,012");
                // Both text and value are checked. A value of the double 5678.0 shows the cell
                // holds a number again, not the replaced text.
                Assert.Equal(new object[] { "5,678", 5678.0, "9,012", 9012.0 }, new object[] { sheet.GetText(0, 1), sheet.GetValue(0, 1), sheet.GetText(1, 1), sheet.GetValue(1, 1) });
            });
        }

        [Fact]
        public void The_search_tab_keeps_to_boxes_selected_while_the_replace_tab_was_shown()
        {
            app.Run(delegate
            {
                app.NewPage();
                NewText(new Rectangle(40, 40, 150, 40), "abc 1");
                ItiRect b = NewText(new Rectangle(40, 140, 150, 40), "abc 2");
                ItiRect c = NewText(new Rectangle(40, 240, 150, 40), "abc 3");
                Select();
                Menu("menuEditFindText_Click");
                FindString dlg = app.Field<FindString>("finddlg");
                TabControl tabs = Get<TabControl>(dlg, "tabControl1");
                // The replace tab is shown while the dialog loses and regains activation around
                // the new selection.
                tabs.SelectedIndex = 1;
                Raise(dlg, "OnDeactivate", EventArgs.Empty);
                // b and c are selected while the dialog is inactive.
                Select(b, c);
                Raise(dlg, "OnActivated", EventArgs.Empty);
                // Back on the search tab, the search must keep to b and c and skip the first box.
                tabs.SelectedIndex = 0;
                Get<TextBox>(dlg, "textFind").Text = "abc";
                Button next = Get<Button>(dlg, "butNext");
                next.PerformClick();
                // The first box also holds abc, yet the search starts at b.
                Assert.Equal(new ItiDrawObject[] { b }, app.Frame.View.SelctedObjectAll);
                next.PerformClick();
                Assert.Equal(new ItiDrawObject[] { c }, app.Frame.View.SelctedObjectAll);
                dlg.Close();
            });
        }

        [Fact]
        public void Find_next_of_the_replace_dialog_keeps_to_the_selected_boxes_after_the_page_is_visited_and_starts_again_in_a_new_selection()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "abc 1");
                ItiRect b = NewText(new Rectangle(40, 140, 150, 40), "abc 2");
                ItiRect c = NewText(new Rectangle(40, 240, 150, 40), "abc 3");
                // Only a and c are selected, so b must never be found.
                Select(a, c);
                Menu("menuEditReplaceText_Click");
                ReplaceString dlg = app.Field<ReplaceString>("replacedlg");
                Get<Control>(dlg, "textFind").Text = "abc";
                Button next = Get<Button>(dlg, "butNext");
                next.PerformClick();
                // The first hit is a, and the search leaves only a selected.
                Assert.Equal(new ItiDrawObject[] { a }, app.Frame.View.SelctedObjectAll);
                // The page is visited and left with the hit selected, as the search left it.
                Raise(dlg, "OnDeactivate", EventArgs.Empty);
                Raise(dlg, "OnActivated", EventArgs.Empty);
                // Next moves on to c within the original a and c. The single selected hit left by
                // the search does not restart it.
                next.PerformClick();
                Assert.Equal(new ItiDrawObject[] { c }, app.Frame.View.SelctedObjectAll);
                // Two other boxes selected on the page are searched from the first.
                Raise(dlg, "OnDeactivate", EventArgs.Empty);
                Select(b, c);
                Raise(dlg, "OnActivated", EventArgs.Empty);
                next.PerformClick();
                // With a new selection of b and c, the search starts again from b.
                Assert.Equal(new ItiDrawObject[] { b }, app.Frame.View.SelctedObjectAll);
                dlg.Close();
            });
        }

        [Fact]
        public void Format_copied_from_one_box_is_pasted_on_another_which_keeps_its_text()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "ABC");
                ItiRect b = NewText(new Rectangle(40, 140, 150, 40), "XYZ");
                a.fontColor = Color.Red;
                // Chooses an alignment that differs from b's, so pasting the format shows as a
                // change.
                a.AlignTextHorizon = b.AlignTextHorizon == ItiTextAlignment.right ? ItiTextAlignment.centre : ItiTextAlignment.right;
                Select(a);
                Menu("menuEditCopyFormat_Click");
                Select(b);
                Menu("menuEditPasteFormat_Click");
                // Colours are compared as ARGB, because Color equality also compares whether a
                // colour is a named one.
                Assert.Equal(Color.Red.ToArgb(), b.fontColor.ToArgb());
                Assert.Equal(a.AlignTextHorizon, b.AlignTextHorizon);
                // Pasting the format leaves b's text alone.
                Assert.Equal("XYZ", b.Text);
            });
        }

        [Fact]
        public void A_drawn_QR_code_that_is_cut_is_pasted_back()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiQRCode qr = (ItiQRCode)ObjectTests.Create(app, "menuObjectNewQrcode", new Rectangle(300, 40, 150, 150));
                using (Bitmap bmp = new Bitmap(100, 100))
                using (Graphics g = Graphics.FromImage(bmp))
                    qr.Draw(app.Frame.Workspace, g, false, false, false);
                Select(qr);
                Menu("menuEditCut_Click");
                // After the cut, the object is gone from the list. The paste then adds a QR code
                // back, checked by type.
                Assert.DoesNotContain(qr, app.Frame.Document.m_listObjects);
                Menu("menuEditPaste_Click");
                Assert.Contains(app.Frame.Document.m_listObjects, o => o is ItiQRCode);
            });
        }

        [Fact]
        public void Text_is_copied_pasted_into_another_box_and_deleted_and_a_paste_with_no_text_copied_changes_nothing()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "ABC");
                ItiRect b = NewText(new Rectangle(40, 140, 150, 40), "XYZ");
                // With the clipboard cleared, pasting text leaves XYZ as it was.
                Clipboard.Clear();
                Select(b);
                Menu("menuEditPasteText_Click");
                Assert.Equal("XYZ", b.Text);
                Select(a);
                Menu("menuEditCopyText_Click");
                Select(b);
                Menu("menuEditPasteText_Click");
                Assert.Equal("ABC", b.Text);
                // Deleting text empties only the selected box b. The source box a keeps its text.
                Menu("menuEditDeleteText_Click");
                Assert.Equal("", b.Text);
                Assert.Equal("ABC", a.Text);
            });
        }

        [Fact]
        public void A_text_of_one_letter_is_copied_and_pasted_into_another_box()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "A");
                ItiRect b = NewText(new Rectangle(40, 140, 150, 40), "XYZ");
                Select(a);
                Menu("menuEditCopyText_Click");
                Select(b);
                Menu("menuEditPasteText_Click");
                // A text of one letter is copied and pasted whole, like a longer one.
                Assert.Equal("A", b.Text);
            });
        }

        [Fact]
        public void A_number_box_copied_by_a_drag_with_Ctrl_keeps_its_number_in_the_formula_sheet()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "12");
                // Switches to object selection, so the drag moves the box instead of drawing a new
                // one.
                app.Field<ToolStripMenuItem>("menuObjectSelectObject").PerformClick();
                Select(a);
                // Ctrl and the left button held as X reports them to Mono during the drag.
                Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                byte[] keys = Get<byte[]>(x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), "key_state_table");
                FieldInfo mouse = x11.GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic);
                try
                {
                    // 0x80 in Ctrl's entry of the key table marks Ctrl as held.
                    keys[(int)Keys.ControlKey] = 0x80;
                    ObjectTests.Mouse(app, "pictureBoxObjectView_MouseDown", new Point(100, 60));
                    // The left button is marked held only between the press and the release, so
                    // the moves count as a drag.
                    mouse.SetValue(null, MouseButtons.Left);
                    ObjectTests.Mouse(app, "pictureBoxObjectView_MouseMove", new Point(110, 110));
                    ObjectTests.Mouse(app, "pictureBoxObjectView_MouseMove", new Point(100, 160));
                    mouse.SetValue(null, MouseButtons.None);
                    ObjectTests.Mouse(app, "pictureBoxObjectView_MouseUp", new Point(100, 160));
                }
                finally
                {
                    // Clears Ctrl and the button even if a handler throws, so later tests do not
                    // run with them held.
                    keys[(int)Keys.ControlKey] = 0;
                    mouse.SetValue(null, MouseButtons.None);
                }
                // Exactly one object besides a must exist. It is the copy, and a stays where it
                // was.
                ItiRect copy = (ItiRect)Assert.Single(app.Frame.Document.m_listObjects, o => o != a);
                Assert.Equal("12", copy.Text);
                // The copy's number is in the formula sheet at row Index - 1 and column 500.
                // Convert.ToString lets the check pass whether the cell holds it as a number or as
                // text.
                Assert.Equal("12", Convert.ToString(app.Frame.SheetForFormula.GetValue(copy.Index - 1, 500)));
            });
        }

        [Fact]
        public void Select_by_type_invert_and_clear_pick_the_objects_of_each_kind()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect text = NewText(new Rectangle(40, 40, 150, 40), "ABC");
                ItiDrawObject shape = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 140, 100, 50));
                ItiDrawObject bar = ObjectTests.Create(app, "menuObjectNewBarcode", new Rectangle(300, 240, 200, 80));
                Menu("menuEditSelectText_Click");
                // Selecting text picks only the text box.
                Assert.Equal(new ItiDrawObject[] { text }, app.Frame.View.SelctedObjectAll);
                Menu("menuEditInvertSelection_Click");
                // Inverting selects the other two in list order. Clearing leaves none, and
                // selecting barcodes then picks only the barcode.
                Assert.Equal(new ItiDrawObject[] { shape, bar }, app.Frame.View.SelctedObjectAll);
                Menu("menuEditClearSelection_Click");
                Assert.Empty(app.Frame.View.SelctedObjectAll);
                Menu("menuEditSelectBarcode_Click");
                Assert.Equal(new ItiDrawObject[] { bar }, app.Frame.View.SelctedObjectAll);
            });
        }

        [Fact]
        public void Equal_spacing_evens_the_gaps_and_transparency_toggles_the_background()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject a = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 40, 50, 50));
                ItiDrawObject b = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(100, 40, 50, 50));
                ItiDrawObject c = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(300, 40, 50, 50));
                Select(a, b, c);
                Menu("menuObjectAlignEqualizeHorzSpace_Click");
                // The gaps start as 10 (100 - 90) and 150 (300 - 150). After equal spacing they
                // must match to two decimals.
                Assert.Equal(Math.Round(b.Region.Left - a.Region.Right, 2), Math.Round(c.Region.Left - b.Region.Right, 2));
                ItiRect text = NewText(new Rectangle(40, 240, 150, 40), "ABC");
                bool before = text.IsNoBackColor;
                Select(text);
                // The command flips IsNoBackColor whichever way it stood before.
                Menu("menuObjectTransparency_Click");
                Assert.NotEqual(before, text.IsNoBackColor);
            });
        }

        [Fact]
        public void A_favourite_word_picked_in_the_text_sheet_goes_into_the_selected_box()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "");
                Select(a);
                // Shows the property sheet so that m_prpRect, the text sheet for the selected box,
                // is in use.
                app.Frame.ShowProperty();
                ItiRegistry.AutoValue.WordListFavouriteA.Add("Regards");
                // The list box picks up the added favourite only after UpdateFavoriteList.
                app.Frame.m_prpRect.UpdateFavoriteList();
                ListBox words = Get<ListBox>(app.Frame.m_prpRect, "listFaboriteWords");
                words.SelectedIndex = words.Items.IndexOf("Regards");
                Control input = Get<Control>(app.Frame.m_prpRect, "buttonCommonInput");
                // The input button must be enabled once a word is picked.
                Assert.True(input.Enabled);
                // The button's Click handler is raised directly with the button as sender.
                Raise(app.Frame.m_prpRect, "buttonCommonInput_Click", input, EventArgs.Empty);
                Assert.Equal("Regards", a.Text);
            });
        }

        [Fact]
        public void Objects_sort_by_position_and_the_object_list_selects_from_its_rows_and_moves_up()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject a = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 40, 50, 50));
                ItiDrawObject b = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(100, 240, 50, 50));
                // The order dialog's third choice: from the top left, the lowest object first in the list.
                app.Frame.Object_Order_Index(3);
                // b is lower on the page, so it comes first.
                Assert.Equal(new ItiDrawObject[] { b, a }, app.Frame.Document.m_listObjects);
                ItiObjectList list = app.Frame.form_view_objects;
                DataGridView grid = Get<DataGridView>(list, "dataGridView");
                Assert.Equal(2, grid.Rows.Count);
                // The rows list the front object first.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Assert.Equal(new ItiDrawObject[] { b }, app.Frame.View.SelctedObjectAll);
                // The end of m_listObjects is the front, so moving b up puts it last.
                Raise(list, "btnMoveUp_Click", null, EventArgs.Empty);
                Assert.Equal(new ItiDrawObject[] { a, b }, app.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void The_order_button_of_the_object_list_opens_its_dialog_and_sorts_the_objects_on_OK()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDrawObject a = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(40, 40, 50, 50));
                ItiDrawObject b = ObjectTests.Create(app, "menuObjectShapeRect", new Rectangle(100, 240, 50, 50));
                // OK on the order dialog, at its first choice: names from high to low.
                PrintTests.Answer(delegate(Form dialog)
                {
                    Assert.IsType<ItiObjectListOrder>(dialog);
                    PrintTests.Controls(dialog).OfType<Button>().First(c => c.DialogResult == DialogResult.OK).PerformClick();
                });
                // Mono ends the program on an error in the dialog's Load unless the error is taken here.
                Exception error = null;
                // Keeps any exception handed to Application.ThreadException. The handler is
                // removed in finally.
                System.Threading.ThreadExceptionEventHandler caught = delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { error = e.Exception; };
                Application.ThreadException += caught;
                try
                {
                    Raise(app.Frame.form_view_objects, "btnOrder_Click", null, EventArgs.Empty);
                }
                finally
                {
                    Application.ThreadException -= caught;
                }
                // No error was reported while the dialog ran, and OK sorted the list to b then a.
                Assert.Null(error);
                Assert.Equal(new ItiDrawObject[] { b, a }, app.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void A_text_edited_in_the_text_object_list_goes_into_its_box()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "Hello");
                Menu("menuRectObjectManager_Click");
                DlgViewRectObject dlg = app.Frame.form_view_text_object;
                DataGridView grid = Get<DataGridView>(dlg, "dataGridView");
                // The Content column shows each box's text.
                Assert.Equal("Hello", grid.Rows[0].Cells["Content"].Value);
                // Begin and end edit are raised by hand around setting column 2 of row 0. The
                // handlers pair an edit the way the grid would.
                Raise(dlg, "dataGridView_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(2, 0));
                grid.Rows[0].Cells[2].Value = "World";
                Raise(dlg, "dataGridView_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 0));
                dlg.Close();
                // The text is checked after the dialog closes. By then the box holds the edited
                // text.
                Assert.Equal("World", a.Text);
            });
        }

        [Fact]
        public void A_double_click_in_the_text_object_list_of_two_selected_boxes_opens_its_cell_for_the_text()
        {
            // Declared outside, because they are set in one Run and read in later ones.
            ItiRect a = null;
            DataGridView grid = null;
            app.Run(delegate
            {
                app.NewPage();
                a = NewText(new Rectangle(40, 40, 150, 40), "Hello");
                NewText(new Rectangle(40, 140, 150, 40), "World");
                Menu("menuEditSelectAll_Click");
                Menu("menuRectObjectManager_Click");
                grid = Get<DataGridView>(app.Frame.form_view_text_object, "dataGridView");
                // A double-click on a's cell (the front box's row comes first), as the grid takes it.
                grid.Focus();
                // a sits in row 1, behind the box made after it.
                grid.CurrentCell = grid.Rows[1].Cells["Content"];
                // BeginEdit(true) opens the cell's editor with its text selected.
                grid.BeginEdit(true);
                // The text is given to the cell's editor as a typed one is kept; Return ends the edit.
                grid.EditingControl.Text = "Kobe";
                // Enter is sent as keystrokes to the grid.
                ObjectTests.Keys(grid, "{ENTER}");
            });
            // The empty Run separates the keystrokes from the check, as the menu-letter test below
            // also does.
            app.Run(delegate { });
            app.Run(delegate
            {
                app.Frame.form_view_text_object.Close();
                Assert.Equal("Kobe", a.Text);
            });
        }

        [Fact]
        public void The_fixed_sub_tab_moves_and_sizes_the_selected_box_and_sets_its_transparency()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "Hello");
                Select(a);
                app.Frame.ShowProperty();
                ItiFixSubTab tab = app.Frame.form_view_fixsub;
                RectangleF before = a.Region;
                foreach (string box in new[] { "numericX", "numericWidth" })
                {
                    Control c = Get<Control>(tab, box);
                    // Both boxes go through the numericX focus and key handlers. Each gets 300 and
                    // Return to commit it.
                    Raise(tab, "numericX_GotFocus", c, EventArgs.Empty);
                    c.Text = "300";
                    Raise(tab, "numericX_KeyDown", c, new KeyEventArgs(Keys.Return));
                }
                // X and Width both moved off their drawn values.
                Assert.NotEqual(before.X, a.Region.X);
                Assert.NotEqual(before.Width, a.Region.Width);
                // Setting the clarity box to 50 sets the box's m_nTransparent to 50.
                Get<NumericUpDown>(tab, "num_clarity").Value = 50;
                Assert.Equal(50, a.m_nTransparent);
            });
        }

        [Fact]
        public void Invoice_name_and_year_fill_the_selected_box()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiRect a = NewText(new Rectangle(40, 40, 150, 40), "ABC");
                // InvoiceName is changed in the registry default. Dispose restores it with the
                // other settings.
                ItiRegistry.Default.InvoiceName = "Tanaka";
                Select(a);
                Menu("menuInvoiceName_Click");
                Assert.Equal("Tanaka", a.Text);
                Menu("menuInvoiceYear_Click");
                // The year menu puts in the current year as digits.
                Assert.Equal(DateTime.Now.Year.ToString(), a.Text);
            });
        }

        [Fact]
        public void Invoice_name_with_nothing_selected_makes_a_box_fitting_the_printed_frame_clicked_in()
        {
            string path = BackgroundTests.MakeImage(600, 800);
            using (Bitmap page = new Bitmap(600, 800))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // A black frame 4 pixels wide at 100,200, 300 by 60, on a white 600 by 800
                    // page.
                    g.DrawRectangle(new Pen(Color.Black, 4), 100, 200, 300, 60);
                }
                page.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            app.Run(delegate
            {
                app.NewPage();
                BackgroundTests.OpenBackground(app, path);
                // Zooms so the whole background is shown before the frame is looked for on screen.
                app.Call("toolStripBackgroundZoomAll_Click", app.Frame, EventArgs.Empty);
                // The frame as the workspace shows it, in workspace pixels.
                Rectangle shown = ObjectTests.Drawn(app, c => c.GetBrightness() < 0.5f);
                // With nothing selected, the name menu makes a new box from the next click instead
                // of filling one.
                Select();
                ItiRegistry.Default.InvoiceName = "Tanaka";
                Menu("menuInvoiceName_Click");
                int count = app.Frame.Document.m_listObjects.Count;
                // Clicks inside the frame, a third of the way across and halfway down.
                Point click = new Point(shown.Left + shown.Width / 3, shown.Top + shown.Height / 2);
                ObjectTests.Mouse(app, "pictureBoxObjectView_MouseDown", click);
                ObjectTests.Mouse(app, "pictureBoxObjectView_MouseUp", click);
                // Turns the one-click text mode off again so that later steps do not make more
                // boxes.
                app.Frame.textOneClickMode = false;
                Assert.Equal(count + 1, app.Frame.Document.m_listObjects.Count);
                // The new box is appended at the end of the list and holds the name.
                ItiRect box = (ItiRect)app.Frame.Document.m_listObjects[count];
                Assert.Equal("Tanaka", box.Text);
                // The frame in the coordinates a click gets: image pixels less half the image size.
                PointF lt = ItiObjectView.ConvertToLogicPixel(shown.Location), rb = ItiObjectView.ConvertToLogicPixel(shown.Location + shown.Size);
                // For example, image pixels 100,200 to 400,260 less 300,400 give -200,-200 to
                // 100,-140.
                RectangleF frame = RectangleF.FromLTRB(lt.X - 300, lt.Y - 400, rb.X - 300, rb.Y - 400);
                RectangleF r = box.Region;
                // Each edge may be off by up to 5, which allows for the pen's width and for
                // rounding.
                Assert.True(Math.Abs(r.Left - frame.Left) < 5 && Math.Abs(r.Top - frame.Top) < 5 && Math.Abs(r.Right - frame.Right) < 5
                    && Math.Abs(r.Bottom - frame.Bottom) < 5, r + " does not fit " + frame);
            });
        }

        [Fact]
        public void Menu_letters_typed_in_a_table_cell_and_on_the_page_open_no_menu()
        {
            FarPoint.Win.Spread.FpSpread spread = null;
            // True when any top-level menu's drop-down is showing.
            Func<bool> menuOpen = () => app.Frame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Any(m => m.DropDown.Visible);
            app.Run(delegate
            {
                app.NewPage();
                Assert.True(app.Frame.Document.m_itiTable.NewTable(2, 3));
                spread = app.Frame.GetSpread();
                // Makes the cell at row 0, column 1 active, then focuses the spread so the key
                // goes to that cell.
                spread.ActiveSheet.SetActiveCell(0, 1);
                spread.Focus();
                // "f" names ファイル(&F) and "o" オブジェクト(&O): without Alt they are typed, not menu keys.
                ObjectTests.Keys(spread, "f");
            });
            app.Run(delegate { });
            app.Run(delegate
            {
                Assert.False(menuOpen());
                // Ending the edit commits the typed f. Finding it in the cell shows the key was
                // typed, not used as a menu key.
                spread.StopCellEditing();
                Assert.Equal("f", spread.ActiveSheet.GetText(0, 1));
                app.Frame.Workspace.Focus();
                // The same check on the page, with o typed into the workspace.
                ObjectTests.Keys(app.Frame.Workspace, "o");
            });
            app.Run(delegate { });
            // No menu is open after the key on the page either.
            app.Run(delegate { Assert.False(menuOpen()); });
        }
    }
}
