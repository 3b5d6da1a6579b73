// Stands in for the dialogs of the native FileOpenWithPreview.dll: libFileOpenWithPreview.so runs "FileDialogs.exe <function> <request xml> <reply xml> [device] [setup]" and returns its exit code (1 = OK, 0 = cancelled).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FileDialogs
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A failure (no printer, an unreadable image) is told and answered 0, as the callers take a cancel.
            try
            {
                XElement request = XElement.Load(args[1]);
                switch (args[0])
                {
                    case "GetFileOpenNameWithPreview":
                        return Open(request, args[2], false);
                    case "GetFilePreview":
                        return Open(request, args[2], true);
                    case "GetItiproFileSave":
                        return Save(request, args[2]);
                    default:
                        return Print(request, args[2], args[3], args[4] == "1");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Request: Filter, DefaultPath (the last file or folder; "|DISPLAY_FILE_NAME|" after it names the file
        /// to show), DPI. Reply: FilePath, Dpi, ImageCount, ImagePath per page. A multi-page TIFF gives one
        /// PNG per page beside the reply (the preview gives the one page picked); any other file is its own
        /// page. A PDF cannot be rasterised here: it goes on as its own page, and the program's decoder reads
        /// the page image a scanned PDF holds or reports the file as unreadable.
        /// </summary>
        private static int Open(XElement request, string reply, bool preview)
        {
            string path = (string)request.Element("DefaultPath");
            string file = path.Replace("|DISPLAY_FILE_NAME|", "");
            if (!preview)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                SetFilter(dlg, request);
                dlg.InitialDirectory = Folder(file);
                if (path.EndsWith("|DISPLAY_FILE_NAME|"))
                    dlg.FileName = file;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return 0;
                file = dlg.FileName;
            }
            List<string> pages = new List<string>();
            string ext = Path.GetExtension(file).ToLower();
            if (ext == ".tif" || ext == ".tiff")
            {
                using (Image tiff = Image.FromFile(file))
                {
                    int count = tiff.GetFrameCount(FrameDimension.Page);
                    int from = 0, to = count;
                    if (preview)
                    {
                        from = PickPage(tiff, count);
                        if (from < 0)
                            return 0;
                        to = from + 1;
                    }
                    for (int i = from; count > 1 && i < to; i++)
                    {
                        tiff.SelectActiveFrame(FrameDimension.Page, i);
                        string page = Path.Combine(Path.GetDirectoryName(reply), "Page" + (i + 1) + ".png");
                        SavePage(tiff, page);
                        pages.Add(page);
                    }
                }
            }
            if (pages.Count == 0)
                pages.Add(file);
            // The PDF resolution is not asked for: the one requested comes back.
            XElement answer = new XElement("SampleTest",
                new XElement("FilePath", file),
                new XElement("Dpi", (int)request.Element("DPI")),
                new XElement("ImageCount", pages.Count));
            foreach (string page in pages)
                answer.Add(new XElement("ImagePath", page));
            answer.Save(reply);
            return 1;
        }

        /// <summary>Saves the active page as PNG with its resolution: libgdiplus writes none, so a pHYs chunk goes in after IHDR.</summary>
        private static void SavePage(Image tiff, string path)
        {
            MemoryStream png = new MemoryStream();
            tiff.Save(png, ImageFormat.Png);
            byte[] b = png.ToArray();
            byte[] chunk = new byte[21];
            Put(chunk, 0, 9);
            chunk[4] = (byte)'p';
            chunk[5] = (byte)'H';
            chunk[6] = (byte)'Y';
            chunk[7] = (byte)'s';
            Put(chunk, 8, (uint)Math.Round(tiff.HorizontalResolution / 0.0254));
            Put(chunk, 12, (uint)Math.Round(tiff.VerticalResolution / 0.0254));
            chunk[16] = 1;
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 17; i++)
            {
                crc ^= chunk[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
            }
            Put(chunk, 17, ~crc);
            using (FileStream file = File.Create(path))
            {
                file.Write(b, 0, 33);
                file.Write(chunk, 0, chunk.Length);
                file.Write(b, 33, b.Length - 33);
            }
        }

        private static void Put(byte[] b, int at, uint value)
        {
            for (int i = 0; i < 4; i++)
                b[at + i] = (byte)(value >> (24 - 8 * i));
        }

        /// <summary>Shows the pages one at a time; returns the index of the page taken, or -1.</summary>
        private static int PickPage(Image tiff, int count)
        {
            Form form = new Form { Text = "ページの選択", Width = 600, Height = 700 };
            PictureBox box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            NumericUpDown number = new NumericUpDown { Minimum = 1, Maximum = count };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            bar.Controls.AddRange(new Control[] { number, ok, cancel });
            form.Controls.Add(box);
            form.Controls.Add(bar);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            EventHandler show = delegate
            {
                tiff.SelectActiveFrame(FrameDimension.Page, (int)number.Value - 1);
                if (box.Image != null)
                    box.Image.Dispose();
                box.Image = new Bitmap(tiff);
            };
            show(null, EventArgs.Empty);
            number.ValueChanged += show;
            return form.ShowDialog() == DialogResult.OK ? (int)number.Value - 1 : -1;
        }

        /// <summary>
        /// Request: Filter, DefaultPath, Ext, SelIndex (the file type, which is the background save type),
        /// InitialFileName. Reply: FilePath, SelIndex, Password, Ext.
        /// </summary>
        private static int Save(XElement request, string reply)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            SetFilter(dlg, request);
            dlg.InitialDirectory = Folder((string)request.Element("DefaultPath"));
            dlg.DefaultExt = (string)request.Element("Ext");
            dlg.FilterIndex = (int)request.Element("SelIndex");
            dlg.FileName = (string)request.Element("InitialFileName");
            if (dlg.ShowDialog() != DialogResult.OK)
                return 0;
            // No password box is offered: the file is saved without a password.
            new XElement("SampleTest",
                new XElement("FilePath", dlg.FileName),
                new XElement("SelIndex", dlg.Filter == "" ? (int)request.Element("SelIndex") : dlg.FilterIndex),
                new XElement("Password", ""),
                new XElement("Ext", dlg.DefaultExt)).Save(reply);
            return 1;
        }

        /// <summary>
        /// Request: DevModePath, DevNamePath (Windows printer blobs, left as they are), Set_Orientation (1
        /// portrait, 2 landscape), PageSize (paper RawKind). Reply: DeviceName, PageSize, Orientation,
        /// PageSource, PageHeight, PageWidth (hundredths of an inch). setup picks the page setup dialog.
        /// </summary>
        private static int Print(XElement request, string reply, string device, bool setup)
        {
            PrinterSettings printer = new PrinterSettings();
            if (device != "")
                printer.PrinterName = device;
            PageSettings page = new PageSettings(printer);
            page.Landscape = (int)request.Element("Set_Orientation") == 2;
            foreach (PaperSize size in printer.PaperSizes)
                if (size.RawKind == (int)request.Element("PageSize"))
                    page.PaperSize = size;
            CommonDialog dlg = setup ? (CommonDialog)new PageSetupDialog { PageSettings = page }
                : new PrintDialog { PrinterSettings = printer };
            if (dlg.ShowDialog() != DialogResult.OK)
                return 0;
            new XElement("SampleTest",
                new XElement("DeviceName", printer.PrinterName),
                new XElement("PageSize", page.PaperSize.RawKind),
                new XElement("Orientation", page.Landscape ? 2 : 1),
                new XElement("PageSource", page.PaperSource.RawKind),
                new XElement("PageHeight", page.PaperSize.Height),
                new XElement("PageWidth", page.PaperSize.Width)).Save(reply);
            return 1;
        }

        /// <summary>The filters end with "||" as C file dialogs take them; one without description|pattern pairs is left out.</summary>
        private static void SetFilter(FileDialog dlg, XElement request)
        {
            string filter = ((string)request.Element("Filter")).TrimEnd('|');
            if (filter.Split('|').Length % 2 == 0)
                dlg.Filter = filter;
        }

        /// <summary>The folder of a last file, or a folder given with the trailing backslash the callers add.</summary>
        private static string Folder(string path)
        {
            path = path.TrimEnd('\\');
            return path == "" || Directory.Exists(path) ? path : Path.GetDirectoryName(path);
        }
    }
}
