using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NTwain;
using NTwain.Data;
using BelneTo.Extension;

namespace BelneTo
{
    /// <summary>
    /// The background image of a page: loading from a file or the scanner, and its reduced copy for
    /// the screen. The TWAIN source manager session is shared by all pages; the chosen source's
    /// name ("NONE" for none) is handed to the callers in SelectedTwain.dat in the work folder.
    /// </summary>
    internal partial class ItiDocument
    {
        static TwainSession s_twain = null;
        static IntPtr s_hTwainWnd = IntPtr.Zero;
        static string s_strTwainPath = null;
        static string s_strSelectedTwain = null;

        [NonSerialized]
        Bitmap m_bmpOptimize = null;
        [NonSerialized]
        Bitmap m_bmpOptimizeSource = null;
        [NonSerialized]
        float m_fOptimizeRatio = 0;

        /// <summary>The background shrunk by BackImageScaleRatio, drawn on screen in its place; rebuilt when either changes.</summary>
        public Bitmap BackgroundImageOptimize
        {
            get
            {
                if (BackgroundImage == null || BackImageScaleRatio <= 1.0f)
                    return BackgroundImage;
                if (m_bmpOptimize == null || m_bmpOptimizeSource != BackgroundImage || m_fOptimizeRatio != BackImageScaleRatio)
                {
                    if (m_bmpOptimize != null)
                        m_bmpOptimize.Dispose();
                    m_bmpOptimize = new Bitmap(Math.Max(1, (int)(BackgroundImage.Width / BackImageScaleRatio)), Math.Max(1, (int)(BackgroundImage.Height / BackImageScaleRatio)));
                    m_bmpOptimize.SetResolution(BackgroundImage.HorizontalResolution / BackImageScaleRatio, BackgroundImage.VerticalResolution / BackImageScaleRatio);
                    using (Graphics g = Graphics.FromImage(m_bmpOptimize))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        g.DrawImage(BackgroundImage, new Rectangle(0, 0, m_bmpOptimize.Width, m_bmpOptimize.Height));
                    }
                    m_bmpOptimizeSource = BackgroundImage;
                    m_fOptimizeRatio = BackImageScaleRatio;
                }
                return m_bmpOptimize;
            }
        }

        static TwainSession OpenTwainSession(IntPtr hWnd)
        {
            TwainSession session = new TwainSession(TWIdentity.Create(DataGroups.Image, new Version(1, 0), "", "", Application.ProductName, ""));
            session.Open(new WindowsFormsMessageLoopHook(hWnd));
            return session;
        }

        /// <summary>The chosen source, or the source manager's first one while none was chosen; null with no source.</summary>
        static string SelectedTwainName()
        {
            if (s_strSelectedTwain != null)
                return s_strSelectedTwain;
            foreach (DataSource source in s_twain)
                return source.Name;
            return null;
        }

        /// <summary>Opens the TWAIN source manager; the work folder receives SelectedTwain.dat.</summary>
        public static bool InitializeTwain(IntPtr hWnd, string strWorkPath)
        {
            s_hTwainWnd = hWnd;
            s_strTwainPath = strWorkPath;
            if (s_twain == null)
                s_twain = OpenTwainSession(hWnd);
            return s_twain.State >= 3;
        }

        /// <summary>Closes the source manager so that the scan dialog's own session can take the source.</summary>
        public static void DeinitializeTwain()
        {
            if (s_twain != null)
                s_twain.Close();
            s_twain = null;
        }

        /// <summary>
        /// Chooses the source to scan with and writes it to SelectedTwain.dat; returns 0 when there
        /// is none. The stand-in source manager offers a single source, so that one is taken.
        /// </summary>
        public static int SelectTwain(IntPtr hWnd)
        {
            if (s_twain == null)
                InitializeTwain(hWnd, s_strTwainPath ?? ItiApp.WorkPath);
            foreach (DataSource source in s_twain)
            {
                s_strSelectedTwain = source.Name;
                WriteSelectedTwain();
                return 1;
            }
            return 0;
        }

        static void WriteSelectedTwain()
        {
            File.WriteAllText((s_strTwainPath ?? ItiApp.WorkPath) + "SelectedTwain.dat", (SelectedTwainName() ?? "NONE") + Environment.NewLine);
        }

        /// <summary>
        /// The TWAIN state of the source manager (3 open, 5 a source enabled), opening it again
        /// after DeinitializeTwain; writes the chosen source's name to SelectedTwain.dat.
        /// </summary>
        public static int GetTwainState()
        {
            if (s_twain == null)
                InitializeTwain(s_hTwainWnd, s_strTwainPath ?? ItiApp.WorkPath);
            WriteSelectedTwain();
            return s_twain.State;
        }

        /// <summary>
        /// Writes the scan parameters (page style, resolution style, dpi, bed width and height in
        /// inches) one per line to ScanParams.dat in the work folder, for the scanner side.
        /// </summary>
        public static void SetScanParamsToFile(float[] fParams, int nCount)
        {
            string[] lines = new string[nCount];
            for (int i = 0; i < nCount; i++)
                lines[i] = fParams[i].ToString(CultureInfo.InvariantCulture);
            File.WriteAllLines((s_strTwainPath ?? ItiApp.WorkPath) + "ScanParams.dat", lines);
        }

        /// <summary>Makes an image file the page's background; false with a message when it cannot be read.</summary>
        public bool ImageFromFileName(string strFileName)
        {
            Bitmap bmp;
            try
            {
                bmp = ImageCodec.Decode(strFileName);
            }
            catch (Exception)
            {
                MessageBox.Show(Path.GetFileName(strFileName) + Properties.Resources.InvalidBackImageName, Application.ProductName);
                return false;
            }
            if (BackgroundImage != null)
                BackgroundImage.Dispose();
            BackgroundImage = bmp;
            m_ptfOffset = PointF.Empty;
            m_ptViewOffset = new PointF(bmp.Width / 2, bmp.Height / 2);
            m_fAngle = 0;
            return true;
        }

        /// <summary>Scans with the chosen source, without its dialog, and makes the image the page's background.</summary>
        public bool ImageFromScanner()
        {
            string strScanned = null;
            TwainSession session = OpenTwainSession(s_hTwainWnd);
            session.DataTransferred += delegate(object sender, DataTransferredEventArgs e) { strScanned = e.FileDataPath; };
            string name = s_strSelectedTwain;
            foreach (DataSource source in session)
            {
                if (name != null && source.Name != name)
                    continue;
                if (source.Open() == ReturnCode.Success)
                {
                    source.Enable(SourceEnableMode.NoUI, false, s_hTwainWnd);
                    source.Close();
                }
                break;
            }
            session.Close();
            if (strScanned == null)
            {
                MessageBox.Show("スキャナからの読み取りができませんでした。スキャナの接続を確認してください。", Application.ProductName);
                return false;
            }
            return ImageFromFileName(strScanned);
        }
    }
}
