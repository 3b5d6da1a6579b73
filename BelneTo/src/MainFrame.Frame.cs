using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Background;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    /// <summary>
    /// The frame around the workspace: tool strip layout, title bar, save state, scanning and the
    /// help menu.
    /// </summary>
    internal partial class MainFrame : Form, IMessageFilter
    {
        ItiToolStripButton ToolBackgroundExpert = null;

        /// <summary>
        /// Every tool strip seen docked in the container's panels, so that a strip taken off its
        /// panel can be put back.
        /// </summary>
        private List<ToolStrip> m_lstToolStrips = new List<ToolStrip>();

        #region Tool strip layout
        private ToolStripPanel[] ToolStripPanels()
        {
            return new ToolStripPanel[] {
                toolStripContainer.TopToolStripPanel, toolStripContainer.LeftToolStripPanel,
                toolStripContainer.RightToolStripPanel, toolStripContainer.BottomToolStripPanel };
        }

        /// <summary>
        /// Adds the strips now docked to the known ones and returns the panels.
        /// </summary>
        private ToolStripPanel[] CollectToolStrips()
        {
            ToolStripPanel[] panels = ToolStripPanels();
            foreach (ToolStripPanel panel in panels)
            {
                foreach (Control control in panel.Controls)
                {
                    ToolStrip strip = control as ToolStrip;
                    if (strip != null && !m_lstToolStrips.Contains(strip))
                        m_lstToolStrips.Add(strip);
                }
            }
            return panels;
        }

        /// <summary>
        /// Writes the panel and place of each docked tool strip to the settings.
        /// </summary>
        public void StoreToolbarLocation()
        {
            StringCollection layout = new StringCollection();
            ToolStripPanel[] panels = CollectToolStrips();
            for (int i = 0; i < panels.Length; i++)
            {
                foreach (Control control in panels[i].Controls)
                {
                    if (control is ToolStrip)
                        layout.Add(control.Name + "," + i + "," + control.Left + "," + control.Top);
                }
            }
            ItiRegistry.AutoValue.ToolStripLayout = layout;
        }

        /// <summary>
        /// Docks each known tool strip where the settings place it, at the chosen icon size. A
        /// strip off every panel and with no place stored goes back to the top panel.
        /// </summary>
        public void LoadToolbarLocation()
        {
            ToolStripPanel[] panels = CollectToolStrips();
            Dictionary<string, string[]> layout = new Dictionary<string, string[]>();
            foreach (string line in ItiRegistry.AutoValue.ToolStripLayout)
            {
                string[] item = line.Split(',');
                if (item.Length == 4)
                    layout[item[0]] = item;
            }

            toolStripContainer.SuspendLayout();
            foreach (ToolStrip strip in m_lstToolStrips)
            {
                strip.ImageScalingSize = ItiRegistry.AutoValue.IsToolbarBig ? new Size(32, 32) : new Size(16, 16);
                string[] item;
                if (layout.TryGetValue(strip.Name, out item))
                    panels[int.Parse(item[1])].Join(strip, new Point(int.Parse(item[2]), int.Parse(item[3])));
                else if (strip.Parent == null)
                    panels[0].Join(strip);
            }
            toolStripContainer.ResumeLayout();
        }

        /// <summary>
        /// Keeps the floating tool strip forms inside the resized frame.
        /// </summary>
        private void ResetFloatingToolStrip()
        {
            foreach (Control control in Controls)
            {
                DockingForm frm = control as DockingForm;
                if (frm == null || !frm.Visible)
                    continue;
                frm.Location = new Point(
                    Math.Max(0, Math.Min(frm.Left, ClientSize.Width - frm.Width)),
                    Math.Max(0, Math.Min(frm.Top, ClientSize.Height - frm.Height)));
            }
        }
        #endregion

        #region Title and save state
        /// <summary>
        /// Shows the document's file name, marked with * while it has unsaved changes.
        /// </summary>
        public void UpdateTitleBar()
        {
            if (_iti6document == null)
            {
                Text = Application.ProductName;
                return;
            }
            string name = _iti6document.m_strFileName;
            name = name.Substring(name.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            Text = name + (_iti6document.IsModified ? " *" : "") + " - " + Application.ProductName;
        }

        /// <summary>
        /// Marks the document changed (or saved) and brings the save buttons and title up to date.
        /// </summary>
        public void UpdateSaveBtn(bool bModified)
        {
            _iti6document.IsModified = bModified;
            UpdateToolStrip();
            UpdateTitleBar();
        }

        /// <summary>
        /// The save dialog of the closing path. The request file holds Filter, DefaultPath, Ext and
        /// InitialFileName; the answer file gets FilePath, SelIndex (the background's save type,
        /// kept), Ext and InitialFileName. Returns 0 when the user cancels or the request could not
        /// be read (the caller swallows failures while writing it), 1 otherwise.
        /// </summary>
        private int GetJalrelinFileSave(string strReadXmlPath, string strWriteXmlPath)
        {
            XElement request;
            try
            {
                request = XElement.Load(strReadXmlPath);
            }
            catch (Exception)
            {
                return 0;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            // The filter comes with a closing "||"; the dialog takes only description|pattern pairs.
            string filter = ((string)request.Element("Filter")).TrimEnd('|');
            if (filter.Split('|').Length % 2 == 0)
                dlg.Filter = filter;
            string defaultPath = (string)request.Element("DefaultPath");
            dlg.InitialDirectory = Directory.Exists(defaultPath) ? defaultPath : Path.GetDirectoryName(defaultPath);
            dlg.DefaultExt = (string)request.Element("Ext");
            dlg.FileName = (string)request.Element("InitialFileName");
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return 0;

            new XElement("SampleTest",
                new XElement("FilePath", dlg.FileName),
                new XElement("SelIndex", Document.nBackImageSaveType),
                new XElement("Ext", dlg.DefaultExt),
                new XElement("InitialFileName", Path.GetFileName(dlg.FileName))).Save(strWriteXmlPath);
            return 1;
        }
        #endregion

        #region Scanner
        /// <summary>
        /// Reads a page from the scanner chosen in the TWAIN settings. It becomes the selected
        /// image object's picture (INPUT_IMAGE, CHANGE_IMAGE), text boxes in the frames drawn on a
        /// mark sheet (INPUT_MARKSHEET), a page of the form data panel, or the background. The
        /// scan settings dialog comes first, except for the later pages of a continuous scan,
        /// which keep the first page's settings.
        /// </summary>
        public bool ReadFromTwain(ItiInputImageType iType)
        {
            iInputImageType = iType;
            bool bCustomScan = true;
            if (!bRenzokuScanner)
            {
                if (scanSettingDlg.InitCustomScanInfo())
                {
                    if (scanSettingDlg.ShowDialog(this) != DialogResult.OK)
                        return false;
                    bCustomScan = scanSettingDlg.m_bCustomScan;
                }
                else
                {
                    // The device cannot be set up here (a WIA device, for one): its own dialog scans.
                    scanSettingDlg.InitScanInfo();
                    bCustomScan = false;
                }
            }
            else
                bCustomScan = scanSettingDlg.m_bCustomScan;

            Bitmap bmp = ScanPage(!bCustomScan);
            if (bmp == null)
            {
                MessageBox.Show("スキャナからの読み取りができませんでした。スキャナの接続を確認してください。", Application.ProductName);
                return false;
            }
            if (bCustomScan)
                bmp = scanSettingDlg.FilterImage(scanSettingDlg.ChangeOutputImageSize(bmp));

            if (iType == ItiInputImageType.INPUT_IMAGE || iType == ItiInputImageType.CHANGE_IMAGE)
            {
                ItiImage image = View.SelctedObject as ItiImage;
                if (image == null)
                    return false;
                if (iType == ItiInputImageType.CHANGE_IMAGE)
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                image.Image = bmp;
                ShowProperty();
                UpdateToolStrip();
                Workspace.Invalidate();
                return true;
            }

            if (iType == ItiInputImageType.INPUT_MARKSHEET)
            {
                // The sheet, turned upright and accepted, is searched for its drawn frames in the
                // background's place, at its size; the background stays.
                bool bOK = new ConfirmAIImage(bmp).ShowDialog(this) == DialogResult.OK && Document.BackgroundImage != null;
                if (bOK)
                {
                    Document.Background4EdgeDetect = new Bitmap(bmp, Document.BackgroundImage.Size);
                    Document.Background4EdgeDetect.SetResolution(Document.BackgroundImage.HorizontalResolution, Document.BackgroundImage.VerticalResolution);
                    toolStripObjectRecogRegion_Click(this, EventArgs.Empty);
                    _iti6document.ResetBackground();
                }
                bmp.Dispose();
                return bOK;
            }

            string path = ItiApp.WorkPath + "ScanImage.bmp";
            bmp.Save(path, ImageFormat.Bmp);
            // The BMP keeps no resolution under Mono: the scan's goes beside it, as the scan dialog's WM_USER+1
            // carries it (a scan read without one stays at ImageCodec's 96 dpi).
            float fDpi = bmp.HorizontalResolution;
            bmp.Dispose();
            // In form data mode the page is read against the template instead of becoming its background.
            if (ItiApp.OcrTemplateDataShow && OCRTemplateData.Instance != null)
            {
                OCRTemplateData.Instance.ShowTemplateDataScannerImage(path);
                return true;
            }
            return OpenBackgroundFromFile(path, fDpi);
        }

        /// <summary>
        /// Scans one page from the device named in SelectedTwain.dat, without the device's own
        /// dialog unless bShowUI. Returns null when nothing came.
        /// </summary>
        private Bitmap ScanPage(bool bShowUI)
        {
            string name = File.ReadAllLines(ItiApp.WorkPath + "SelectedTwain.dat")[0].Trim();
            Bitmap bmp = null;
            NTwain.TwainSession session = new NTwain.TwainSession(NTwain.Data.TWIdentity.Create(
                NTwain.Data.DataGroups.Image, new Version(1, 9), "<?>", "<?>", "<?>", "<?>"));
            session.DataTransferred += (s, e) =>
            {
                Stream stream = e.NativeData != IntPtr.Zero ? e.GetNativeImageStream() : null;
                if (stream != null)
                    bmp = new Bitmap(stream);
                else if (!string.IsNullOrEmpty(e.FileDataPath))
                    bmp = new Bitmap(e.FileDataPath);
            };
            if (session.Open(new NTwain.WindowsFormsMessageLoopHook(Handle)) != NTwain.Data.ReturnCode.Success)
                return null;
            foreach (NTwain.DataSource source in session)
            {
                if (source.Name.Trim() != name || source.Open() != NTwain.Data.ReturnCode.Success)
                    continue;
                if (source.Enable(bShowUI ? NTwain.SourceEnableMode.ShowUI : NTwain.SourceEnableMode.NoUI, true, Handle) == NTwain.Data.ReturnCode.Success)
                {
                    // The transfer ends when the source steps back to state 4.
                    while (session.State > 4)
                        Application.DoEvents();
                }
                source.Close();
                break;
            }
            session.Close();
            return bmp;
        }

        /// <summary>
        /// Lets the scanner go: the scan settings dialog closes its session and the provider ends.
        /// </summary>
        private void EndingScan()
        {
            scanSettingDlg.InitScanInfo();
            new ItiScanProvider().CloseScan();
        }

        private void menuFileSetTwain_Click(object sender, EventArgs e)
        {
            lblTwainSelect_Click(sender, e);
        }

        /// <summary>
        /// Scans page after page, each into a tab of its own, until the user stops.
        /// </summary>
        private void toolStripBackgroundFromScannerRenzoku_Click(object sender, EventArgs e)
        {
            bRenzokuScanner = false;
            do
            {
                if (Document != null && Document.BackgroundImage != null && procNewTab(true, false, true) < 0)
                    break;
                if (!OpenBackgroundFromScanner())
                    break;
                bRenzokuScanner = true;
            }
            while (MessageBox.Show("続けて次のページを読み込みますか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes);
            bRenzokuScanner = false;
            ItiApp.SetOpLogs(ItiEnumOpLog.M_read_from_scanner);
        }
        #endregion

        #region Help
        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, Application.ProductName + "\r\nVersion " + ItiApp.VersionMajor + "." + ItiApp.VersionMinor
                + " (" + Application.ProductVersion + ")\r\n" + Application.CompanyName, "バージョン情報");
        }

        /// <summary>
        /// Opens a help file from the program folder; without it, the About box.
        /// </summary>
        private void OpenHelpFile(string fileName)
        {
            string path = Path.Combine(Application.StartupPath, fileName);
            if (!File.Exists(path))
            {
                menuHelpAbout_Click(this, EventArgs.Empty);
                return;
            }
            try
            {
                Help.ShowHelp(this, path, HelpNavigator.TableOfContents);
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.Message);
            }
        }

        private void menuHelpSearch_Click(object sender, EventArgs e)
        {
            OpenHelpFile("manual.pdf");
        }

        private void menuHelpTutorial_Click(object sender, EventArgs e)
        {
            OpenHelpFile("tutorial.pdf");
        }

        private void menuHelpTutorialMovie_Click(object sender, EventArgs e)
        {
            OpenHelpFile("tutorial.mp4");
        }

        private void menuHelpPositioningSheet_Click(object sender, EventArgs e)
        {
            OpenHelpFile("positioning_sheet.pdf");
        }

        private void menuHelpTableFunctionOpen_Click(object sender, EventArgs e)
        {
            OpenHelpFile("table_function.pdf");
        }

        /// <summary>
        /// Online registration and licence release are done by the maker's licence server, which
        /// cannot be reached from here: the request is refused and nothing changes.
        /// </summary>
        private void RefuseActivation(ItiActivationMode mode)
        {
            MessageBox.Show(this, (mode == ItiActivationMode.Register ? "ユーザー登録" : "ライセンス認証の解除")
                + "を行えませんでした。ライセンスサーバーに接続できません。", Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void menuHelpRegister_Click(object sender, EventArgs e)
        {
            RefuseActivation(ItiActivationMode.Register);
        }

        private void menuHelpUninstallLicense_Click(object sender, EventArgs e)
        {
            RefuseActivation(ItiActivationMode.Deregister);
        }

        /// <summary>
        /// Shows the update notice, which asks the update server named in config.ini; when that
        /// server cannot be reached the check fails and says so.
        /// </summary>
        private void menuHelpUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                using (AutoUpdate dlg = new AutoUpdate())
                {
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.Message);
                MessageBox.Show(this, "アップデートの確認ができませんでした。", Application.ProductName);
            }
        }

        private void menuHelpUpdateShow_Click(object sender, EventArgs e)
        {
            menuHelpUpdateShow.Checked = !menuHelpUpdateShow.Checked;
            ItiRegistry.AutoValue.AutoUpdateNotShow = !menuHelpUpdateShow.Checked;
        }
        #endregion
    }
}
