/*
 * Property-sheet tests that run on the shared MainFrame fixture inside f.Run. Each test builds a
 * page and objects through the ObjectTests helpers, then drives the sheets. Some controls are
 * reached through their private fields by reflection. Spin boxes are typed into through their
 * inner edit box, and then the test checks the fields of the object that the sheet wrote. The
 * sheets keep some values as defaults for new objects, so the constructor snapshots the settings
 * and Dispose puts them back after every test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.Extension.ItiCollapsePanel;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using Xunit;

namespace BelneTo.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so these tests never run
    /// alongside the other MainFrame tests that use the same frame.
    /// </summary>
    [Collection("MainFrame")]
    public class PropertyTests : IDisposable
    {
        private readonly MainFrameFixture f;
        /// <summary>
        /// xUnit builds a new instance for each test, so this snapshot is taken just before each
        /// test and restored just after it.
        /// </summary>
        private readonly Dictionary<PropertyInfo, object> settings;

        public PropertyTests(MainFrameFixture fixture)
        {
            f = fixture;
            settings = f.Settings();
        }

        // The sheets keep a text box's font, size and style as defaults for new text boxes: they are put back.
        public void Dispose()
        {
            f.Restore(settings);
        }

        /// <summary>
        /// Reads a private instance field of the sheet by name. An unknown name makes GetField
        /// return null and the call throw, and a field of another type throws on the cast.
        /// </summary>
        private static T Control<T>(object sheet, string name)
        {
            return (T)sheet.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet);
        }

        /// <summary>
        /// Counts the pixels darker than half brightness after the object alone is drawn on a white
        /// 600×800 bitmap. Ink outside that area is not counted, so the objects measured here are
        /// made well inside it.
        /// </summary>
        private static int Inked(ItiDrawObject obj)
        {
            using (Bitmap bmp = new Bitmap(600, 800))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    obj.Draw(ItiApp.MainFrame.Workspace, g, true, false);
                }
                int n = 0;
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                            n++;
                return n;
            }
        }

        [Fact]
        public void The_shape_sheet_shows_the_new_shape_and_its_line_width_thickens_the_drawn_shape()
        {
            f.Run(delegate
            {
                f.NewPage();
                ItiShape shape = (ItiShape)ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(450, 600, 150, 60));
                ItiPrpShape sheet = f.Frame.m_prpShape;
                // Selecting the shape loads the sheet past the dash controls: the corner radius is held to the shorter side.
                Assert.Equal((decimal)System.Math.Min(shape.Region.Width, shape.Region.Height), Control<NumericUpDown>(sheet, "numRoundRectSize").Maximum);
                // The ink of the shape at the sheet's current pen width, the baseline for the
                // wider pen.
                int thin = Inked(shape);
                NumericUpDown width = Control<NumericUpDown>(sheet, "numericSizeOfPen");
                decimal before = width.Value;
                try
                {
                    width.Value = before + 4;
                    Assert.Equal((float)(before + 4), shape.m_fPenWidth);
                    // Four points more of pen width must more than double the inked pixels; on
                    // failure the message shows both counts.
                    Assert.True(Inked(shape) > thin * 2, thin + " -> " + Inked(shape));
                }
                finally
                {
                    // The sheet keeps the width as the default for new shapes: put it back.
                    width.Value = before;
                }
            });
        }

        /// <summary>
        /// The first TextBox among the box's own child controls, or null if it has none, in which
        /// case Type fails at Focus.
        /// </summary>
        private static TextBox EditBox(NumericUpDown box)
        {
            foreach (Control c in box.Controls)
                if (c is TextBox)
                    return (TextBox)c;
            return null;
        }

        // Types into the edit box of a spin box as a user does, with Return at the end.
        private static void Type(NumericUpDown box, string number)
        {
            // Four backspaces from the end clear only the last four characters. A box holding
            // "12345" would keep "1", and typing "20" would give "120", so this suits values of up
            // to four characters.
            TextBox edit = EditBox(box);
            edit.Focus();
            ObjectTests.Keys(edit, "{END}{BACKSPACE}{BACKSPACE}{BACKSPACE}{BACKSPACE}" + number + "{ENTER}");
            // Lets the queued key messages be handled before the caller checks the object.
            Application.DoEvents();
        }

        // File New, a white page and the Edit tab, which shows the docked property panel.
        private void NewPageWithPanel()
        {
            f.NewPage();
            // Selecting this tab is what the tests below rely on to make the sheets' containers
            // visible.
            f.Field<Itipro.extension.LabelEx>("tabLeftEdit").Selected = true;
        }

        [Fact]
        public void A_width_typed_in_the_check_sheet_and_its_cross_button_change_the_check_mark()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                ItiCheck check = (ItiCheck)ObjectTests.Create(f, "menuObjectNewCheck", new Rectangle(60, 60, 40, 40));
                ItiPrpCheck sheet = f.Frame.m_prpCheck;
                // Shows that the sheet is on screen, so the typed keys reach a visible control.
                Assert.True(sheet.PropertyContainer.Visible);
                Type(Control<NumericUpDown>(sheet, "num_weight"), "4");
                // Both changes are made before either is checked, so the cross button must not
                // undo the typed width.
                Control<RadioButton>(sheet, "rd_cross").Checked = true;
                Assert.Equal(4f, check.Weight);
                Assert.Equal(CHECK_TYPE.CROSS, check.CheckType);
            });
        }

        [Fact]
        public void A_name_typed_in_the_fix_sub_tab_becomes_the_name_of_the_text_box_and_an_empty_one_is_refused()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                ItiDrawObject text = ObjectTests.Create(f, "menuObjectNewText", new Rectangle(300, 300, 150, 40));
                // Clicking the box ends the edit that the drag opened.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(320, 315));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(320, 315));
                // The name box of the fix sub-tab, filled from the selected text box.
                TextBox name = f.Frame.form_view_fixsub.txt_name;
                // The first pass names the box "Total". In the second pass, a lone backspace over
                // the selected text empties the box. The empty name is refused, so the object
                // keeps "Total" and the box shows it again.
                foreach (string typed in new[] { "Total", "{BACKSPACE}" })
                {
                    name.Focus();
                    name.SelectAll();
                    ObjectTests.Keys(name, typed);
                    Application.DoEvents();
                    // Return takes the focus from the box, as a click away does.
                    ObjectTests.Keys(name, "{ENTER}");
                    Application.DoEvents();
                }
                Assert.Equal("Total", text.Name);
                Assert.Equal("Total", name.Text);
            });
        }

        [Fact]
        public void The_sheet_of_a_new_barcode_names_the_type_it_is_made_as()
        {
            f.Run(delegate
            {
                f.NewPage();
                // The new shape stays selected, so the barcode menu shows no preview barcode of its own type.
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                ItiBarCode bar = (ItiBarCode)ObjectTests.Create(f, "menuObjectNewBarcode", new Rectangle(40, 220, 200, 80));
                // The sheet's type list must show the type the barcode was made with.
                Assert.Equal(bar.m_BarCodeType, Control<ComboBox>(f.Frame.m_prpBarCode, "cmbBarcodeSelect").Text);
            });
        }

        [Fact]
        public void Selecting_a_JAN13_barcode_after_one_with_a_longer_text_leaves_its_text_and_bars_as_they_were()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                ItiPrpBarCode sheet = f.Frame.m_prpBarCode;
                ItiBarCode jan = (ItiBarCode)ObjectTests.Create(f, "menuObjectNewBarcode", new Rectangle(40, 120, 200, 80));
                // Index 0 gives the type checked below as "JAN13"; the second barcode takes index
                // 2.
                Control<ComboBox>(sheet, "cmbBarcodeSelect").SelectedIndex = 0;
                Control<TextBox>(sheet, "txtBarCodeText").Text = "4901234567894";
                ItiBarCode code39 = (ItiBarCode)ObjectTests.Create(f, "menuObjectNewBarcode", new Rectangle(40, 300, 250, 80));
                Control<ComboBox>(sheet, "cmbBarcodeSelect").SelectedIndex = 2;
                Control<TextBox>(sheet, "txtBarCodeText").Text = "ABCDEFGHIJKLMNOP";
                Assert.Equal("JAN13", jan.m_BarCodeType);
                // Taken after both barcodes are set up, to show that reselecting them does not
                // recompute the JAN13 bars.
                float height = jan.m_fBarHeight, narrow = jan.m_fNarrowWidth;
                // As a click on each in turn: the sheet reloads from the selected barcode.
                foreach (ItiBarCode bar in new[] { code39, jan })
                {
                    // Clearing the selection, adding the barcode and flagging it selected is the
                    // state a click leaves; ShowProperty then reloads the sheet from it.
                    f.Frame.View.ClearSelectObjectList(null);
                    f.Frame.View.SelctedObjectAll.Add(bar);
                    bar.SetSelection = true;
                    f.Frame.ShowProperty();
                }
                // The sheet last held the 16-character text, yet the JAN13 barcode keeps its 13
                // digits and so does the sheet.
                Assert.Equal("4901234567894", jan.m_BarCodeText);
                Assert.Equal(height, jan.m_fBarHeight);
                Assert.Equal(narrow, jan.m_fNarrowWidth);
                Assert.Equal("4901234567894", Control<TextBox>(sheet, "txtBarCodeText").Text);
                Assert.Equal("ABCDEFGHIJKLMNOP", code39.m_BarCodeText);
            });
        }

        [Fact]
        public void The_text_menu_opened_by_right_click_shows_the_text_box_settings_and_its_size_box_sets_the_font_size()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                ItiRect text = (ItiRect)ObjectTests.Create(f, "menuObjectNewText", new Rectangle(300, 300, 150, 40));
                // Clicking the box ends the edit that the drag opened.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(320, 315));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(320, 315));
                // Set on the docked sheet, so the right-click menu must copy it from the same text
                // box.
                f.Frame.m_prpRect.checkBoxFontBold.Checked = true;
                // A right button at a point inside the box (300–450 across, 300–340 down), so the
                // menu opens for it.
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 320, 315, 0);
                f.Call("pictureBoxObjectView_MouseDown", f.Frame.Workspace, right);
                f.Call("pictureBoxObjectView_MouseUp", f.Frame.Workspace, right);
                ControlMenuForTextObj menu = f.Frame.controlMenuForTextObj;
                try
                {
                    Assert.True(menu.checkBoxFontBold.Checked);
                    Assert.Equal(text.fontSize.ToString(), menu.comboBoxFontSize.Text);
                    // The message loop offers Return to the menus and the strip first: they leave it to the box.
                    Message enter = Message.Create(EditBox(menu.comboBoxFontSize).Handle, 0x100, (System.IntPtr)Keys.Return, System.IntPtr.Zero);
                    // A key-down message for Return, offered as the message loop offers it. False
                    // means no menu or strip took it, so it reaches the size box and ends the
                    // typing.
                    Assert.False(EditBox(menu.comboBoxFontSize).PreProcessMessage(ref enter));
                    Type(menu.comboBoxFontSize, "20");
                    Assert.Equal(20f, text.fontSize);
                }
                finally
                {
                    // In the finally block, so a failed assert does not leave the menu open for
                    // the next tests.
                    f.Call("CloseAllContextMenu");
                    // Mono leaves the keyboard with the closed text menu (seen here only): give it back for the next tests.
                    typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                }
            });
        }

        [Fact]
        public void Open_and_collapsed_side_panels_stay_so_after_the_document_is_saved_and_opened()
        {
            // A fixed name in the temp folder, overwritten on each run.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "belneto_panels.tpx");
            f.Run(delegate
            {
                NewPageWithPanel();
                ObjectTests.Create(f, "menuObjectShapeRect", new Rectangle(40, 120, 150, 60));
                // Opposite states for the two panels, so the saved file must keep each panel's own
                // state rather than one value for both.
                f.Frame.m_prpPanelCollapsePanel.PanelState = PanelState.Open;
                f.Frame.m_prpObjListCollapsePanel.PanelState = PanelState.Closed;
                f.Frame.FileSave(path);
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                Assert.Equal(PanelState.Open, f.Frame.m_prpPanelCollapsePanel.PanelState);
                Assert.Equal(PanelState.Closed, f.Frame.m_prpObjListCollapsePanel.PanelState);
            });
        }

        [Fact]
        public void The_image_sheet_makes_the_image_transparent_and_cuts_it_to_a_star_of_the_typed_points()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                ItiImage image = ObjectTests.CreateIllustrationImage(f, new Rectangle(100, 400, 120, 120));
                ItiPrpImage sheet = f.Frame.m_prpImage;
                Control<CheckBox>(sheet, "chkTransparent").Checked = true;
                // The clip style is picked by the text of its list item, which must match the star
                // kind checked below.
                Control<ComboBox>(sheet, "cmbClipStyle").SelectedItem = "星形";
                // The typed 7 becomes the star's point count.
                Type(Control<NumericUpDown>(sheet, "numStar"), "7");
                Assert.True(image.IsNoBackColor);
                Assert.Equal(ItiKindShape.star, image.m_shapClip);
                Assert.Equal(7, image.m_nNumStar);
            });
        }

        [Fact]
        public void The_label_table_sheet_takes_the_label_table_out_of_print_and_locks_it()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                // What the new-table menu does once its dialog gives 2 columns and 3 rows.
                Assert.True(f.Frame.Document.m_itiTable.NewTable(2, 3));
                // Refreshes the tool strip after the table is made and before the label-table menu
                // item is clicked.
                f.Frame.UpdateToolStrip();
                ItiLabelTable table = (ItiLabelTable)ObjectTests.Create(f, "menuObjectNewLabelTableLnk", new Rectangle(200, 60, 200, 100));
                // The label-table sheet, found by its type in the frame's private list of sheets.
                // Find gives null if there is none, and the next line would then throw.
                InterfaceObjectProperty sheet = f.Field<System.Collections.Generic.List<InterfaceObjectProperty>>("m_listPortrateProperties").Find(p => p is ItiPrpLabelTable);
                Assert.True(sheet.PropertyContainer.Visible);
                // Unchecking print and checking fix map to IsPrinted and SetLockRegion on the
                // table.
                Control<CheckBox>(sheet, "chk_print").Checked = false;
                Control<CheckBox>(sheet, "chk_fix").Checked = true;
                Assert.False(table.IsPrinted);
                Assert.True(table.SetLockRegion);
            });
        }

        [Fact]
        public void With_table_data_the_text_sheet_of_a_selected_box_lists_the_table_rows_by_their_labels()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                // What the new-table menu does once its dialog gives 2 columns and 3 rows.
                Assert.True(f.Frame.Document.m_itiTable.NewTable(2, 3));
                ObjectTests.Create(f, "menuObjectNewText", new Rectangle(300, 300, 150, 40));
                // Clicking the box ends the edit that the drag opened; the sheet loads for it.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(320, 315));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(320, 315));
                // Three table rows are listed by the labels "1" to "3", one item for each row.
                Assert.Equal(new object[] { "1", "2", "3" }, Control<ComboBox>(f.Frame.m_prpRect, "cmbTableRow").Items.Cast<object>());
            });
        }

        [Fact]
        public void The_text_sheet_fills_for_a_box_of_a_saved_page_on_a_jpeg_opened_again()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "belneto_jpeg.tpx");
            // The MakeImage file stays as it is; the JPEG is written under the same name with a
            // .jpg extension.
            string jpeg = System.IO.Path.ChangeExtension(BackgroundTests.MakeImage(600, 800), ".jpg");
            // A JPEG with no resolution in it: the background opens at 96 dpi, as on Windows.
            using (Bitmap page = new Bitmap(600, 800))
                page.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            f.Run(delegate
            {
                // NewPage's steps with the JPEG as the page.
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                // DockPropertyAndObjList and the normal zoom finish the steps that NewPage would
                // take on a white page.
                f.Call("DockPropertyAndObjList", true);
                BackgroundTests.OpenBackground(f, jpeg);
                f.Call("toolStripBackgroundZoomNormal_Click", f.Frame, System.EventArgs.Empty);
                ItiRect text = (ItiRect)ObjectTests.Create(f, "menuObjectNewText", new Rectangle(300, 300, 150, 40));
                // A value the text sheet shows only if it loads this box after the file is opened
                // again.
                text.PrefixText = "No.";
                f.Frame.FileSave(path);
                f.Field<ToolStripMenuItem>("menuFileNew").PerformClick();
                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                // The click lands inside the reopened box, which selects it and fills the text
                // sheet.
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(320, 315));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(320, 315));
                Assert.Equal("No.", Control<TextBox>(f.Frame.m_prpRect, "textBoxPrefix").Text);
            });
        }

        [Fact]
        public void A_font_chosen_from_the_text_sheet_list_becomes_the_font_of_the_text_box()
        {
            // Kept outside the delegates, so the check can run in a second f.Run, after the run
            // that made the choice has finished.
            ItiRect text = null;
            string font = null;
            f.Run(delegate
            {
                NewPageWithPanel();
                text = (ItiRect)ObjectTests.Create(f, "menuObjectNewText", new Rectangle(300, 300, 150, 40));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseDown", new Point(320, 315));
                ObjectTests.Mouse(f, "pictureBoxObjectView_MouseUp", new Point(320, 315));
                ComboBox list = f.Frame.m_prpRect.comboBoxFontName;
                // A font other than the box's own. If its font is item 0, item 1 is taken;
                // otherwise item 0 is, which is also the case when its font is not listed (IndexOf
                // gives -1).
                font = (string)list.Items[list.Items.IndexOf(text.fontName) == 0 ? 1 : 0];
                // A click in the list, with the events in Mono's order.
                list.SelectedItem = font;
                // The protected OnSelectionChangeCommitted is called by reflection after the item
                // is set, in the order in which Mono raises the events for a click.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { System.EventArgs.Empty });
            });
            f.Run(delegate { Assert.Equal(font, text.fontName); });
        }

        [Fact]
        public void A_column_chosen_on_the_table_link_sheet_and_then_unchecked_leaves_the_sheet_setting_the_alignment_of_the_link_selected_again()
        {
            f.Run(delegate
            {
                NewPageWithPanel();
                // What the new-table menu does once its dialog gives 4 columns and 3 rows.
                Assert.True(f.Frame.Document.m_itiTable.NewTable(4, 3));
                f.Frame.UpdateToolStrip();
                ItiTableLink link = (ItiTableLink)ObjectTests.Create(f, "menuObjectNewTableLinker", new Rectangle(100, 100, 300, 150));
                // Single throws unless exactly one table-link sheet is in the list.
                ItiPrpTableLink sheet = f.Field<List<InterfaceObjectProperty>>("m_listPortrateProperties").OfType<ItiPrpTableLink>().Single();
                ComboBox column = Control<ComboBox>(sheet, "comboColumn");
                // The last column of the four-column table.
                column.SelectedIndex = column.Items.Count - 1;
                // The display tab's "clear all" leaves the first column alone checked.
                Control<Itipro.extension.LabelEx>(sheet, "tabVIew").Selected = true;
                // The "clear all" press unchecks the columns, leaving only the first checked.
                Control<Button>(sheet, "buttonDeSelectAll").PerformClick();
                // Back to the style tab, which holds the alignment buttons.
                Control<Itipro.extension.LabelEx>(sheet, "tabStyle").Selected = true;
                // As a click on its row in the object list: the sheet reloads once from the link.
                f.Frame.View.ClearSelectObjectList(null);
                // The link is selected again as a click on its row would select it, and
                // ShowProperty reloads the sheet from it.
                f.Frame.View.SelctedObjectAll.Add(link);
                link.SetSelection = true;
                f.Frame.ShowProperty();
                // After the reload, the right alignment must reach every linked cell, not just the
                // column chosen before.
                Control<RadioButton>(sheet, "rd_h_right").PerformClick();
                Assert.All(link.m_listLinkRect, cell => Assert.Equal(ItiTextAlignment.right, cell.AlignTextHorizon));
            });
        }
    }
}
