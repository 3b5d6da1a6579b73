using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using JalvarenOcrEngine;
using Xunit;

namespace BelneTo.Tests
{
    [Collection("MainFrame")]
    public class OcrTests
    {
        private readonly MainFrameFixture f;

        public OcrTests(MainFrameFixture fixture)
        {
            f = fixture;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void An_OCR_template_made_in_the_template_view_is_saved_and_opens_again_with_its_region_and_type()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_ocr.tpx");
            f.Run(delegate
            {
                f.NewPage();
                // As the template picker does once the page is read: the view takes the left panels' place.
                f.Frame.lblOcrTemplateView_Click();
                OCRTemplateView view = OCRTemplateView.Instance;
                Assert.NotNull(view);
                Assert.Same(f.Frame.splitContainerView.Panel1, view.Parent);
                ItiOCRRegion region = (ItiOCRRegion)ObjectTests.Create(f, null, new Rectangle(40, 320, 200, 50));
                // The new region is selected; the view's type box sets its recognition type.
                Field<ComboBox>(view, "comboDocType").SelectedIndex = (int)DocType.Type_SingleCharacter;
                Assert.Equal(DocType.Type_SingleCharacter, region.m_jalvarenProperty.m_docType);
                f.Frame.FileSave(path);

                // Closing the view starts a new page and takes the view away.
                view.GetType().GetMethod("lblOCRClose_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });
                Assert.Null(OCRTemplateView.Instance);
                Assert.Null(view.Parent);
                Assert.Empty(f.Frame.Document.m_listOCRRegions);

                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                ItiOCRRegion read = Assert.Single(f.Frame.Document.m_listOCRRegions);
                Assert.Equal(region.Region, read.Region);
                Assert.Equal(DocType.Type_SingleCharacter, read.m_jalvarenProperty.m_docType);
            });
        }

        [Fact]
        public void A_form_scanned_in_data_mode_is_read_against_the_opened_template_into_the_data_panel_and_its_thumbnail()
        {
            string path = Path.Combine(Path.GetTempPath(), "belneto_ocr_data.tpx");
            Environment.SetEnvironmentVariable("SCAN_IMAGE", BackgroundTests.MakeImage(300, 400));
            FieldInfo continuous = typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic);
            f.Run(delegate
            {
                // A template of one region on a 600x800 page, saved from the template view.
                f.NewPage();
                f.Frame.lblOcrTemplateView_Click();
                OCRTemplateView view = OCRTemplateView.Instance;
                ObjectTests.Create(f, null, new Rectangle(40, 320, 200, 50));
                f.Frame.FileSave(path);
                view.GetType().GetMethod("lblOCRClose_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });

                // The start-up dialog's form data button brings the panel; the template opens as its folder button's dialog answers.
                StartUpDialog start = new StartUpDialog();
                start.GetType().GetMethod("btnOcrData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(start, new object[] { null, null });
                OCRTemplateData panel = OCRTemplateData.Instance;
                Assert.NotNull(panel);
                Assert.Equal(true, f.Call("OpenFile", path, null, true));
                Assert.Same(f.Frame.splitContainerView.Panel1, panel.Parent);
                Assert.False(f.Frame.splitContainerView.Panel1Collapsed);

                // A later page of a continuous scan keeps the first page's settings, so no settings dialog opens.
                continuous.SetValue(f.Frame, true);
                try
                {
                    panel.GetType().GetMethod("lblOcrScanner_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, null });
                }
                finally
                {
                    continuous.SetValue(f.Frame, false);
                }
                // The page is listed in the panel and drawn to the template's size; the template stays the background.
                Assert.Equal("スキャナー画像(1)", Field<Label>(panel, "lblFileName").Text);
                Assert.Equal("1", panel.lblTotalCount.Text);
                Assert.Equal(new Size(600, 800), ItiApp.OcrTemplateBackbmp.Size);
                Assert.Equal(new Size(600, 800), Field<PictureBox>(panel, "lblthumbnail").Image.Size);
                Assert.Equal(new Size(600, 800), f.Frame.Document.BackgroundImage.Size);
                Assert.Single(f.Frame.Document.m_listOCRRegions);

                panel.GetType().GetMethod("lblClose_Mouseup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, null });
                Assert.Null(OCRTemplateData.Instance);
            });
        }

        [Fact]
        public void A_mark_sheet_scanned_and_accepted_gets_text_boxes_in_its_drawn_frames_and_the_page_keeps_its_background()
        {
            // The grey form as printed, half the page's size, with one frame drawn on it by hand.
            string sheet = BackgroundTests.MakeImage(300, 400, delegate(Graphics g)
            {
                g.DrawRectangle(new Pen(Color.Silver, 2), 20, 20, 260, 360);
                g.DrawRectangle(new Pen(Color.Black, 2), 50, 100, 200, 60);
            });
            Environment.SetEnvironmentVariable("SCAN_IMAGE", sheet);
            FieldInfo continuous = typeof(MainFrame).GetField("bRenzokuScanner", BindingFlags.Instance | BindingFlags.NonPublic);
            string cursors = f.CopyCursors();
            try
            {
                f.Run(delegate
                {
                    f.NewPage();
                    Image background = f.Frame.Document.BackgroundImage;
                    int count = f.Frame.Document.m_listObjects.Count;
                    // The dialogs wait for their buttons: one timer presses scan and then close, the other OK on the sheet shown.
                    Timer accept = new Timer(), press = new Timer();
                    accept.Interval = press.Interval = 300;
                    accept.Tick += delegate
                    {
                        ConfirmAIImage confirm = Application.OpenForms.OfType<ConfirmAIImage>().FirstOrDefault(form => form.Visible);
                        if (confirm != null)
                            confirm.AcceptButton.PerformClick();
                    };
                    press.Tick += delegate
                    {
                        ConfirmAIObject dialog = ConfirmAIObject.aiDialog;
                        if (dialog == null || !dialog.Visible)
                            return;
                        press.Stop();
                        // A later page of a continuous scan keeps the first page's settings, so no settings dialog opens.
                        continuous.SetValue(f.Frame, true);
                        try
                        {
                            Field<Button>(dialog, "IDSCAN").PerformClick();
                        }
                        finally
                        {
                            continuous.SetValue(f.Frame, false);
                            dialog.IDCANCEL_Click(null, null);
                        }
                    };
                    accept.Start();
                    press.Start();
                    f.Field<ToolStripMenuItem>("menuObjectNewAI").PerformClick();
                    accept.Dispose();
                    press.Dispose();
                    Assert.Same(background, f.Frame.Document.BackgroundImage);
                    // The grey form is not ink; the drawn frame, twice the size on the page, gets one box.
                    ItiRect box = Assert.IsType<ItiRect>(Assert.Single(f.Frame.Document.m_listObjects.GetRange(count, f.Frame.Document.m_listObjects.Count - count)));
                    ObjectTests.AssertIn(new Rectangle(100, 200, 400, 120), Rectangle.Round(box.Region));
                });
            }
            finally
            {
                if (cursors != null)
                    Directory.Delete(cursors, true);
            }
        }
    }
}
