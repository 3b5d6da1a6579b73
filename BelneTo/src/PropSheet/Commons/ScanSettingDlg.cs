/*
 * Drives a TWAIN scanner through a settings dialog: the user picks a paper size or a custom size
 * in millimetres, a color mode, a resolution and a level on a slider, previews a low-resolution
 * scan, then either confirms a scan or closes. InitCustomScanInfo opens a session and the source
 * named in the selection file, then fills the paper, color and resolution lists and applies saved
 * settings, in that order because the combo box handlers read the open source. A preview sets 50
 * dpi, fixes the page size in SetScanParams and enables the source. The transfer event decodes the
 * image and hands it to the UI thread, which crops and scales it. Each repaint then runs the
 * filters that emulate the chosen color mode and level. Settings are written back to a file in the
 * user's Personal folder when the form closes.
 */
using NTwain;
using NTwain.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AForge.Imaging.Filters;
using AForge;
using Jalrelin.resources;
using QRCoder;

namespace BelneTo.PropSheet.Commons {
    public partial class ScanSettingDlg : Form {
        List<SupportedSize> listSupportSizes;
        /// <summary>
        /// Resolutions the source offers that are 120 or 300 dpi, in the source's order, indexed by
        /// comboBoxDPI.SelectedIndex.
        /// </summary>
        List<TWFix32> listDPIs;
        private const float MM_PER_INCH = 25.4f;
        /// <summary>
        /// Base of application-defined window messages; showPreviewImage sends WM_USER + 1 to the
        /// main frame.
        /// </summary>
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Cropped and scaled result of the last preview; lblPreviewPic_Paint filters a copy of it
        /// on every repaint.
        /// </summary>
        private Bitmap previewImage;

        /// <summary>
        /// Each entry is "name,width mm,height mm"; LoadPaperSize adds the names in this order, so
        /// a combo index selects the same entry here. loadSetting treats 0 to 19 as valid for these
        /// 20 entries.
        /// </summary>
        private string[] STR_PAGE_INFO = {
            "A4,210,297",
            "A5（タテ）,148,210",
            "A5（ヨコ）,210,148",
            "B5,182,257",
            "B6（タテ）,128,182",
            "B6（ヨコ）,182,128",
            "はがき（タテ）,100,148",
            "はがき（ヨコ）,148,100",
            "往復はがき（タテ）,148,200",
            "往復はがき（ヨコ）,200,148",
            "L判（タテ）,89,127",
            "L判（ヨコ）,127,89",
            "2L判（タテ）,127,178",
            "2L判（ヨコ）,178,127",
            "DSCサイズ（タテ）,89,119",
            "DSCサイズ（ヨコ）,119,89",
            "KGサイズ（タテ）,102,152",
            "KGサイズ（ヨコ）,152,102",
            "名刺（タテ）,55,91",
            "名刺（ヨコ）,91,55"
        };

        /// <summary>
        /// Read by the TransferReady handler to cancel every pending transfer; set to false before
        /// each preview.
        /// </summary>
        private bool _stopScan = false;
        private TwainSession _twain;
        /// <summary>
        /// The 50 dpi value taken from the source's own list, used for previews.
        /// </summary>
        private TWFix32 m_dpiPreview;
        /// <summary>
        /// Scan resolution chosen in comboBoxDPI; it sets the pixel size of the preview output and
        /// is sent on with the saved image.
        /// </summary>
        private TWFix32 m_dpiScan;

        /// <summary>
        /// Maps comboBoxColorMode's three items (color, grayscale, black and white) to pixel types.
        /// </summary>
        List<PixelType> listPixelTypes = new List<PixelType>();
        /// <summary>
        /// Only affects the on-screen filters; previews are always requested from the device as
        /// RGB.
        /// </summary>
        PixelType m_curPixelType = PixelType.RGB;
        LevelsLinear filter = new LevelsLinear();
        GrayscaleBT709 filterGray = new GrayscaleBT709();
        Threshold filterThreshold = new Threshold();

        /// <summary>
        /// Chooses the branch showPreviewImage takes when a transfer arrives.
        /// </summary>
        private bool bPreview = true;

        public int nResult = 0;
        public bool m_bCustomScan = false;

        /// <summary>
        /// Holds millimetres just after parsing and inches once SetScanParams has divided by
        /// MM_PER_INCH.
        /// </summary>
        private float m_fCurPageWidth = 8.5f;
        private float m_fCurPageHeight = 11.6f;

        /// <summary>
        /// Physical bed size reported by the source, in the source's current units.
        /// </summary>
        private float m_fOriginalWidth = 8.5f;
        private float m_fOriginalHeight = 11.6f;

        /// <summary>
        /// The width and height boxes stay disabled until custom size is checked; the checkbox
        /// shows the inverse of the registry flag.
        /// </summary>
        public ScanSettingDlg() {
            InitializeComponent();
            lblPreviewPic.Visible = false;
            txtWidth.Enabled = false;
            txtHeight.Enabled = false;
            this.checkBoxAlwaysShowDriverUI.Checked = !BelneTo.ItiRegistry.Default.AutoShowCustomScannerUI;
        }

        /// <summary>
        /// Closes any session left from an earlier use of this dialog.
        /// </summary>
        public void InitScanInfo() {
            if (_twain != null) {
                CleanupTwain();
                _twain = null;
            }
        }

        /// <summary>
        /// Returns false if the driver named on the first line of SelectedTwain.dat contains
        /// "WIA-", if the session or source can't be opened, or if the paper or resolution lists
        /// can't be loaded.
        /// </summary>
        public bool InitCustomScanInfo() {

            string[] s = System.IO.File.ReadAllLines(BelneTo.ItiApp.WorkPath + "SelectedTwain.dat");
            string targetDriver = s[0];
            if (targetDriver.Length > 3 && targetDriver.Contains("WIA-"))
                return false;

            if (!SetupTwain())
                return false;

            // open the device named in the selection file
            foreach (var src in _twain) {
                // Exact match after trimming both names; if no source matches, the loop ends with
                // nothing opened and the CurrentSource check below returns false.
                if (targetDriver.Trim().CompareTo(src.Name.Trim()) == 0) {
                    if (src.Open() != ReturnCode.Success)
                        return false;
                    break;
                }
            }

            if (_twain.CurrentSource == null)
                return false;

            BelneTo.ItiApp.MainFrame.Activate();
            lblPreviewPic.Visible = false;

            if (!LoadPaperSize())
                return false;

            LoadDepth();

            if (!LoadDPI())
                return false;

            this.checkBoxAlwaysShowDriverUI.Checked = !BelneTo.ItiRegistry.Default.AutoShowCustomScannerUI;

            loadSetting();

            return true;
        }

        /// <summary>
        /// Reads one value per line in the order saveSetting writes them; a missing file keeps the
        /// defaults, and a parse error stops at that line keeping the values already applied. A
        /// paper index outside 0 to 19 falls back to A4 with 210 by 297. Setting the paper index
        /// fires its handler, which fills the size boxes, and the saved width and height then
        /// replace those values.
        /// </summary>
        void loadSetting() {

            string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "scanparam";
            string all = "";
            try {
                all = System.IO.File.ReadAllText(filename);
            } catch (Exception e) {
                return;
            }
            try {
                string[] splits = all.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                int pos = int.Parse(splits[0]);
                if (splits.Length > 0) comboBoxPaperSize.SelectedIndex = pos < 0 || pos > 19 ? 0 : pos;
                if (splits.Length > 1) checkBoxCustomSize.Checked = int.Parse(splits[1]) == 1 ? true : false;
                if (splits.Length > 2) txtWidth.Text = pos < 0 || pos > 19 ? "210" : splits[2];
                if (splits.Length > 3) txtHeight.Text = pos < 0 || pos > 19 ? "297" : splits[3];
                if (splits.Length > 4) comboBoxColorMode.SelectedIndex = int.Parse(splits[4]);
                if (splits.Length > 5) comboBoxDPI.SelectedIndex = int.Parse(splits[5]);
                if (splits.Length > 6) trackBarColor.Value = int.Parse(splits[6]);
            } catch (Exception e) {
            }
        }

        /// <summary>
        /// Called from FormClosed; write failures are ignored.
        /// </summary>
        void saveSetting() {

            string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "scanparam";
            string all = "";

            all = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}",
                comboBoxPaperSize.SelectedIndex,
                checkBoxCustomSize.Checked ? 1 : 0,
                txtWidth.Text,
                txtHeight.Text,
                comboBoxColorMode.SelectedIndex,
                comboBoxDPI.SelectedIndex,
                trackBarColor.Value);

            try {
                System.IO.File.WriteAllText(filename, all);
            } catch (Exception e) {
            }
        }

        /// <summary>
        /// Builds an application identity for image transfers without the TWAIN 2 flag, replaces
        /// any existing session, wires the transfer events and opens the source manager through
        /// this form's message loop when the state is below 3. It returns false only if that open
        /// fails.
        /// </summary>
        private bool SetupTwain() {
            var appId = TWIdentity.Create(
                                   DataGroups.Image,                            // we support image xfers
                                    new Version(1, 9),
                                    "<?>",                                      // package name
                                    "<?>",                                      // We don't care about any below values
                                    "<?>",
                                    "<?>");

            if (_twain != null) {
                CleanupTwain();
                _twain = null;
            }

            appId.DataFunctionalities &= ~DataFunctionalities.App2; // do not announce TWAIN 2 support

            _twain = new TwainSession(appId);

            _twain.StateChanged += (s, e) => {
                PlatformInfo.Current.Log.Info("State changed to " + _twain.State + " on thread " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                BelneTo.ItiApp.WriteBJYLogFile("_twain.StateChanged: " + _twain.State.ToString());
            };

            _twain.TransferError += (s, e) => {
                PlatformInfo.Current.Log.Info("Got xfer error on thread " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                // The preview disables the form before enabling the source; this handler,
                // DataTransferred and SourceDisabled enable it again.
                this.Enabled = true;
                BelneTo.ItiApp.WriteBJYLogFile("_twain.TransferError");
            };

            _twain.DataTransferred += (s, e) => {
                PlatformInfo.Current.Log.Info("Transferred data event on thread " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                this.Enabled = true;
                BelneTo.ItiApp.WriteBJYLogFile("_twain.DataTransferred, After Enabled = true");

                // The image comes either from a native memory stream or from a file path; the UI
                // work is queued with BeginInvoke so the controls are touched on the form's
                // thread.
                Image img = null;
                if (e.NativeData != IntPtr.Zero) {
                    var stream = e.GetNativeImageStream();
                    if (stream != null) {
                        img = Image.FromStream(stream);
                    }
                } else if (!string.IsNullOrEmpty(e.FileDataPath)) {
                    img = new Bitmap(e.FileDataPath);
                }
                if (img != null) {
                    this.BeginInvoke(new Action(() => {
                        if (lblPreviewPic.Image != null) {
                            lblPreviewPic.Image.Dispose();
                            lblPreviewPic.Image = null;
                        }
                        showPreviewImage(img);
                    }));
                }
                BelneTo.ItiApp.WriteBJYLogFile("_twain.DataTransferred, function end");
            };

            _twain.SourceDisabled += (s, e) => {
                PlatformInfo.Current.Log.Info("Source disabled event on thread " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                
                this.Enabled = true; Activate();

                BelneTo.ItiApp.WriteBJYLogFile("_twain.SourceDisabled");
            };

            _twain.TransferReady += (s, e) => {
                PlatformInfo.Current.Log.Info("Transferr ready event on thread " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                e.CancelAll = _stopScan;
                BelneTo.ItiApp.WriteBJYLogFile("_twain.TransferReady");
            };

            PlatformInfo.Current.Log.Info("Setup thread = " + System.Threading.Thread.CurrentThread.ManagedThreadId);
            _twain.SynchronizationContext = System.Threading.SynchronizationContext.Current;
            if (_twain.State < 3) {
                if (_twain.Open(new WindowsFormsMessageLoopHook(this.Handle)) != ReturnCode.Success)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Crops the top-left part of the bed image that matches the page size, clipped to the
        /// image, then scales it to the page size in pixels at m_dpiScan. For an A4 page (8.27 by
        /// 11.69 inches) at 120 dpi, the target box is about 992 by 1403 pixels.
        /// </summary>
        public Bitmap ChangeOutputImageSize(Bitmap bmp) {

            RectangleF rectNew = new RectangleF(0, 0, bmp.Width * m_fCurPageWidth / m_fOriginalWidth, bmp.Height * m_fCurPageHeight / m_fOriginalHeight);
            RectangleF rectOld = new RectangleF(0, 0, bmp.Width, bmp.Height);

            rectNew.Intersect(rectOld);
            bmp = bmp.Clone(rectNew, bmp.PixelFormat);

            bmp = ResizeImage(bmp, m_fCurPageWidth * (float)m_dpiScan, m_fCurPageHeight * (float)m_dpiScan);
            bmp.SetResolution((float)m_dpiScan, (float)m_dpiScan);
            return bmp;
        }

        /// <summary>
        /// Fills the paper combo from STR_PAGE_INFO and selects A4, which fills the size boxes
        /// through the handler. It then reads the physical bed size from the source.
        /// </summary>
        bool LoadPaperSize() {
            if (_twain.CurrentSource == null)
                return false;

            char[] c = { ',' };
            comboBoxPaperSize.Items.Clear();
            for (int i = 0; i < STR_PAGE_INFO.Length; i++) {
                string[] t = STR_PAGE_INFO[i].Split(c);
                comboBoxPaperSize.Items.Add(t[0]);
            }
            comboBoxPaperSize.SelectedIndex = 0;

            m_fOriginalWidth = (float)_twain.CurrentSource.Capabilities.ICapPhysicalWidth.GetCurrent();
            m_fOriginalHeight = (float)_twain.CurrentSource.Capabilities.ICapPhysicalHeight.GetCurrent();

            return true;
        }

        /// <summary>
        /// The device's current pixel type is read, but selecting index 0 runs the color handler,
        /// which replaces it with RGB.
        /// </summary>
        void LoadDepth() {
            listPixelTypes.Add(PixelType.RGB);
            listPixelTypes.Add(PixelType.Gray);
            listPixelTypes.Add(PixelType.BlackWhite);
            m_curPixelType = _twain.CurrentSource.Capabilities.ICapPixelType.GetCurrent();

            comboBoxColorMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns false unless the source offers 50 dpi for previews and at least one of 120 or
        /// 300 dpi. Selecting index 0 runs the DPI handler, which sets m_dpiScan and the device
        /// resolution.
        /// </summary>
        bool LoadDPI() {
            if (_twain.CurrentSource == null)
                return false;

            IEnumerable<TWFix32> listDPIsTemp = _twain.CurrentSource.Capabilities.ICapXResolution.GetValues();
            listDPIs = (from TWFix32 dpi in listDPIsTemp
                        where dpi == 120 || dpi == 300
                        select dpi).ToList();

            List<TWFix32> listPreviewDPIs = (from TWFix32 dpi in listDPIsTemp
                                             where dpi == 50
                                             select dpi).ToList();

            if (listDPIs.Count == 0 || listPreviewDPIs.Count == 0)
                return false;

            m_dpiPreview = listPreviewDPIs[0];

            comboBoxDPI.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// The checks run in sequence: closing an open source (state 4) leaves state 3, so the next
        /// check closes the source manager, and any state still above 2 is forced down.
        /// </summary>
        void CleanupTwain() {
            if (_twain.State == 4) {
                _twain.CurrentSource.Close();
            }
            if (_twain.State == 3) {
                _twain.Close();
            }
            if (_twain.State > 2) {
                _twain.ForceStepDown(2);
            }
        }

        /// <summary>
        /// nResult 1 together with Cancel marks a close by the close button.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            nResult = 1;
            this.Hide();
            Close();
        }

        /// <summary>
        /// 128 is the midpoint of the slider's 0 to 256 range, where FilterImage maps every level
        /// to itself.
        /// </summary>
        void lblReset_Click(object sender, EventArgs e) {
            trackBarColor.Value = trackBarColor.Maximum / 2;
        }

        /// <summary>
        /// Requests 50 dpi RGB so the filters can imitate the color mode on screen, and resets the
        /// slider. Without a UI the source is enabled under the main frame; if the source can't run
        /// without a UI, its own UI is shown. If Enable fails, the form is enabled again at once.
        /// </summary>
        void lblPreview_MouseUp(object sender, MouseEventArgs e) {
            bPreview = true;

            ////low resolution
            _twain.CurrentSource.Capabilities.ICapXResolution.SetValue(m_dpiPreview);
            _twain.CurrentSource.Capabilities.ICapYResolution.SetValue(m_dpiPreview);
            _twain.CurrentSource.Capabilities.ICapPixelType.SetValue(PixelType.RGB);

            if (!SetScanParams())
                return;

            lblReset_Click(null, null);

            _stopScan = false;
            if (_twain.CurrentSource.Capabilities.CapUIControllable.IsSupported) {
                this.Enabled = false;
                if( _twain.CurrentSource.Enable(NTwain.SourceEnableMode.NoUI, true, BelneTo.ItiApp.MainFrame.Handle) != ReturnCode.Success)
                this.Enabled = true;
            }
            else {
                this.Enabled = false;
                if(_twain.CurrentSource.Enable(NTwain.SourceEnableMode.ShowUI, true, this.Handle) != ReturnCode.Success)
                    this.Enabled = true;
            }
        }
        /// <summary>
        /// Outside preview, the image is saved as a BMP in the work path, the dialog closes, and
        /// the main frame gets WM_USER + 1 carrying the scan dpi as both parameters. In preview, a
        /// copy is cropped and scaled for display and the decoded image is disposed.
        /// </summary>
        void showPreviewImage(Image img) {
            if (!bPreview) {
                DialogResult = DialogResult.Cancel;

                String strFilePath = BelneTo.ItiApp.WorkPath + "ScanImage.bmp";

                img.Save(strFilePath, System.Drawing.Imaging.ImageFormat.Bmp);

                this.Hide();
                Close();
                uint nWidth = (uint)m_dpiScan.Whole;
                uint nHeight = (uint)m_dpiScan.Whole;

                Crownwood.Magic.Win32.User32.SendMessage(BelneTo.ItiApp.MainFrame.Handle, WM_USER + 1, (uint)nWidth, (uint)nHeight);

            } else {
                /////If preview, clean the old bitmap
                previewImage = ChangeOutputImageSize(new Bitmap(img));
                lblPreviewPic.Visible = true;
                if (previewImage != null) lblPreviewPic.Refresh();
                img.Dispose();
                this.Activate();
            }
        }

        /// <summary>
        /// Shuts the TWAIN session down and saves the current control values.
        /// </summary>
        void ScanSettingDlg_FormClosed(object sender, FormClosedEventArgs e) {
            if (_twain != null) {
                CleanupTwain();
            }
            saveSetting();
        }

        /// <summary>
        /// OK with m_bCustomScan false tells the caller this path was taken rather than the scan
        /// button.
        /// </summary>
        private void btnSpecSetting_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            m_bCustomScan = false;
            Close();
        }

        private void checkBoxCustomSize_CheckedChanged(object sender, EventArgs e) {
            txtWidth.Enabled = checkBoxCustomSize.Checked;
            txtHeight.Enabled = checkBoxCustomSize.Checked;
            comboBoxPaperSize.Enabled = !checkBoxCustomSize.Checked;
        }

        /// <summary>
        /// Copies the chosen entry's millimetre width and height into the size boxes; ignored
        /// before a source is open.
        /// </summary>
        private void comboBoxPaperSize_SelectedIndexChanged(object sender, EventArgs e) {
            if (_twain.CurrentSource == null)
                return;
            if (comboBoxPaperSize.SelectedIndex < 0)
                return;

            string strPaperSize = STR_PAGE_INFO[comboBoxPaperSize.SelectedIndex];
            char[] c = { ',' };
            string[] t = strPaperSize.Split(c, StringSplitOptions.RemoveEmptyEntries);
            txtWidth.Text = t[1];
            txtHeight.Text = t[2];
        }

        /// <summary>
        /// Repaints the preview so the new color mode is applied.
        /// </summary>
        private void comboBoxColorMode_SelectedIndexChanged(object sender, EventArgs e) {
            if (_twain.CurrentSource == null)
                return;
            if (comboBoxColorMode.SelectedIndex < 0)
                return;

            m_curPixelType = listPixelTypes[comboBoxColorMode.SelectedIndex];

            trackBarColor_ValueChanged(null, null);
        }

        /// <summary>
        /// Stores the scan resolution and sends it to the device for both axes.
        /// </summary>
        private void comboBoxDPI_SelectedIndexChanged(object sender, EventArgs e) {
            if (_twain.CurrentSource == null)
                return;
            if (comboBoxDPI.SelectedIndex < 0)
                return;

            m_dpiScan = listDPIs[comboBoxDPI.SelectedIndex];
            _twain.CurrentSource.Capabilities.ICapXResolution.SetValue(listDPIs[comboBoxDPI.SelectedIndex]);
            _twain.CurrentSource.Capabilities.ICapYResolution.SetValue(listDPIs[comboBoxDPI.SelectedIndex]);
        }

        /// <summary>
        /// Sets the page size in inches, from the list or the custom boxes; for example A4 gives
        /// 210/25.4 = 8.27 and 297/25.4 = 11.69. It resets the units and sets the scan frame to the
        /// whole bed, so cropping happens later in ChangeOutputImageSize. For a full scan it also
        /// writes five values: two fixed style values, the chosen dpi, and the bed size rather than
        /// the page size. Returns false when a custom size doesn't parse.
        /// </summary>
        bool SetScanParams() {

            if (!checkBoxCustomSize.Checked) {
                string strPaperSize = STR_PAGE_INFO[comboBoxPaperSize.SelectedIndex < 0 ? 0 : comboBoxPaperSize.SelectedIndex];
                char[] c = { ',' };
                string[] t = strPaperSize.Split(c, StringSplitOptions.RemoveEmptyEntries);

                m_fCurPageWidth = float.Parse(t[1]);
                m_fCurPageHeight = float.Parse(t[2]);
            } else {
                if (float.TryParse(txtWidth.Text, out m_fCurPageWidth) == false) {
                    System.Windows.Forms.MessageBox.Show("Please input Page Width correctly!", Application.ProductName);
                    return false;
                }

                if (float.TryParse(txtHeight.Text, out m_fCurPageHeight) == false) {
                    System.Windows.Forms.MessageBox.Show("Please input Page Height correctly!", Application.ProductName);
                    return false;
                }
            }

            // millimetres to inches
            m_fCurPageWidth = m_fCurPageWidth / MM_PER_INCH;
            m_fCurPageHeight = m_fCurPageHeight / MM_PER_INCH;

            _twain.CurrentSource.Capabilities.Reset(CapabilityId.ICapUnits);
            TWImageLayout layout;
            _twain.CurrentSource.DGImage.ImageLayout.Get(out layout);
            var frame = layout.Frame;
            frame.Left = 0;
            frame.Top = 0;
            frame.Right = m_fOriginalWidth;
            frame.Bottom = m_fOriginalHeight;
            layout.Frame = frame;
            _twain.CurrentSource.DGImage.ImageLayout.Set(layout);

            if (bPreview)
                return true;

            float[] fParamInfo = new float[5];
            fParamInfo[0] = 1f;                            // page dimension style
            fParamInfo[1] = 2f;                            // resolution style
            fParamInfo[2] = (comboBoxDPI.SelectedIndex < 0) ? 0 : (int)(float)listDPIs[comboBoxDPI.SelectedIndex];
            fParamInfo[3] = m_fOriginalWidth;
            fParamInfo[4] = m_fOriginalHeight;

            BelneTo.ItiDocument.SetScanParamsToFile(fParamInfo, 5);

            return true;
        }

        /// <summary>
        /// The registry holds the inverse of the checkbox.
        /// </summary>
        private void checkBoxAlwaysShowDriverUI_CheckedChanged(object sender, EventArgs e) {
            ItiRegistry.Default.AutoShowCustomScannerUI = !checkBoxAlwaysShowDriverUI.Checked;
        }

        /// <summary>
        /// Returns a new bitmap that the caller disposes, or null for null input. Gray and
        /// black-and-white modes convert to grayscale first. Black and white uses a threshold of
        /// the slider value plus 64, capped at 255: 128 gives 192. Other modes stretch the levels:
        /// slider 64 maps inputs 0 to 128 onto 0 to 255 and brightens, 192 maps 128 to 255 onto 0
        /// to 255 and darkens, and 128 leaves them unchanged.
        /// </summary>
        public Bitmap FilterImage(Bitmap bmp) {

            if (bmp == null)
                return null;

            int rateValue = trackBarColor.Value;
            Bitmap smartexImage = null;
            Bitmap newImage = new Bitmap(bmp);
            if (m_curPixelType == PixelType.Gray || m_curPixelType == PixelType.BlackWhite) {
                Bitmap grayImage = filterGray.Apply(newImage);
                newImage.Dispose();
                newImage = grayImage;
            }
            if (m_curPixelType == PixelType.BlackWhite) {
                filterThreshold.ThresholdValue = (byte)Math.Min(255, rateValue + 64);
                smartexImage = filterThreshold.Apply(newImage);
            } else {
                IntRange red_Range = new IntRange(0, 255);
                IntRange green_Range = new IntRange(0, 255);
                IntRange blue_Range = new IntRange(0, 255);
                IntRange out_red_Range = new IntRange(0, 255);
                IntRange out_green_Range = new IntRange(0, 255);
                IntRange out_blue_Range = new IntRange(0, 255);

                if (rateValue < 128)
                    red_Range.Max = green_Range.Max = blue_Range.Max = (rateValue * 2);
                else
                    red_Range.Min = green_Range.Min = blue_Range.Min = ((rateValue - 128) * 2);
                filter.InRed = red_Range;
                filter.InGreen = green_Range;
                filter.InBlue = blue_Range;
                filter.OutRed = out_red_Range;
                filter.OutGreen = out_green_Range;
                filter.OutBlue = out_blue_Range;

                smartexImage = filter.Apply(newImage);
            }
            newImage.Dispose();
            smartexImage.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
            return smartexImage;
        }

        /// <summary>
        /// Scales to fit inside the box while keeping the aspect ratio. For 400 by 600 into 800 by
        /// 1000, 0.8 is above 0.667, so the rate is 1000/600 and the result is 666 by 1000.
        /// </summary>
        private Bitmap ResizeImage(Bitmap bmp, float outWidth, float outHeight) {

            double newRate = (double)outWidth / (double)outHeight;
            double oldRate = (double)bmp.Width / (double)bmp.Height;
            double rate = 0;

            if (newRate < oldRate)
                rate = (double)outWidth / (double)bmp.Width;
            else
                rate = (double)outHeight / (double)bmp.Height;

            Bitmap newImage = new Bitmap(bmp, new Size((int)((double)bmp.Width * rate), (int)((double)bmp.Height * rate)));

            return newImage;
        }

        /// <summary>
        /// Repaints so FilterImage runs with the new level.
        /// </summary>
        private void trackBarColor_ValueChanged(object sender, EventArgs e) {
            lblPreviewPic.Refresh();
        }

        /// <summary>
        /// Starts no transfer itself; it fixes the page size, writes the parameter file and closes
        /// with OK. If the custom size is invalid, the dialog stays open.
        /// </summary>
        private void lblScan_MouseUp(object sender, MouseEventArgs e) {
            m_bCustomScan = true;
            bPreview = false;

            if (!SetScanParams())
                return;

            DialogResult = DialogResult.OK;
            m_bCustomScan = true;
            Close();
        }

        /// <summary>
        /// Fits the filtered preview to the millimetre sizes in the boxes at the smaller of the two
        /// scale rates, centred along the other axis. For the 401 by 568 label with A4, 401/210 =
        /// 1.9095 is below 568/297, so the image is drawn 401 wide and 567 high at offset 0.
        /// </summary>
        private void lblPreviewPic_Paint(object sender, PaintEventArgs e) {

            Bitmap bmp = FilterImage(previewImage);

            double fCurPageWidth;
            double fFormWidthMax = lblPreviewPic.Width;
            double fCurPageHeight;
            double fFormHeightMax = lblPreviewPic.Height;

            double.TryParse(txtWidth.Text, out fCurPageWidth);
            double.TryParse(txtHeight.Text, out fCurPageHeight);

            double fFormWidthRate = fFormWidthMax / fCurPageWidth;
            double fFormHeightRate = fFormHeightMax / fCurPageHeight;


            if (fFormWidthRate < fFormHeightRate)
                e.Graphics.DrawImage(bmp, 0, (int)(fFormHeightMax - fCurPageHeight * fFormWidthRate) / 2,
                                     (int)((double)fCurPageWidth * fFormWidthRate), (int)((double)fCurPageHeight * fFormWidthRate));
            else
                e.Graphics.DrawImage(bmp, (int)(fFormWidthMax - fCurPageWidth * fFormHeightRate) / 2, 0,
                                     (int)((double)fCurPageWidth * fFormHeightRate), (int)((double)fCurPageHeight * fFormHeightRate));

            bmp.Dispose();
        }

    }
}
