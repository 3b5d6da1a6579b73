using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using JalvarenOcrEngine;

namespace BelneTo
{
    /// <summary>
    /// The application object: the main window, the paths under the user's application data folder,
    /// the logs and the state that the whole program shares.
    /// </summary>
    internal static class ItiApp
    {
        public enum OperationType { EncryptFile, DecryptFile }

        public static MainFrame MainFrame = null;
        /// <summary>The document used when a command line runs without the main window.</summary>
        public static Iti6Document itiDoc = new Iti6Document();
        public static FpSpread fpSpread = null;
        public static SheetView fpSheetForFormula = null;
        public static PrintDocument printDocument = new PrintDocument();
        public static JalvarenOcrObject g_JalvarenOcrObject = new JalvarenOcrObject();

        public static readonly string ApplicationCompanyName = "Itipro";
        public static readonly string ApplicationProductName = "BelneTo";
        public static readonly int VersionMajor = 1;
        public static readonly int VersionMinor = 0;
        /// <summary>Tells this process's undo files apart from another running copy's.</summary>
        public static readonly int AppKey = System.Diagnostics.Process.GetCurrentProcess().Id;

        public static readonly string AppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BelneTo") + Path.DirectorySeparatorChar;
        public static readonly string WorkPath = MakeDir("Work");
        public static readonly string LogPath = MakeDir("Log");
        public static readonly string TemplatePath = MakeDir("Template");
        public static readonly string HankoPath = MakeDir("Hanko");
        public static readonly string OcrTemplateDataTempPath = MakeDir("OcrTemp");
        public static readonly string OcrTemplateBackImgPath = MakeDir("OcrBack");

        // Command line
        public static string FileName = "";
        public static string TabContentPath = "";
        public static List<int> Tabs = null;
        public static string TableName = "";
        public static string Background = "";
        public static bool IsProcessCommandLine = false;
        public static bool IsProcessCommandLaunch = false;
        public static bool IsUserInteractive = false;

        // Shared state
        public static ItiVersion TPVersion = ItiVersion.TPX;
        public static int g_nOpLog = (int)ItiEnumOpLog.Ignored;
        public static bool g_bAppLoading = true;
        public static bool g_bLoadedTabObjects = true;
        public static bool IsPreviewObjectPanel = false;
        public static bool IsTabAddNewing = false;
        public static bool IsTableRefresh = false;
        public static bool IsTempSpread = false;
        public static int IsTempSheetIndex = -1;
        public static bool IsDeserializing = false;
        public static bool IsRefresingFile = false;
        public static bool IsFormulaSetting = false;
        public static bool IsClosing = false;
        public static bool IsRectObject = false;
        public static bool DontRefresh = false;
        public static bool DisablePaperArea = false;
        public static bool FactoryMode = false;
        public static bool bNoIncreaseIndex = false;
        public static bool bDuplicateName = true;
        public static bool bIsSaved = false;
        public static bool bIllustSelect = false;
        public static int nIllustNum = -1;
        public static Bitmap bmpIllust = null;
        public static bool bNoticeDialogShow = false;
        public static bool bNoticeDialogShowState = false;
        public static bool bMustStartupDlgShow = false;
        public static bool bOcrTemplateSelectShow = false;
        public static bool OcrTemplateDataShow = false;
        public static bool OcrTemplateViewShow = false;
        public static Bitmap OcrTemplateBackbmp = null;
        public static string OcrTemplateDataCurImgFileName = "";
        public static int m_nBeginRow = 0;
        public static List<string> InvoiceDateList = null;
        public static List<string> m_listFontNames = new List<string>();
        public static List<byte> m_listCharset = new List<byte>();
        /// <summary>Serializing a document and drawing its images take this lock in turn.</summary>
        public static readonly object IsImageSerialize = new object();

        // Print and scan scale
        public static float fStrechX = 1.0f, fStrechY = 1.0f;
        public static float fSolutionX = 96.0f, fSolutionY = 96.0f;
        public static float fCrdX = 0.0f, fCrdY = 0.0f;

        /// <summary>Largest table the program takes.</summary>
        public const int MaxTableRowCount = 65536;

        public static readonly Point ScreenResolution = GetScreenResolution();

        public static Image imgResourceTypeText = Jalrelin.resources.Properties.Resources.TypeText;
        public static Image imgResourceTypeShape = Jalrelin.resources.Properties.Resources.TypeShape;
        public static Image imgResourceTypeImage = Jalrelin.resources.Properties.Resources.TypeImage;
        public static Image imgResourceTypeCheck = Jalrelin.resources.Properties.Resources.TypeCheck;
        public static Image imgResourceTypeBarcode = Properties.Resources.modebarcode1;
        public static Image imgResourceTypeQrcode = Jalrelin.resources.Properties.Resources.TypeQRCode;
        public static Image imgResourceTypeLabel = Jalrelin.resources.Properties.Resources.TypeLabel;
        public static Image imgResourceTypeTable = Jalrelin.resources.Properties.Resources.TypeTable;
        public static Image imgResourceObjectFix = Jalrelin.resources.Properties.Resources.ObjectFix;
        public static Image imgResourceObjectPrint = Jalrelin.resources.Properties.Resources.ObjectPrint;
        public static Image imgResourceObjectTransparent = Jalrelin.resources.Properties.Resources.ObjectTransparent;
        public static Image imgResourceObjectTextCalc = Jalrelin.resources.Properties.Resources.ObjectTextCalc_Image;
        public static Image imgResourceObjectTextDate = Jalrelin.resources.Properties.Resources.ObjectTextDate_Image;
        public static Image imgResourceObjectTextLink = Jalrelin.resources.Properties.Resources.ObjectLink_Image;
        public static Image imgZoomingSidePos = Jalrelin.resources.Properties.Resources.SidePosImage;
        public static Image imgZoomingSidePosDisabled = Jalrelin.resources.Properties.Resources.SidePosImageDisabled;

        static string MakeDir(string name)
        {
            string path = AppPath + name + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            return path;
        }

        static Point GetScreenResolution()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                return new Point((int)g.DpiX, (int)g.DpiY);
            }
        }

        static void WriteLog(string file, string text)
        {
            try
            {
                File.AppendAllText(LogPath + file, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + text + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The trace log of the program's steps.</summary>
        public static void WriteBJYLogFile(string text)
        {
            WriteLog("BJY.log", text);
        }

        /// <summary>The log of events and errors.</summary>
        public static void WriteEVNETECLogFile(string text)
        {
            WriteLog("EVNETEC.log", text);
        }

        /// <summary>Records one user operation in the operation log.</summary>
        public static void SetOpLogs(ItiEnumOpLog op)
        {
            if (op == ItiEnumOpLog.Ignored)
                return;
            WriteLog("OpLog.log", op.ToString());
        }

        /// <summary>
        /// Scales the fonts of a form laid out at 96 dpi back to their designed size on a screen of
        /// another resolution.
        /// </summary>
        public static void RescaleControlFont(Control control)
        {
            if (control == null || ScreenResolution.Y == 96)
                return;
            float scale = 96.0f / ScreenResolution.Y;
            control.Font = new Font(control.Font.FontFamily, control.Font.Size * scale, control.Font.Style, control.Font.Unit, control.Font.GdiCharSet);
            foreach (Control child in control.Controls)
                RescaleControlFont(child);
        }

        /// <summary>Installed fonts as "name,charset" lines separated by CRLF.</summary>
        public static string GetEnumFontFamilies()
        {
            StringBuilder sb = new StringBuilder();
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    if (sb.Length > 0)
                        sb.Append("\r\n");
                    sb.Append(family.Name).Append(":1");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the version of a saved file into TPVersion: the two digits after "SUGOI ICHIAWASE PRO V"
        /// (10 and later are all TPX); a file without that header is of an older kind (NONE).
        /// </summary>
        public static void RetrieveFileFormat(string strFileName)
        {
            TPVersion = ItiVersion.NONE;
            byte[] head = new byte[23];
            using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (fs.Read(head, 0, head.Length) < head.Length)
                    return;
            }
            string text = Encoding.UTF8.GetString(head);
            int v;
            if (text.StartsWith("SUGOI ICHIAWASE ") && int.TryParse(text.Substring(21, 2), out v) && v >= (int)ItiVersion.TP4)
                TPVersion = (ItiVersion)Math.Min(v, (int)ItiVersion.TPX);
        }

        /// <summary>
        /// Reads a cell tag in A1 form: the letters give the sheet column index (A = 0) and the number
        /// the row (from 1).
        /// </summary>
        public static void GetCellFromTag(string tag, ref int row, ref int col)
        {
            int i = 0;
            col = 0;
            while (i < tag.Length && char.IsLetter(tag[i]))
                col = col * 26 + (char.ToUpperInvariant(tag[i++]) - 'A' + 1);
            col--;
            int.TryParse(tag.Substring(i), out row);
        }

        /// <summary>
        /// Tells whether the text is a number; with bFormatted, also one written with thousands
        /// separators, a currency sign or a percent sign.
        /// </summary>
        public static bool IsNumeric(string text, bool bFormatted)
        {
            if (text == null)
                return false;
            text = text.Trim();
            if (bFormatted)
                text = text.Replace(",", "").Replace("¥", "").Replace("￥", "").Replace("\\", "").Replace("$", "").TrimEnd('%');
            double d;
            return text.Length > 0 && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>Tells whether the stream's bytes, from its start, are valid UTF-8.</summary>
        public static bool IsUTF8(Stream stream)
        {
            long pos = stream.Position;
            byte[] bytes = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(bytes, 0, bytes.Length);
            stream.Position = pos;
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return true;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
        }

        /// <summary>Tells, with a message unless run from the command line, when a table has too many rows.</summary>
        public static RowCountCheckResult CheckAndAlertTableRowCount(int nRowCount, bool bIsCommandLine = false)
        {
            if (nRowCount <= MaxTableRowCount)
                return RowCountCheckResult.Good;
            if (!bIsCommandLine && !IsProcessCommandLine)
                MessageBox.Show("表の行数が上限(" + MaxTableRowCount + "行)を超えています。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return RowCountCheckResult.OverflowAndClose;
        }

        public static string getMd5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Encrypts or decrypts the input from its position to its end into the output with AES,
        /// keyed by the hash of a document's password.
        /// </summary>
        public static void ProcessCipher(OperationType type, Stream input, Stream output, string key)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes(key);
                aes.IV = Encoding.ASCII.GetBytes(key.Substring(0, 16));
                ICryptoTransform transform = type == OperationType.EncryptFile ? aes.CreateEncryptor() : aes.CreateDecryptor();
                CryptoStream cs = new CryptoStream(output, transform, CryptoStreamMode.Write);
                input.CopyTo(cs);
                cs.FlushFinalBlock();
            }
        }
    }
}
