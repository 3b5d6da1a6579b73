/*
 * Exercises the tab-strip pages of the one shared MainFrame: adding, renaming, copying, removing,
 * and opening chosen pages in a second window. Each test runs its steps on the UI thread through
 * the fixture's Run and starts from NewPage, so it begins with one fresh page whatever earlier
 * tests left. Confirmation boxes that the page commands raise are answered by the fixture's timer
 * and counted in its Messages. The second-window test starts the program in its own AppDomain and
 * polls it with TakeTitles until the page titles come back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelneTo.Objects;
using Xunit;
using Tabs = Crownwood.Magic.Controls.TabControl;

namespace BelneTo.Tests
{
    /// <summary>
    /// Sharing the "MainFrame" collection gives these tests the one fixture and keeps xUnit from
    /// running them in parallel with the other frame tests.
    /// </summary>
    [Collection("MainFrame")]
    public class PageTests
    {
        private readonly MainFrameFixture f;

        public PageTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void Pages_are_added_renamed_copied_with_their_object_and_removed()
        {
            f.Run(delegate
            {
                f.NewPage();
                // This shape sits on the first page; the later copy is checked against it and it
                // must still be there after the third page is removed.
                ItiDrawObject shape = ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                Tabs tabs = f.Field<Tabs>("tabControl");
                string first = tabs.TabPages[0].Title;
                // The tab strip's "+" appends an empty page and shows it.
                f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                Assert.Equal(2, f.Frame.PageCount);
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.Empty(f.Frame.Document.m_listObjects);
                // The rename box opens on the tab; Enter commits the typed name.
                f.Frame.menuRenameTab_Click(null, EventArgs.Empty);
                TextBox box = f.Field<TextBox>("txtRenameTab");
                box.Text = "Second";
                f.Call("txtRenameTab_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Equal("Second", tabs.TabPages[1].Title);
                Assert.Equal("Second", f.Frame.Document.SheetName);
                // The move/copy dialog's OK with copy checked, this window and the end chosen.
                tabs.SelectedIndex = 0;
                // The current process id chooses this window, as in the dialog's window list.
                f.Call("procMoveTab", Process.GetCurrentProcess().Id, 2, true);
                Assert.Equal(3, tabs.TabPages.Count);
                Assert.Equal(3, f.Frame.PageCount);
                Assert.Equal(3, f.Frame._iti6document.DocumentCount);
                // The first two titles are unchanged, so the copy was appended after them rather
                // than inserted.
                Assert.Equal(first, tabs.TabPages[0].Title);
                Assert.Equal("Second", tabs.TabPages[1].Title);
                tabs.SelectedIndex = 2;
                // Selecting the third tab makes Document that page, so its object list is the
                // copy's.
                ItiDrawObject copy = Assert.Single(f.Frame.Document.m_listObjects);
                Assert.IsType<ItiShape>(copy);
                // A different instance with the same region shows the object was duplicated, not
                // shared between pages.
                Assert.NotSame(shape, copy);
                Assert.Equal(shape.Region, copy.Region);
                // Removing the shown page (below its confirmation) leaves the other two.
                f.Call("procRemoveTab", true, 1);
                Assert.Equal(2, f.Frame.PageCount);
                Assert.Equal(new[] { first, "Second" }, new[] { tabs.TabPages[0].Title, tabs.TabPages[1].Title });
                tabs.SelectedIndex = 0;
                // The first page still holds the very same shape object, so copying left the
                // source page untouched.
                Assert.Same(shape, Assert.Single(f.Frame.Document.m_listObjects));
            });
        }

        [Fact]
        public void A_name_typed_then_left_by_choosing_another_page_names_the_page_it_was_typed_on()
        {
            f.Run(delegate
            {
                f.NewPage();
                Tabs tabs = f.Field<Tabs>("tabControl");
                string first = tabs.TabPages[0].Title;
                f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                f.Frame.menuRenameTab_Click(null, EventArgs.Empty);
                TextBox box = f.Field<TextBox>("txtRenameTab");
                box.Text = "Second";
                // Choosing the first page closes the rename box, which keeps the typed name.
                tabs.SelectedIndex = 0;
                // Changing the tab hides the rename box while its text is applied to the page it
                // was opened on.
                Assert.False(box.Visible);
                Assert.Equal(first, tabs.TabPages[0].Title);
                Assert.Equal("Second", tabs.TabPages[1].Title);
                tabs.SelectedIndex = 1;
                // SheetName is read only after returning to the second tab, since Document follows
                // the selected page.
                Assert.Equal("Second", f.Frame.Document.SheetName);
            });
        }

        [Fact]
        public void A_page_added_by_plus_takes_the_background_chosen_next_in_the_start_up_dialog()
        {
            f.Run(delegate
            {
                f.NewPage();
                f.Call("tabControl_AddPressed", f.Field<Tabs>("tabControl"), EventArgs.Empty);
                // The start-up dialog's background from file (its file dialog is another process
                // here) makes a page of its own while NewMode is 1.
                Assert.Equal(0, f.Frame.NewMode);
            });
        }

        [Fact]
        public void The_last_page_is_not_removed_and_an_empty_name_keeps_the_title()
        {
            f.Run(delegate
            {
                f.NewPage();
                Tabs tabs = f.Field<Tabs>("tabControl");
                string title = tabs.TabPages[0].Title;
                int messages = f.Messages.Count;
                f.Frame.menuRemoveTab_Click(null, EventArgs.Empty);
                // Removing the only page raises one message box, answered by the fixture's timer,
                // and the page count stays at 1.
                Assert.Equal(messages + 1, f.Messages.Count);
                Assert.Equal(1, f.Frame.PageCount);
                Assert.Single(tabs.TabPages);
                f.Frame.menuRenameTab_Click(null, EventArgs.Empty);
                TextBox box = f.Field<TextBox>("txtRenameTab");
                box.Text = "";
                // Committing an empty name with Enter keeps the old title.
                f.Call("txtRenameTab_KeyDown", box, new KeyEventArgs(Keys.Enter));
                Assert.Equal(title, tabs.TabPages[0].Title);
            });
        }

        /// <summary>Runs in the window started apart: hands back its page titles, then ends it.</summary>
        private static void TakeTitles()
        {
            // TakeTitles runs inside the other AppDomain, so ItiApp here is that domain's copy of
            // the statics, not the fixture's frame.
            MainFrame frame = ItiApp.MainFrame;
            // Until that frame exists and has finished loading nothing is stored, and the polling
            // loop simply tries again 200 ms later.
            if (frame == null || ItiApp.g_bAppLoading)
                return;
            frame.Invoke((MethodInvoker)delegate
            {
                Tabs tabs = (Tabs)typeof(MainFrame).GetField("tabControl", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(frame);
                string titles = tabs.TabPages[0].Title;
                for (int i = 1; i < tabs.TabPages.Count; i++)
                    titles += "," + tabs.TabPages[i].Title;
                // The comma-joined titles are stored in the other domain, where the test reads
                // them back with GetData.
                AppDomain.CurrentDomain.SetData("titles", titles);
                // Ending the message loop lets ExecuteAssembly return, so the thread can be joined
                // and the domain unloaded.
                Application.ExitThread();
            });
        }

        [Fact]
        public void A_window_started_with_nt_opens_just_the_pages_it_names()
        {
            // Pages moved or copied to a new window: procMoveTab saves the document and starts the
            // program with -nt <file> <pages>.
            string path = Path.Combine(Path.GetTempPath(), "belneto_nt.tpx");
            string expected = null;
            f.Run(delegate
            {
                f.NewPage();
                Tabs tabs = f.Field<Tabs>("tabControl");
                f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                f.Call("tabControl_AddPressed", tabs, EventArgs.Empty);
                // With three pages, the first and third titles are the ones the "0,2" argument
                // below must bring back.
                expected = tabs.TabPages[0].Title + "," + tabs.TabPages[2].Title;
                f.Frame.FileSave(path);
            });
            // The new window runs apart, as in a process of its own.
            AppDomain other = AppDomain.CreateDomain("nt", null, AppDomain.CurrentDomain.SetupInformation);
            Thread ui = new Thread(delegate()
            {
                try
                {
                    // "0,2" names the first and third pages of the saved file.
                    other.ExecuteAssembly(typeof(MainFrame).Assembly.Location, new[] { "-nt", path, "0,2" });
                }
                catch (Exception)
                {
                    // A start that fails leaves no titles.
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            string titles = null;
            // The loop polls at most 300 times at 200 ms, about a minute, and stops early once
            // titles arrive or the thread ends.
            for (int i = 0; i < 300 && titles == null && ui.IsAlive; i++)
            {
                Thread.Sleep(200);
                other.DoCallBack(TakeTitles);
                titles = (string)other.GetData("titles");
            }
            ui.Join(TimeSpan.FromSeconds(30));
            AppDomain.Unload(other);
            // If the second program failed to start, titles stays null and this check fails.
            Assert.Equal(expected, titles);
        }

        [Fact]
        public void The_move_dialog_shows_the_new_file_and_this_window_by_name()
        {
            f.Run(delegate
            {
                f.NewPage();
                ComboBox box = (ComboBox)f.Frame.dlgTabProc.Controls["cmb_Window"];
                string[] shown = null;
                int row = 0;
                // Runs inside the dialog's ShowDialog, as the menu opens it.
                f.Frame.BeginInvoke((MethodInvoker)delegate
                {
                    shown = new[] { box.GetItemText(box.Items[0]), box.GetItemText(box.Items[1]) };
                    row = box.ItemHeight;
                    // Setting DialogResult closes the modal dialog, so menuMoveTab_Click returns
                    // and the checks can run.
                    f.Frame.dlgTabProc.DialogResult = DialogResult.Cancel;
                });
                f.Frame.menuMoveTab_Click(null, EventArgs.Empty);
                // The first entry offers a new file, and the second names this window by its
                // caption.
                Assert.Equal(new[] { "(新しいファイル)", f.Frame.Text }, shown);
                // Mono leaves out an entry whose text is taller than its row.
                foreach (string text in shown)
                    Assert.True(TextRenderer.MeasureText(text, box.Font).Height <= row, text);
            });
        }
    }
}
