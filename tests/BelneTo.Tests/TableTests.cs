using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelneTo.Objects;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class TableTests
    {
        private readonly MainFrameFixture app;

        public TableTests(MainFrameFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void A_cell_reaches_its_linked_text_box_and_the_sheet_saves_and_opens_again()
        {
            string image = BackgroundTests.MakeImage(800, 600);
            string csv = Path.Combine(Path.GetDirectoryName(image), "table.csv");
            object[] seen = null;
            app.Run(delegate
            {
                BackgroundTests.OpenBackground(app, image);
                ItiDocument doc = app.Frame.Document;
                // What the new-table menu does once its dialog gives 2 columns and 3 rows.
                Assert.True(doc.m_itiTable.NewTable(2, 3));
                doc.m_itiTable.SheetView.SetValue(0, 1, "Tokyo");
                doc.m_itiTable.SheetView.SetValue(0, 2, "Osaka");
                ItiRect rect = new ItiRect(doc);
                rect.Region = new RectangleF(100, 100, 200, 50);
                doc.m_listObjects.Add(rect);
                rect.TableFieldIndex = 1;
                string linked = rect.TextFormat;
                // New cell data: linked objects follow it as after the table-open menu reads a file.
                doc.m_itiTable.SheetView.SetValue(0, 1, "Nagoya");
                app.Frame.RefreshObjects(false);
                string updated = rect.TextFormat;
                Assert.True(doc.m_itiTable.SaveTableForCommandLine(csv));
                Assert.True(doc.m_itiTable.OpenTable(csv, true));
                FarPoint.Win.Spread.SheetView sheet = doc.m_itiTable.SheetView;
                seen = new object[] { linked, updated, sheet.ColumnCount, sheet.GetValue(0, 1), sheet.GetValue(0, 2) };
            });
            Assert.Contains("Tokyo", (string)seen[0]);
            Assert.Contains("Nagoya", (string)seen[1]);
            Assert.Equal(new object[] { 3, "Nagoya", "Osaka" }, new object[] { seen[2], seen[3], seen[4] });
        }

        // A new table gets print margins of 24 mm (94 hundredths of an inch), also in a document
        // opened from a file.
        [Fact]
        public void A_table_made_in_a_document_opened_again_gets_the_print_margins_of_a_new_table()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto-" + System.Guid.NewGuid().ToString("N") + ".tpx");
            int[] seen = null;
            app.Run(delegate
            {
                app.NewPage();
                app.Frame.FileSave(path);
                app.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, app.Call("OpenFile", path, null, true));
                Assert.True(app.Frame.Document.m_itiTable.NewTable(2, 3));
                FarPoint.Win.Spread.PrintMargin margin = app.Frame.Document.m_itiTable.SheetView.PrintInfo.Margin;
                seen = new[] { margin.Left, margin.Right, margin.Top, margin.Bottom };
            });
            File.Delete(path);
            Assert.Equal(new[] { 94, 94, 94, 94 }, seen);
        }

        // Item names come from the first row when they are set: here one with a comma and a number.
        // The CSV quotes the first, and the xlsx (as the save menu writes it) takes both.
        [Fact]
        public void Item_names_with_a_comma_and_a_number_save_as_csv_and_xlsx()
        {
            string dir = Path.Combine(Path.GetTempPath(), "belneto-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object[] seen = null;
            app.Run(delegate
            {
                app.NewPage();
                ItiTableView table = app.Frame.Document.m_itiTable;
                Assert.True(table.NewTable(2, 3));
                table.SheetView.SetValue(0, 1, "Size, cm");
                table.SheetView.SetValue(0, 2, 2024);
                table.SheetView.SetValue(1, 1, "10");
                table.SetHeader(true);
                bool csv = table.SaveTableForCommandLine(Path.Combine(dir, "table.csv"));
                object xlsx = typeof(ItiTableView).GetMethod("ExportExcelFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { Path.Combine(dir, "table.xlsx"), "xlsx" });
                seen = new object[] { csv, File.ReadAllLines(Path.Combine(dir, "table.csv"))[0], xlsx };
            });
            Directory.Delete(dir, true);
            Assert.Equal(new object[] { true, "\"Size, cm\",2024", true }, seen);
        }

        // A JAN code is an integer of 13 digits, past what an int holds.
        [Fact]
        public void A_csv_holding_a_thirteen_digit_code_opens_with_the_code_in_its_cell()
        {
            string csv = Path.Combine(Path.GetTempPath(), "belneto-" + System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(csv, "Item,Code\r\nTea,4901234567894\r\n");
            object[] seen = null;
            app.Run(delegate
            {
                app.NewPage();
                bool opened = app.Frame.Document.m_itiTable.OpenTable(csv, true);
                FarPoint.Win.Spread.SheetView sheet = app.Frame.Document.m_itiTable.SheetView;
                seen = new object[] { opened, sheet.GetText(1, 1), sheet.GetText(1, 2) };
            });
            File.Delete(csv);
            Assert.Equal(new object[] { true, "Tea", "4901234567894" }, seen);
        }

        [Fact]
        public void A_date_cell_shown_with_its_day_name_keeps_the_year_whose_digits_hold_the_day()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDocument doc = app.Frame.Document;
                Assert.True(doc.m_itiTable.NewTable(2, 3));
                doc.m_itiTable.SheetView.SetValue(0, 1, "2011/03/01");
                ItiRect rect = new ItiRect(doc);
                rect.Region = new RectangleF(100, 100, 200, 50);
                doc.m_listObjects.Add(rect);
                // The text sheet's date conversion of a linked cell: read as one format, shown as another (mm is the month).
                rect.SPDateFormat = true;
                rect.SPDateFormatBefore = "yyyy/mm/dd";
                rect.SPDateFormatAfter = "yyyy/mm/dd(ddd)";
                rect.TableFieldIndex = 1;
                Assert.Equal("2011/03/01(Tue)", rect.Text);
            });
        }

        [Fact]
        public void A_QR_code_unlinked_after_its_cell_changed_gets_back_the_text_typed_before_the_link()
        {
            app.Run(delegate
            {
                app.NewPage();
                ItiDocument doc = app.Frame.Document;
                Assert.True(doc.m_itiTable.NewTable(2, 3));
                doc.m_itiTable.SheetView.SetValue(0, 1, "Tokyo");
                ItiQRCode qr = new ItiQRCode(doc);
                qr.Region = new RectangleF(100, 100, 120, 120);
                qr.m_QRCodeText = "typed";
                doc.m_listObjects.Add(qr);
                qr.TableRowIndex = 0;
                qr.TableFieldIndex = 1;
                Assert.Equal("Tokyo", qr.m_QRCodeText);
                // A new value in the linked cell: the grid's edit end refreshes the QR code.
                doc.m_itiTable.SheetView.SetValue(0, 1, "Nagoya");
                qr.Refresh();
                Assert.Equal("Nagoya", qr.m_QRCodeText);
                // As the QR sheet's link box does when it is cleared.
                qr.TableFieldIndex = -1;
                qr.IsLink = false;
                Assert.Equal("typed", qr.m_QRCodeText);
            });
        }

        [Fact]
        public void A_value_typed_in_the_grid_reaches_the_linked_text_box_and_Enter_moves_one_cell_right()
        {
            ItiRect rect = null;
            FarPoint.Win.Spread.FpSpread spread = null;
            app.Run(delegate
            {
                app.NewPage();
                ItiDocument doc = app.Frame.Document;
                Assert.True(doc.m_itiTable.NewTable(2, 3));
                rect = new ItiRect(doc);
                rect.Region = new RectangleF(100, 100, 200, 50);
                doc.m_listObjects.Add(rect);
                rect.TableFieldIndex = 1;
                app.Field<ToolStripMenuItem>("menuTableMovingDirectionRight").PerformClick();
                // The user clicks the cell, then types: the first key opens the cell's editor.
                spread = app.Frame.GetSpread();
                spread.ActiveSheet.SetActiveCell(0, 1);
                spread.Focus();
                ObjectTests.Keys(spread, "K");
            });
            app.Run(delegate { });
            Control editor = ((CustomCellType)spread.ActiveSheet.GetCellType(0, 1)).editControl;
            app.Run(delegate { ObjectTests.Keys(editor, "obe"); });
            app.Run(delegate { });
            app.Run(delegate { ObjectTests.Keys(editor, "{ENTER}"); });
            app.Run(delegate { });
            app.Run(delegate
            {
                Assert.Equal("Kobe", spread.ActiveSheet.GetText(0, 1));
                // Enter goes one cell on in the moving direction; the box still shows row 0.
                Assert.Equal(new[] { 0, 2 }, new[] { spread.ActiveSheet.ActiveRowIndex, spread.ActiveSheet.ActiveColumnIndex });
                Assert.Contains("Kobe", rect.TextFormat);
            });
        }

        // The table print (its print dialog closed here) clones the checked rows of a 2-column table into
        // SpreadForPrint; that sheet then prints as after the dialog's OK, its preview going to the handler.
        private void PrintTable(FarPoint.Win.Spread.PrintPreviewShowingEventHandler preview, int rows = 3, bool landscape = false)
        {
            app.NewPage();
            Assert.True(app.Frame.Document.m_itiTable.NewTable(2, rows));
            app.Frame.Document.m_itiTable.SheetView.SetValue(1, 2, "Q");
            if (landscape)
            {
                // As the table print settings set it: landscape, top 30 mm, left 20 mm.
                app.Frame.Document.m_itiTable.SheetView.PrintInfo.Orientation = FarPoint.Win.Spread.PrintOrientation.Landscape;
                app.Frame.Document.m_itiTable.SheetView.PrintInfo.Margin = new FarPoint.Win.Spread.PrintMargin { Top = 118, Left = 79 };
            }
            PrintTests.Answer(dialog => dialog.Close());
            app.Call("menuTablePrint_Click", app.Frame, System.EventArgs.Empty);
            FarPoint.Win.Spread.FpSpread spread = app.Frame.SpreadForPrint;
            spread.PrintPreviewShowing += preview;
            spread.ActiveSheet.PrintInfo.Preview = true;
            spread.PrintSheet(spread.ActiveSheet);
            spread.PrintPreviewShowing -= preview;
        }

        // The printed table's pages drawn as Mono prints them: onto the one Graphics that it hands every
        // page, with the paper upright as the page bounds.
        private string PrintedTable(int rows = 3, bool landscape = false)
        {
            PrintDocument doc = null;
            PrintTable((s, e) => { e.Cancel = true; doc = e.PreviewDialog.Document; }, rows, landscape);
            // In landscape Mono's margin bounds take the left and right margins off the height.
            Rectangle paper = new Rectangle(0, 0, 827, 1169), margins = landscape ? new Rectangle(79, 118, 1169 - 118, 827 - 79) : Rectangle.Inflate(paper, -50, -50);
            return PrintTests.PostScript(delegate(Graphics g)
            {
                PrintPageEventArgs page;
                do
                    EditTests.Raise(doc, "OnPrintPage", page = new PrintPageEventArgs(g, margins, paper, doc.DefaultPageSettings));
                while (page.HasMorePages);
            });
        }

        [Fact]
        public void A_printed_table_carries_its_cell_text_in_its_size()
        {
            string ps = null;
            float size = 0;
            app.Run(() => { ps = PrintedTable(); size = app.Frame.SpreadForPrint.Font.SizeInPoints; });
            Assert.Contains("(Q)", ps);
            // Each string's font matrix gives its size in points on the page.
            MatchCollection shown = Regex.Matches(ps, @"([\d.]+) 0 0 -[\d.]+ [\d.]+ [\d.]+ Tm");
            Assert.NotEmpty(shown);
            foreach (Match m in shown)
                Assert.InRange(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), size * 0.9f, size * 1.1f);
        }

        [Fact]
        public void A_printed_table_carries_its_header_text()
        {
            string ps = null;
            app.Run(() => ps = PrintedTable());
            Assert.Contains("(B)", ps);
            Assert.Contains("(3)", ps);
        }

        // A table over two pages: each string on page 2 has the size of those on page 1.
        [Fact]
        public void Every_page_of_a_printed_table_has_the_size_of_the_first()
        {
            string ps = null;
            app.Run(() => ps = PrintedTable(81));
            float[] sizes = Regex.Matches(ps, @"([\d.]+) 0 0 -[\d.]+ [\d.]+ [\d.]+ Tm").Cast<Match>().Select(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
            Assert.Contains("(81)", ps);
            Assert.All(sizes, size => Assert.InRange(size, sizes[0] * 0.99f, sizes[0] * 1.01f));
        }

        // Each row's number lies on the landscape paper: its place, in points from the top, above 827 / 100 inch.
        [Fact]
        public void A_landscape_table_prints_every_row_inside_its_page()
        {
            string ps = null;
            app.Run(() => ps = PrintedTable(81, true));
            IEnumerable<int> inside = Regex.Matches(ps, @" ([\d.]+) Tm\s*\S+ \S+ Tf\s*\((\d+)\)Tj").Cast<Match>()
                .Where(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) < 827 * 0.72f).Select(m => int.Parse(m.Groups[2].Value));
            Assert.Equal(Enumerable.Range(1, 81), inside.Distinct().OrderBy(n => n));
        }

        // The table preview's page, a bitmap in 1/100 inch from Mono's PreviewPrintController, shows the
        // text that the printed page holds.
        [Fact]
        public void The_table_preview_shows_the_cell_and_header_text()
        {
            int ink = 0;
            app.Run(() => PrintTable(delegate(object s, FarPoint.Win.Spread.PrintPreviewShowingEventArgs e)
            {
                e.Cancel = true;
                PrintDocument doc = e.PreviewDialog.Document;
                doc.PrintController = new PreviewPrintController();
                Rectangle paper = new Rectangle(0, 0, 827, 1169);
                using (Bitmap page = new Bitmap(paper.Width, paper.Height))
                {
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        EditTests.Raise(doc, "OnPrintPage", new PrintPageEventArgs(g, Rectangle.Inflate(paper, -50, -50), paper, doc.DefaultPageSettings));
                    }
                    for (int y = 0; y < page.Height; y++)
                        for (int x = 0; x < page.Width; x++)
                            if (page.GetPixel(x, y).GetBrightness() < 0.3f)
                                ink++;
                }
            }));
            Assert.NotEqual(0, ink);
        }

        // The table preview (as its menu shows it) prints the table from its print button; the job is
        // stopped at its start, there being no printer here.
        [Fact]
        public void The_table_preview_prints_the_table_from_its_print_button()
        {
            bool printed = false;
            app.Run(() => PrintTable(delegate(object s, FarPoint.Win.Spread.PrintPreviewShowingEventArgs e)
            {
                PrintDocument doc = e.PreviewDialog.Document;
                doc.BeginPrint += (o, p) => p.Cancel = printed |= !doc.PrintController.IsPreview;
                PrintTests.Answer(delegate(Form dialog)
                {
                    ToolBar bar = dialog.Controls.OfType<ToolBar>().First();
                    EditTests.Raise(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
                    dialog.DialogResult = DialogResult.Cancel;
                });
                typeof(MainFrame).GetField("bIsTablePreview", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Frame, true);
                app.Call("SpreadForPrint_PrintPreviewShowing", s, e);
            }));
            Assert.True(printed);
        }

        // A new table of 2 columns and 4 rows, its cells filled with a0 b0 to a3 b3.
        private FarPoint.Win.Spread.SheetView TwoColumnsOfFourRows()
        {
            Assert.True(app.Frame.Document.m_itiTable.NewTable(2, 4));
            FarPoint.Win.Spread.SheetView sheet = app.Frame.Document.m_itiTable.SheetView;
            for (int r = 0; r < 4; r++)
            {
                sheet.SetValue(r, 1, "a" + r);
                sheet.SetValue(r, 2, "b" + r);
            }
            return sheet;
        }

        // The four rows' texts, each row's two cells joined.
        private static string Rows(FarPoint.Win.Spread.SheetView sheet)
        {
            return string.Join(" ", Enumerable.Range(0, 4).Select(r => sheet.GetText(r, 1) + sheet.GetText(r, 2)));
        }

        // Text copied from another program ends with a line break; pasted at the active cell it
        // fills its block only, and one undo puts back the values it replaced.
        [Fact]
        public void Text_pasted_into_the_table_leaves_the_row_below_and_one_undo_puts_back_what_it_replaced()
        {
            string[] seen = new string[2];
            app.Run(delegate
            {
                app.NewPage();
                FarPoint.Win.Spread.SheetView sheet = TwoColumnsOfFourRows();
                Clipboard.SetText("x\ty\r\nz\tw\r\n");
                app.Frame.GetSpread().ActiveSheet.SetActiveCell(1, 1);
                app.Call("contextCellPaste_Click", null, System.EventArgs.Empty);
                seen[0] = Rows(sheet);
                app.Call("contextCellUndo_Click", null, System.EventArgs.Empty);
                seen[1] = Rows(sheet);
            });
            Assert.Equal(new[] { "a0b0 xy zw a3b3", "a0b0 a1b1 a2b2 a3b3" }, seen);
        }

        // The column menu's paste of copied text: a single line without a line break is undone
        // as one, and a line break at the end leaves the cell below the block.
        [Fact]
        public void Text_pasted_from_the_column_menu_is_undone_and_leaves_the_row_below()
        {
            string[] seen = new string[3];
            app.Run(delegate
            {
                app.NewPage();
                FarPoint.Win.Spread.SheetView sheet = TwoColumnsOfFourRows();
                app.Frame.GetSpread().ActiveSheet.SetActiveCell(1, 1);
                Clipboard.SetText("x\ty");
                app.Call("contextColumnPaste_Click", null, System.EventArgs.Empty);
                seen[0] = Rows(sheet);
                app.Call("contextCellUndo_Click", null, System.EventArgs.Empty);
                seen[1] = Rows(sheet);
                app.Frame.GetSpread().ActiveSheet.SetActiveCell(1, 1);
                Clipboard.SetText("x\ty\r\n");
                app.Call("contextColumnPaste_Click", null, System.EventArgs.Empty);
                seen[2] = Rows(sheet);
            });
            Assert.Equal(new[] { "a0b0 xy a2b2 a3b3", "a0b0 a1b1 a2b2 a3b3", "a0b0 xy a2b2 a3b3" }, seen);
        }

        // A whole column selected, as a click on its header leaves it, covers every row: the row
        // menu's Add appends as many rows as the table has, not as many as it has columns.
        [Fact]
        public void Rows_added_with_a_whole_column_selected_are_as_many_as_the_table_has()
        {
            int rows = 0;
            app.Run(delegate
            {
                app.NewPage();
                FarPoint.Win.Spread.SheetView sheet = TwoColumnsOfFourRows();
                sheet.AddSelection(-1, 2, -1, 1);
                app.Call("contextRowAdd_Click", null, System.EventArgs.Empty);
                rows = sheet.RowCount;
            });
            Assert.Equal(8, rows);
        }

        [Fact]
        public void The_splitter_button_brings_the_floating_table_back()
        {
            app.Run(delegate
            {
                app.NewPage();
                SplitContainer table = app.Frame.ContainerTable;
                app.Call("toolStripTableDock_Click", null, System.EventArgs.Empty);
                Assert.IsType<BelneTo.PropSheet.Commons.ItiTblDlgFrame>(table.Parent);
                app.Call("horzSpliter_Click", null, System.EventArgs.Empty);
                Assert.IsType<SplitterPanel>(table.Parent);
            });
        }

        [Fact]
        public void The_row_column_and_cell_menus_open_on_an_empty_clipboard_with_paste_off()
        {
            bool[] seen = new bool[6];
            app.Run(delegate
            {
                app.NewPage();
                Assert.True(app.Frame.Document.m_itiTable.NewTable(2, 3));
                Clipboard.Clear();
                string[] menus = { "contextTableRow", "contextTableColumn", "contextTableCell" };
                string[] pastes = { "contextRowPaste", "contextColumnPaste", "contextCellPaste" };
                for (int i = 0; i < 3; i++)
                {
                    // What the menu runs as a right-click shows it.
                    CancelEventArgs opening = new CancelEventArgs();
                    app.Call(menus[i] + "_Opening", app.Field<ContextMenuStrip>(menus[i]), opening);
                    seen[2 * i] = !opening.Cancel;
                    seen[2 * i + 1] = app.Field<ToolStripItem>(pastes[i]).Enabled;
                }
            });
            Assert.Equal(new bool[] { true, false, true, false, true, false }, seen);
        }
    }
}
