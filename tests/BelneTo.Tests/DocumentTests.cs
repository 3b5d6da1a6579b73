/*
 * Exercises document handling in the main window through the shared MainFrame fixture: saving and
 * reopening documents and templates, autosave naming, undo and redo, copy and paste, and refusing
 * damaged, foreign or missing files. Each test puts its steps in a delegate passed to f.Run. It
 * usually starts from NewPageWithShape, which leaves one rectangle shape on a new page, and then
 * drives the window through menu items, handler names given to f.Call, or public MainFrame
 * methods. Tests that expect a refusal compare f.Messages.Count before and after, so exactly one
 * message must be added.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Objects;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, which matters here
    /// because every test drives the same window held by the fixture.
    /// </summary>
    [Collection("MainFrame")]
    public class DocumentTests
    {
        private readonly MainFrameFixture f;

        public DocumentTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// The shape is drawn through the rectangle menu command, as a user would draw it. Later
        /// Single and Empty checks count on it being the only object on the page.
        /// </summary>
        private ItiDrawObject NewPageWithShape()
        {
            // A fresh page comes first so that objects from an earlier test do not change the
            // counts.
            f.NewPage();
            return ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
        }

        private void Click(string menu)
        {
            // PerformClick raises the item's Click event, so the menu handler runs as it would on
            // a real click.
            f.Field<ToolStripMenuItem>(menu).PerformClick();
        }

        [Fact]
        public void Saved_document_opens_again_with_its_object()
        {
            // A fixed name in the temp folder, which this test alone writes.
            string path = Path.Combine(Path.GetTempPath(), "belneto_doc.tpx");
            f.Run(delegate
            {
                string name = NewPageWithShape().Name;
                f.Frame.FileSave(path);
                // New clears the page before the reopen, so an object found afterwards can only
                // have come from the file. The Empty check proves the clear happened.
                Click("menuFileNew");
                Assert.Empty(f.Frame.Document.m_listObjects);

                // A true result from OpenFile means the file loaded. The arguments are the path,
                // null and true.
                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                ItiDrawObject obj = Assert.Single(f.Frame.Document.m_listObjects);
                Assert.IsType<ItiShape>(obj);
                // The name must match too, which shows the object was read back rather than a new
                // default one made.
                Assert.Equal(name, obj.Name);
                Assert.NotNull(f.Frame.Document.BackgroundImage);
            });
        }

        [Fact]
        public void Document_of_two_pages_opens_with_both_in_their_order_and_names()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_pages.tpx");
            f.Run(delegate
            {
                NewPageWithShape();
                Crownwood.Magic.Controls.TabControl tabs = f.Field<Crownwood.Magic.Controls.TabControl>("tabControl");
                // Adds a second tab in the same way the tab control's add button does, with the
                // tab control as sender.
                f.Call("tabControl_AddPressed", tabs, System.EventArgs.Empty);
                // Rename opens the text box on the current tab, which is now the new second one.
                // Enter in that box commits the name.
                f.Frame.menuRenameTab_Click(null, System.EventArgs.Empty);
                TextBox box = f.Field<TextBox>("txtRenameTab");
                box.Text = "Second";
                f.Call("txtRenameTab_KeyDown", box, new KeyEventArgs(Keys.Enter));
                // The saved file must hold both pages for the reopen to show two.
                f.Frame.FileSave(path);
                Click("menuFileNew");

                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                Assert.Equal(2, f.Frame.PageCount);
                // Each tab is selected in turn, because Document follows the selected page. The
                // first tab holds the shape and the second is empty.
                tabs.SelectedIndex = 0;
                Assert.IsType<ItiShape>(Assert.Single(f.Frame.Document.m_listObjects));
                tabs.SelectedIndex = 1;
                Assert.Empty(f.Frame.Document.m_listObjects);
                // The tab title is read back from the file along with the objects.
                Assert.Equal("Second", tabs.TabPages[1].Title);
            });
        }

        [Fact]
        public void Template_opens_from_the_start_up_dialog_with_its_object()
        {
            // The file goes in the template folder rather than the temp folder, and finally
            // deletes it whether or not the asserts pass.
            string path = ItiApp.TemplatePath + "belneto_test.tpx";
            try
            {
                f.Run(delegate
                {
                    NewPageWithShape();
                    f.Frame.TemplateSave(path);
                    Click("menuFileNew");
                    // The start-up dialog's FileOpen request is handled directly with the template
                    // path, as if that file had been chosen there.
                    f.Frame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.FileOpen, path, false);
                    Assert.IsType<ItiShape>(Assert.Single(f.Frame.Document.m_listObjects));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void An_autosave_with_replace_on_writes_over_the_file_of_the_pass_before()
        {
            // A folder with a fresh Guid in N form, so it holds nothing from other runs and the
            // single-file check can be exact.
            string folder = Path.Combine(Path.GetTempPath(), "belneto_autosave_" + System.Guid.NewGuid().ToString("N"));
            // The settings are captured before AutoSavePath and AutoSaveReplace are changed on the
            // registry default, and finally restores them.
            Dictionary<PropertyInfo, object> settings = f.Settings();
            // The private field that holds the name an earlier autosave pass used. It is set by
            // reflection so a run can fake that pass.
            FieldInfo name = typeof(MainFrame).GetField("m_strAutoSaveFileName", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                f.Run(delegate
                {
                    NewPageWithShape();
                    ItiRegistry.Default.AutoSavePath = folder;
                    ItiRegistry.Default.AutoSaveReplace = true;
                    // The name that a pass of an earlier minute wrote.
                    name.SetValue(f.Frame, "belneto_autosave");
                    // The timer's handler is called at once with a null event argument instead of
                    // waiting for the timer to fire.
                    f.Call("OnAutoSaveTimedEvent", f.Frame, null);
                    // With replace on, the pass reuses the stored name, so the folder holds
                    // exactly that one file with the .tpx extension and no second name.
                    Assert.Equal(new[] { "belneto_autosave.tpx" }, Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
                });
            }
            finally
            {
                // The stored name is cleared on the UI side so that later autosave passes in other
                // tests do not pick it up.
                f.Run(delegate { name.SetValue(f.Frame, ""); });
                f.Restore(settings);
                // The folder exists only if a pass wrote to it, so the recursive delete is
                // guarded.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Undo_and_redo_restore_the_object_list_and_stop_at_the_ends()
        {
            f.Run(delegate
            {
                ItiDrawObject shape = NewPageWithShape();
                // The first undo takes back the shape's creation.
                Click("menuEditUndo");
                Assert.Empty(f.Frame.Document.m_listObjects);
                // At the bottom of the history undo does nothing.
                Click("menuEditUndo");
                Assert.Empty(f.Frame.Document.m_listObjects);
                // The first redo brings back the very object, checked by name. The second redo, at
                // the top of the history, adds nothing.
                Click("menuEditRedo");
                Assert.Equal(shape.Name, Assert.Single(f.Frame.Document.m_listObjects).Name);
                Click("menuEditRedo");
                Assert.Single(f.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void Copy_and_paste_duplicate_the_selected_object()
        {
            f.Run(delegate
            {
                ItiDrawObject shape = NewPageWithShape();
                Click("menuEditCopy");
                // The paste appends the copy after the original, at index 1.
                Click("menuEditPaste");
                Assert.Equal(2, f.Frame.Document.m_listObjects.Count);
                ItiDrawObject copy = f.Frame.Document.m_listObjects[1];
                Assert.IsType<ItiShape>(copy);
                // A distinct instance of the same size, so the paste built a new object rather
                // than inserting the original again.
                Assert.NotSame(shape, copy);
                Assert.Equal(shape.Region.Size, copy.Region.Size);
            });
        }

        [Fact]
        public void A_damaged_document_is_refused_with_a_message()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_damaged.tpx");
            f.Run(delegate
            {
                NewPageWithShape();
                f.Frame.FileSave(path);
                Click("menuFileNew");
                byte[] saved = File.ReadAllBytes(path);
                // Keeps only the first half of the saved bytes, so the file starts like a document
                // but ends early.
                File.WriteAllBytes(path, new List<byte>(saved).GetRange(0, saved.Length / 2).ToArray());
                int messages = f.Messages.Count;
                Assert.Equal(false, f.Call("OpenFile", path, null, true));
                // Exactly one message is added, and the failed open leaves the page empty.
                Assert.Equal(messages + 1, f.Messages.Count);
                Assert.Empty(f.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void A_document_holding_a_type_that_no_document_holds_is_refused_as_a_damaged_one()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_foreign_type.tpx");
            f.Run(delegate
            {
                NewPageWithShape();
                // NewTable returns true when the table is made. A 1 by 1 table is enough to hold
                // the one cell.
                Assert.True(f.Frame.Document.m_itiTable.NewTable(1, 1));
                // A cell value of a type that the program never puts in a cell.
                f.Frame.Document.m_itiTable.SheetView.SetValue(0, 0, new System.Version(1, 2));
                f.Frame.FileSave(path);
                Click("menuFileNew");
                int messages = f.Messages.Count;
                // The save goes through, but reading back meets the unknown type. The open is
                // refused with one message, the same as for a truncated file.
                Assert.Equal(false, f.Call("OpenFile", path, null, true));
                Assert.Equal(messages + 1, f.Messages.Count);
                Assert.Empty(f.Frame.Document.m_listObjects);
            });
        }

        [Fact]
        public void A_file_that_is_no_document_opens_as_an_empty_page_in_the_window_as_it_was()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_foreign.tpx");
            // Plain text that is not a saved document.
            File.WriteAllText(path, "not a form\n");
            f.Run(delegate
            {
                Size size = f.Frame.Size;
                try
                {
                    // A size that no saved document recorded.
                    f.Frame.Size = size - new Size(100, 100);
                    // The extra false argument is passed on to the New handler.
                    f.Call("menuFileNew_Click", f.Frame, System.EventArgs.Empty, false);
                    // The result is not asserted. The test checks only that the window size and
                    // the empty page are left alone.
                    f.Call("OpenFile", path, null, true);
                    // The size is unchanged, so opening this file did not resize the window as a
                    // document's recorded size would.
                    Assert.Equal(size - new Size(100, 100), f.Frame.Size);
                    Assert.Empty(f.Frame.Document.m_listObjects);
                }
                finally
                {
                    // The original size is put back even if an assert fails.
                    f.Frame.Size = size;
                }
            });
        }

        [Fact]
        public void A_missing_file_is_reported_and_the_page_stays()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_missing.tpx");
            // File.Delete does not throw when the file is absent, so this just makes sure the path
            // is missing.
            File.Delete(path);
            f.Run(delegate
            {
                f.Call("menuFileNew_Click", f.Frame, System.EventArgs.Empty, false);
                int messages = f.Messages.Count;
                Assert.Equal(false, f.Call("OpenFile", path, null, true));
                Assert.Equal(messages + 1, f.Messages.Count);
                // The refused open leaves the single page from New in place.
                Assert.Equal(1, f.Frame.PageCount);
            });
        }
    }
}
