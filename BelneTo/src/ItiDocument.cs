using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using BelneTo.Objects;

namespace BelneTo
{
    /// <summary>
    /// One page (tab) of a document: its background image, its objects, its table, zoom, print and
    /// guide settings. It is saved with its objects by the BinaryFormatter as part of Iti6Document.
    /// Positions are kept in points (1/72 inch); paper sizes in 1/100 inch.
    /// </summary>
    [Serializable]
    internal partial class ItiDocument
    {
        /// <summary>Unit names, indexed by ItiUnit.</summary>
        public static readonly string[] UNIT_TEXT_JAPAN = { "ミリ", "インチ", "ポイント", "センチ", "ピクセル" };
        /// <summary>True: the view, objects and guides work in pixels of the background image; false: in points.</summary>
        public static bool DisplaySystemPixelUnit = true;

        static int s_nNextID = 0;

        /// <summary>Tells the undo snapshots of this page apart from other pages'.</summary>
        public int ID = Interlocked.Increment(ref s_nNextID);
        /// <summary>Tells pages apart for copy and paste (the names of pasted objects).</summary>
        public int m_nIdentificationOfDocument = Environment.TickCount ^ s_nNextID;

        public Bitmap BackgroundImage = null;
        Bitmap m_bmpEdgeDetect = null;
        /// <summary>The image a one-click text box finds its borders in: the background unless another is set.</summary>
        public Bitmap Background4EdgeDetect { get { return m_bmpEdgeDetect ?? BackgroundImage; } set { m_bmpEdgeDetect = value; } }
        public float BackImageScaleRatio = 1.0f;
        public int nBackImageSaveType = 0;
        public float m_firstHDPI = 96.0f, m_firstVDPI = 96.0f;
        public float m_firstWidth = 0, m_firstHeight = 0;
        public float m_fAngle = 0;

        public List<ItiDrawObject> m_listObjects = new List<ItiDrawObject>();
        public List<ItiDrawObject> m_lstNotSelected_Objects = new List<ItiDrawObject>();
        public List<ItiOCRRegion> m_listOCRRegions = new List<ItiOCRRegion>();
        public List<Bitmap> m_listOCRImages = null;
        public ItiTableView m_itiTable = new ItiTableView();
        public string SheetName = "";
        public string SelectedObjectIdx = "";
        public string SelectedObjectName = "";

        // View
        public float m_fZoom = 1.0f;
        public int m_nindexZoom = 4;
        public float m_fTableZoom = 1.0f;
        public PointF m_ptViewOffset = PointF.Empty;
        public float HPositionRatio = 0.5f, VPositionRatio = 0.5f;
        public bool m_bIsAllView = false;
        public bool m_bIsRulerOn = false;
        public bool m_bIsGridOn = false;
        public bool m_bIsSnapeToGrid = false;
        public ItiGridSnapDirection m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
        public SizeF m_ptGridSize = new SizeF(10.0f, 10.0f);
        public bool m_bIsGuideOn = true;
        public bool m_bIsSnapeToGuide = false;
        public bool m_bLockGuid = false;
        public List<float> m_listHGuide = new List<float>();
        public List<float> m_listVGuide = new List<float>();
        public bool m_bShowField = false;
        public bool m_bEditRecog = false;
        public bool m_bObjListFocused = false;
        public bool m_bIsFieldObject = false;
        public bool IsSelectObjectModeForFormulaEdit = false;
        public bool SetLockRate = false;
        public bool m_bUpdate = false;
        public bool bIsPreview = false;
        public bool bIsSavePdf = false;
        public bool m_bIsContinueModeOn = false;
        public int m_nContinue_PageCount = 1;
        public int VIEWSTATE_TableOpened = 0;
        public int VIEWSTATE_TableSplitterDistance = 400;
        public string FileExtentionImage = "bmp,jpg,jpeg,png,gif,tif,tiff";

        // Print
        public PaperSize m_PaperSize = new PaperSize("A4", 827, 1169);
        public PaperSize m_printPaperSize = new PaperSize("A4", 827, 1169);
        public PaperSize m_CustomPaperSize = new PaperSize("Custom", 827, 1169);
        public PaperSource m_PaperSource = null;
        public string m_strPrinterName = new PrinterSettings().PrinterName;
        public byte[] m_ptDevMode = new byte[0];
        public byte[] m_ptDevNames = new byte[0];
        public bool m_bPrintPortrait = true;
        public bool m_bPrintBackImage = false;
        public bool m_bStretchToPage = false;
        public bool m_bIsBookPrintMode = false;
        public bool m_bPrintMarkSheet = false;
        public bool m_bCheckInkSave = false;
        public int m_nInkSaveValue = 0;
        public SizeF m_szfPrintScale = new SizeF(1, 1);
        public PointF m_ptCoordinate = PointF.Empty;
        public PointF m_ptPrivCoordinate = PointF.Empty;
        public PointF m_ptfOffset = PointF.Empty;
        public bool m_bAppliedOffsetToObjects = false;
        public bool m_bIsPrintSettings = false;
        public bool m_bIsAdjustingPrint = false;
        public bool m_bNowAdjustOffsetPrint = false;

        /// <summary>
        /// The background's resolution as saved. Mono writes a bitmap's pixels without it (a JPEG
        /// page opened at 0 dpi, its lengths in mm divided by zero), so opening puts it back.
        /// </summary>
        [OptionalField]
        float m_fBackHDPI, m_fBackVDPI;

        public ItiDocument()
        {
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            if (BackgroundImage != null)
            {
                m_fBackHDPI = BackgroundImage.HorizontalResolution;
                m_fBackVDPI = BackgroundImage.VerticalResolution;
            }
        }

        /// <summary>Puts back the saved resolution; one saved without any (an older file) gets 96 dpi, as ImageCodec gives such an image.</summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (BackgroundImage != null && m_fBackHDPI > 0)
                BackgroundImage.SetResolution(m_fBackHDPI, m_fBackVDPI);
            else if (BackgroundImage != null && BackgroundImage.HorizontalResolution == 0)
                BackgroundImage.SetResolution(96, 96);
        }

        public void Dispose()
        {
            if (Background4EdgeDetect != null && Background4EdgeDetect != BackgroundImage)
                Background4EdgeDetect.Dispose();
            if (BackgroundImage != null)
                BackgroundImage.Dispose();
            BackgroundImage = Background4EdgeDetect = null;
        }

        /// <summary>The document's unit conversions use the whole document's unit (or print unit).</summary>
        static ItiUnit CurrentUnit(bool bPrint)
        {
            Iti6Document doc = ItiApp.IsProcessCommandLine || ItiApp.MainFrame == null ? ItiApp.itiDoc : ItiApp.MainFrame._iti6document;
            if (doc == null)
                return ItiUnit.Milimeter;
            return bPrint ? doc.m_enumPUnit : doc.m_enumUnit;
        }

        /// <summary>Points in one unit of u.</summary>
        static PointF PointsPerUnit(ItiUnit u)
        {
            switch (u)
            {
                case ItiUnit.Milimeter: return new PointF(72.0f / 25.4f, 72.0f / 25.4f);
                case ItiUnit.Centimeter: return new PointF(72.0f / 2.54f, 72.0f / 2.54f);
                case ItiUnit.Inch: return new PointF(72.0f, 72.0f);
                case ItiUnit.Pixel:
                    return DisplaySystemPixelUnit ? new PointF(0.72f, 0.72f) : new PointF(72.0f / ItiApp.ScreenResolution.X, 72.0f / ItiApp.ScreenResolution.Y);
                default: return new PointF(1, 1);
            }
        }

        /// <summary>Background image pixels (screen pixels with no image) in one unit of u.</summary>
        static PointF PixelsPerUnit(ItiUnit u)
        {
            if (u == ItiUnit.Pixel)
                return new PointF(1, 1);
            Bitmap bmp = ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null ? null : ItiApp.MainFrame.Document.BackgroundImage;
            PointF dpi = bmp != null ? new PointF(bmp.HorizontalResolution, bmp.VerticalResolution) : new PointF(ItiApp.ScreenResolution.X, ItiApp.ScreenResolution.Y);
            PointF k = PointsPerUnit(u);
            return new PointF(k.X * dpi.X / 72.0f, k.Y * dpi.Y / 72.0f);
        }

        /// <summary>Converts a value in points (background image pixels in pixel mode) to the document's unit (its print unit with bPrint).</summary>
        public static PointF GetValueInCurrentUnit(PointF ptPoint, bool bPrint = false)
        {
            PointF k = DisplaySystemPixelUnit ? PixelsPerUnit(CurrentUnit(bPrint)) : PointsPerUnit(CurrentUnit(bPrint));
            return new PointF(ptPoint.X / k.X, ptPoint.Y / k.Y);
        }

        /// <summary>Converts a value in the document's unit to points.</summary>
        public static PointF GetValueInPoint(PointF ptValue)
        {
            PointF k = PointsPerUnit(CurrentUnit(false));
            return new PointF(ptValue.X * k.X, ptValue.Y * k.Y);
        }

        /// <summary>Converts a value in the document's unit to screen pixels (background image pixels in pixel mode).</summary>
        public static PointF GetValueInPixel(PointF ptValue)
        {
            if (DisplaySystemPixelUnit)
            {
                PointF k = PixelsPerUnit(CurrentUnit(false));
                return new PointF(ptValue.X * k.X, ptValue.Y * k.Y);
            }
            PointF pt = GetValueInPoint(ptValue);
            return new PointF(pt.X * ItiApp.ScreenResolution.X / 72.0f, pt.Y * ItiApp.ScreenResolution.Y / 72.0f);
        }

        /// <summary>Counts the objects of a list, the members of groups included.</summary>
        public static int GetObjectsCount(List<ItiDrawObject> list)
        {
            if (list == null)
                return 0;
            int n = 0;
            foreach (ItiDrawObject obj in list)
            {
                ItiGroup group = obj as ItiGroup;
                n += group != null ? GetObjectsCount(group.m_listGroupObject) : 1;
            }
            return n;
        }

        /// <summary>Memory (bytes) the process may still take, at most uint.MaxValue.</summary>
        public static uint GetAvailableMemory()
        {
            Microsoft.VisualBasic.Devices.ComputerInfo info = new Microsoft.VisualBasic.Devices.ComputerInfo();
            return (uint)Math.Min(Math.Min(info.AvailablePhysicalMemory, info.AvailableVirtualMemory), uint.MaxValue);
        }

        /// <summary>Memory (bytes) that the background image takes, at most int.MaxValue.</summary>
        public int GetMemoryNeed()
        {
            if (BackgroundImage == null)
                return 0;
            return (int)Math.Min((long)BackgroundImage.Width * BackgroundImage.Height * Image.GetPixelFormatSize(BackgroundImage.PixelFormat) / 8, int.MaxValue);
        }

        /// <summary>Turns half-width Japanese and ASCII characters into their full-width forms.</summary>
        public static string JaHalf2Full(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return Microsoft.VisualBasic.Strings.StrConv(text, Microsoft.VisualBasic.VbStrConv.Wide, 0x411);
        }

        /// <summary>The default name of objects of a type (文字, 図形 ...), or "" for a type without one.</summary>
        static string DefaultName(Type type)
        {
            int n = type == typeof(ItiRect) ? 1 : type == typeof(ItiShape) ? 2 : type == typeof(ItiImage) ? 3
                : type == typeof(ItiTableLink) ? 4 : type == typeof(ItiGroup) ? 7 : type == typeof(ItiCheck) ? 8
                : type == typeof(ItiLabelTable) ? 9 : type == typeof(ItiQRCode) ? 13 : type == typeof(ItiBarCode) ? 15 : -1;
            return n < 0 ? "" : ItiDrawObject.ObjectDefaultNameArrray[n];
        }

        public string GetProperName(Type type, int nIndex)
        {
            return DefaultName(type) + nIndex;
        }

        /// <summary>The smallest index from 1 that no object of the type on this page has.</summary>
        public int GetAvailableObjectIndex(Type type)
        {
            List<int> used = new List<int>();
            foreach (ItiDrawObject obj in AllObjects(m_listObjects))
                if (obj.GetType() == type)
                    used.Add(obj.Index);
            int n = 1;
            while (used.Contains(n))
                n++;
            return n;
        }

        static IEnumerable<ItiDrawObject> AllObjects(List<ItiDrawObject> list)
        {
            foreach (ItiDrawObject obj in list)
            {
                yield return obj;
                ItiGroup group = obj as ItiGroup;
                if (group != null)
                    foreach (ItiDrawObject member in AllObjects(group.m_listGroupObject))
                        yield return member;
            }
        }

        /// <summary>
        /// Tells whether an object on the page (group members included) bears the name; nIndex gets
        /// the list position of the first one, or -1.
        /// </summary>
        public bool IsUsedName(string strName, ref int nIndex, int nAllowed)
        {
            nIndex = -1;
            int count = 0, i = 0;
            foreach (ItiDrawObject obj in AllObjects(m_listObjects))
            {
                if (obj.Name == strName)
                {
                    if (nIndex < 0)
                        nIndex = i;
                    count++;
                }
                i++;
            }
            return count > 0;
        }

        public bool IsUsedName(string strName, out int nIndex)
        {
            nIndex = -1;
            return IsUsedName(strName, ref nIndex, 0);
        }

        /// <summary>An object takes a name that is not empty and that no other object on the page has.</summary>
        public bool IsNameChangable(ItiDrawObject target, string strName)
        {
            if (string.IsNullOrEmpty(strName))
                return false;
            foreach (ItiDrawObject obj in AllObjects(m_listObjects))
                if (obj != target && obj.Name == strName)
                    return false;
            target.Name = strName;
            return true;
        }

        /// <summary>Moves a point onto the nearest grid point ("GRID") or guide ("GUIDE") that is on.</summary>
        public PointF ThroughSnap(PointF pt, string strKind)
        {
            if (strKind == "GRID")
            {
                if (!m_bIsSnapeToGrid || m_ptGridSize.Width <= 0 || m_ptGridSize.Height <= 0)
                    return pt;
                return new PointF((float)Math.Round(pt.X / m_ptGridSize.Width) * m_ptGridSize.Width,
                    (float)Math.Round(pt.Y / m_ptGridSize.Height) * m_ptGridSize.Height);
            }
            if (!m_bIsSnapeToGuide)
                return pt;
            return new PointF(Nearest(m_listVGuide, pt.X), Nearest(m_listHGuide, pt.Y));
        }

        static float Nearest(List<float> guides, float v)
        {
            float best = v, dist = 5.0f;
            foreach (float g in guides)
            {
                if (Math.Abs(g - v) < dist)
                {
                    best = g;
                    dist = Math.Abs(g - v);
                }
            }
            return best;
        }

        /// <summary>
        /// Sets the print document up from the page's printer, paper and orientation, and gives the
        /// first and last page to print (1-based): one page, or one for each page of table rows.
        /// </summary>
        public void GetPrintInfo(ref PrintDocument printDocument, ref int nFirstPage, ref int nLastPage)
        {
            if (printDocument == null)
                printDocument = new PrintDocument();
            if (!string.IsNullOrEmpty(m_strPrinterName))
                printDocument.PrinterSettings.PrinterName = m_strPrinterName;
            PaperSize paper = m_bStretchToPage && m_bPrintBackImage ? m_printPaperSize : m_PaperSize;
            printDocument.DefaultPageSettings.PaperSize = paper;
            if (m_PaperSource != null)
                printDocument.DefaultPageSettings.PaperSource = m_PaperSource;
            printDocument.DefaultPageSettings.Landscape = !m_bPrintPortrait;
            // Mono leaves its last controller in the document: a print dialog's status wrapper, which a preview
            // keeps and prints through, or a preview's, which a print draws into. Each print or preview starts plain.
            printDocument.PrintController = new StandardPrintController();
            nFirstPage = 1;
            nLastPage = 1;
            while (GetRowIdxOfPage(nLastPage, GetTotalRowsCountPerPage()) != -1)
                nLastPage++;
            printDocument.PrinterSettings.MaximumPage = nLastPage;
            printDocument.PrinterSettings.FromPage = nFirstPage;
            printDocument.PrinterSettings.ToPage = nLastPage;
        }

        /// <summary>The first table row of a page (0-based) when each page takes nRowsPerPage rows, or -1 past the table.</summary>
        public int GetRowIdxOfPage(int nPage, int nRowsPerPage)
        {
            if (m_itiTable == null || m_itiTable.m_sheet == null || nRowsPerPage <= 0)
                return -1;
            int row = nPage * nRowsPerPage;
            return row < m_itiTable.m_sheet.RowCount ? row : -1;
        }
    }
}
