using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using JalvarenOcrEngine;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo
{
    /// <summary>
    /// OCR regions and box recognition of a page. Outside the OCR views the regions stay in
    /// m_listOCRRegions and their recognised texts are text boxes in m_listObjects. While a view is
    /// open the regions are shown in m_listObjects (where the view creates, moves and deletes them)
    /// and their text boxes are put aside until CreateTextsFromOCRRegions. Region coordinates are
    /// background pixels times BackImageScaleRatio, as for ItiRect.GetOneClickRect.
    /// </summary>
    internal partial class ItiDocument
    {
        /// <summary>Pixels darker than this (luminance 0-255) count as ink for the box search.</summary>
        const int INK_THRESHOLD = 160;

        [NonSerialized]
        bool m_bOCRRegionsShown = false;
        [NonSerialized]
        List<ItiRect> m_listHiddenOCRTexts = null;
        [NonSerialized]
        List<ItiRect> m_listOcrTemplateTexts = null;

        /// <summary>Text boxes of the OCR regions put aside while the regions are shown.</summary>
        List<ItiRect> HiddenOCRTexts
        {
            get
            {
                if (m_listHiddenOCRTexts == null)
                    m_listHiddenOCRTexts = new List<ItiRect>();
                return m_listHiddenOCRTexts;
            }
        }

        /// <summary>Text boxes put over the OCR regions for a template save (CreateInsertObjectForOcrTemplate).</summary>
        public List<ItiRect> OcrTemplateTexts
        {
            get
            {
                if (m_listOcrTemplateTexts == null)
                    m_listOcrTemplateTexts = new List<ItiRect>();
                return m_listOcrTemplateTexts;
            }
        }

        /// <summary>While the regions are shown, the objects list is the true list of regions.</summary>
        void SyncOCRRegions()
        {
            if (!m_bOCRRegionsShown)
                return;
            m_listOCRRegions.Clear();
            foreach (ItiDrawObject obj in m_listObjects)
                if (obj is ItiOCRRegion)
                    m_listOCRRegions.Add((ItiOCRRegion)obj);
        }

        /// <summary>The region's text box, found again by its saved id after loading.</summary>
        ItiRect RelatedRect(ItiOCRRegion region)
        {
            if (region.m_relatedItiRect == null && region.m_relatedItiRectId != -1)
            {
                List<ItiDrawObject> list = new List<ItiDrawObject>(m_listObjects);
                list.AddRange(HiddenOCRTexts.ToArray());
                foreach (ItiDrawObject obj in list)
                {
                    if (obj is ItiRect && obj.ID == region.m_relatedItiRectId)
                    {
                        region.m_relatedItiRect = (ItiRect)obj;
                        region.m_relatedItiRect.m_relatedItiOcrRegion = region;
                        break;
                    }
                }
            }
            return region.m_relatedItiRect;
        }

        /// <summary>Puts the regions' text boxes aside and shows the regions for editing.</summary>
        public void HideTextsOfOCRAndShowOCRRegions()
        {
            if (m_bOCRRegionsShown)
                return;
            foreach (ItiOCRRegion region in m_listOCRRegions)
            {
                ItiRect rect = RelatedRect(region);
                if (rect != null && m_listObjects.Remove(rect))
                    HiddenOCRTexts.Add(rect);
                if (!m_listObjects.Contains(region))
                    m_listObjects.Add(region);
            }
            m_bOCRRegionsShown = true;
        }

        /// <summary>The same for the OCR data view, once per page read.</summary>
        public void HideTextsOfOCRAndShowOCRRegionsJCJ()
        {
            HideTextsOfOCRAndShowOCRRegions();
        }

        public void HideTextsOfOCRAndShowOCRRegionsSELVITRO()
        {
            HideTextsOfOCRAndShowOCRRegions();
        }

        /// <summary>
        /// Hides the regions again and brings their text boxes back. With bCreate the recognised
        /// texts go into the text boxes, and a region without one gets a new one.
        /// </summary>
        public void CreateTextsFromOCRRegions(bool bCreate)
        {
            SyncOCRRegions();
            if (ItiApp.MainFrame != null && ItiApp.MainFrame.View != null)
                ItiApp.MainFrame.View.ClearSelectObjectList(null, false);
            foreach (ItiRect rect in HiddenOCRTexts)
                if (!m_listObjects.Contains(rect))
                    m_listObjects.Add(rect);
            HiddenOCRTexts.Clear();
            foreach (ItiOCRRegion region in m_listOCRRegions)
            {
                m_listObjects.Remove(region);
                string text = region.m_jalvarenProperty.m_strRecoged;
                // A region that read nothing still gets its (empty) text box: otherwise it would count as unmade at every opening of the view.
                if (!bCreate)
                    continue;
                ItiRect rect = region.m_relatedItiRect;
                if (rect == null)
                {
                    rect = new ItiRect(this);
                    rect.Region = region.Region;
                    m_listObjects.Add(rect);
                    region.m_relatedItiRect = rect;
                    rect.m_relatedItiOcrRegion = region;
                }
                rect.TextFormat = text;
                region.m_relatedItiRectId = rect.ID;
                ItiApp.MainFrame._iti6document.IsModified = true;
            }
            m_bOCRRegionsShown = false;
        }

        public bool isExistsOCRRegions()
        {
            SyncOCRRegions();
            return m_listOCRRegions.Count > 0;
        }

        public bool IsExistOCRRegionHaveNoRelatedRect()
        {
            SyncOCRRegions();
            foreach (ItiOCRRegion region in m_listOCRRegions)
                if (RelatedRect(region) == null)
                    return true;
            return false;
        }

        /// <summary>Hands the properties of the selected regions to the open OCR view.</summary>
        public void ShowOCRProperty()
        {
            List<JalvarenOcrProperty> props = new List<JalvarenOcrProperty>();
            foreach (ItiDrawObject obj in m_listObjects)
                if (obj is ItiOCRRegion && obj.SetSelection)
                    props.Add(((ItiOCRRegion)obj).m_jalvarenProperty);
            if (OCRMainView.Instance != null)
                OCRMainView.Instance.SetProps(props);
            if (OCRTemplateView.Instance != null)
                OCRTemplateView.Instance.SetProps(props);
        }

        /// <summary>
        /// The view changed these properties (those of its regions, by reference): the regions
        /// are redrawn, since their colour shows whether they hold a text, and the file is modified.
        /// </summary>
        public void UpdateOCRProperties(List<JalvarenOcrProperty> props)
        {
            if (props == null)
                return;
            foreach (ItiDrawObject obj in m_listObjects)
                if (obj is ItiOCRRegion && props.Contains(((ItiOCRRegion)obj).m_jalvarenProperty))
                    obj.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
        }

        /// <summary>Recognises all regions (bAll) or the selected ones on the background.</summary>
        public void RecogOCRRegions(bool bAll)
        {
            RecognizeRegions(BackgroundImage, bAll, false);
            ShowOCRProperty();
        }

        /// <summary>
        /// Recognises the regions on the page read into the OCR data view (ItiApp.OcrTemplateBackbmp)
        /// and keeps each region's image in m_listOCRImages, in the order of m_listOCRRegions.
        /// </summary>
        public void RecogOCRRegionsJCJ(bool bAll)
        {
            RecognizeRegions(ItiApp.OcrTemplateBackbmp != null ? ItiApp.OcrTemplateBackbmp : BackgroundImage, bAll, true);
        }

        void RecognizeRegions(Bitmap source, bool bAll, bool bKeepImages)
        {
            SyncOCRRegions();
            // A new list each time: the OCR data view keeps the earlier pages' lists.
            if (bKeepImages)
                m_listOCRImages = new List<Bitmap>();
            if (source == null)
                return;
            JalvarenOcrObject engine = ItiApp.g_JalvarenOcrObject;
            List<JalvarenOcrProperty> props = new List<JalvarenOcrProperty>();
            foreach (ItiOCRRegion region in m_listOCRRegions)
            {
                Bitmap crop = CropRegion(source, region.Region);
                if (bKeepImages)
                    m_listOCRImages.Add(crop);
                if (crop == null || !(bAll || region.SetSelection))
                    continue;
                // The engine reads the field images as 0.jpg, 1.jpg ... in the order of props.
                crop.Save(engine.GetCompleteStorePath(props.Count + ".jpg"), ImageFormat.Jpeg);
                if (!bKeepImages)
                    crop.Dispose();
                props.Add(region.m_jalvarenProperty);
            }
            if (props.Count == 0 || !engine.IsUableEngine())
                return;
            List<string> results = engine.Recognize(props);
            for (int i = 0; i < results.Count; i++)
                props[i].m_strRecoged = results[i];
        }

        /// <summary>The part of the bitmap under a region, or null when it lies outside.</summary>
        Bitmap CropRegion(Bitmap source, RectangleF rt)
        {
            float k = BackImageScaleRatio;
            Rectangle rc = Rectangle.Round(new RectangleF(rt.X / k, rt.Y / k, rt.Width / k, rt.Height / k));
            rc.Intersect(new Rectangle(0, 0, source.Width, source.Height));
            if (rc.Width <= 0 || rc.Height <= 0)
                return null;
            Bitmap crop = new Bitmap(rc.Width, rc.Height, PixelFormat.Format24bppRgb);
            crop.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (Graphics g = Graphics.FromImage(crop))
            {
                g.Clear(Color.White);
                g.DrawImage(source, new Rectangle(0, 0, rc.Width, rc.Height), rc, GraphicsUnit.Pixel);
            }
            return crop;
        }

        /// <summary>
        /// Copies the regions' texts into one table row, from column 1 in region order: the
        /// first empty row with bNewRow, else the active row.
        /// </summary>
        public void CopyOCRTextsToTable(bool bNewRow)
        {
            SyncOCRRegions();
            List<string> texts = new List<string>();
            foreach (ItiOCRRegion region in m_listOCRRegions)
                texts.Add(region.m_jalvarenProperty.m_strRecoged);
            if (texts.Count > 0)
                PutRowToTable(texts, bNewRow);
        }

        /// <summary>Adds one page's texts of the OCR data view as the next table row.</summary>
        public void CopyOCRTextsToTableForOcrTemplate(List<string> texts)
        {
            if (texts != null && texts.Count > 0)
                PutRowToTable(texts, true);
        }

        /// <summary>Takes the template save's text boxes away and empties the table rows.</summary>
        public void RemoveTableForOcrTemplate()
        {
            foreach (ItiRect rect in OcrTemplateTexts)
                m_listObjects.Remove(rect);
            OcrTemplateTexts.Clear();
            if (m_itiTable != null && m_itiTable.SheetView != null && m_itiTable.SheetView.RowCount > 0)
                m_itiTable.SheetView.RemoveRows(0, m_itiTable.SheetView.RowCount);
        }

        /// <summary>Writes texts from column 1 of a row (column 0 is the print check), making the table when there is none.</summary>
        void PutRowToTable(List<string> texts, bool bNewRow)
        {
            if (!ItiApp.g_bLoadedTabObjects)
                ItiApp.MainFrame.LoadTabObjects();
            if (m_itiTable == null)
                m_itiTable = new ItiTableView();
            if (m_itiTable.SheetView == null && !m_itiTable.NewTable(texts.Count, 1))
                return;
            FarPoint.Win.Spread.SheetView sheet = m_itiTable.SheetView;
            if (sheet.ColumnCount < texts.Count + 1)
                sheet.ColumnCount = texts.Count + 1;
            int row = bNewRow ? sheet.RowCount : Math.Max(0, sheet.ActiveRowIndex);
            for (int r = 0; bNewRow && r < sheet.RowCount; r++)
            {
                bool bEmpty = true;
                for (int c = 1; c < sheet.ColumnCount && bEmpty; c++)
                    bEmpty = string.IsNullOrEmpty(sheet.GetText(r, c));
                if (bEmpty)
                {
                    row = r;
                    break;
                }
            }
            if (row >= sheet.RowCount)
            {
                sheet.AddRows(sheet.RowCount, row + 1 - sheet.RowCount);
                sheet.SetValue(row, 0, true);
            }
            for (int i = 0; i < texts.Count; i++)
                sheet.SetText(row, i + 1, texts[i]);
            ItiApp.MainFrame._iti6document.IsModified = true;
        }

        /// <summary>
        /// Makes Background4EdgeDetect, the black and white copy of the background that the
        /// one-click text box and the box recognition search: ink turns black, paper and light
        /// noise white. It keeps the background's size and resolution.
        /// </summary>
        public void EdgeDetect()
        {
            if (Background4EdgeDetect != null && Background4EdgeDetect != BackgroundImage)
                Background4EdgeDetect.Dispose();
            Background4EdgeDetect = null;
            if (BackgroundImage == null)
                return;
            int w = BackgroundImage.Width, h = BackgroundImage.Height;
            bool[] ink = InkPixels(BackgroundImage);
            Bitmap bw = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            bw.SetResolution(BackgroundImage.HorizontalResolution, BackgroundImage.VerticalResolution);
            BitmapData data = bw.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            int[] line = new int[w];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                    line[x] = ink[y * w + x] ? unchecked((int)0xFF000000) : -1;
                Marshal.Copy(line, 0, IntPtr.Add(data.Scan0, y * data.Stride), w);
            }
            bw.UnlockBits(data);
            Background4EdgeDetect = bw;
        }

        /// <summary>Marks the pixels darker than INK_THRESHOLD, row by row.</summary>
        static bool[] InkPixels(Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height;
            bool[] ink = new bool[w * h];
            using (Bitmap argb = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(bmp, new Rectangle(0, 0, w, h));
                }
                BitmapData data = argb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] line = new byte[w * 4];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), line, 0, line.Length);
                    for (int x = 0; x < w; x++)
                        ink[y * w + x] = (line[x * 4] * 114 + line[x * 4 + 1] * 587 + line[x * 4 + 2] * 299) / 1000 < INK_THRESHOLD;
                }
                argb.UnlockBits(data);
            }
            return ink;
        }

        /// <summary>
        /// Finds the boxes drawn on the background (areas closed by ruled lines) and puts an empty
        /// text box in each one that has none: over the whole page with bAll, else inside the
        /// recognition regions the user drew. The regions are removed: they served this search.
        /// </summary>
        public void RecogeRectangle(bool bAll)
        {
            List<RectangleF> listAreas = new List<RectangleF>();
            for (int i = m_listObjects.Count - 1; i >= 0; i--)
            {
                if (m_listObjects[i] is ItiRecogRegion)
                {
                    listAreas.Add(m_listObjects[i].Region);
                    m_listObjects.RemoveAt(i);
                }
            }
            if (BackgroundImage == null)
                return;
            if (Background4EdgeDetect == null)
                EdgeDetect();
            int w = Background4EdgeDetect.Width, h = Background4EdgeDetect.Height;
            bool[] ink = InkPixels(Background4EdgeDetect);
            float k = BackImageScaleRatio;
            Rectangle rcImage = new Rectangle(0, 0, w, h);
            List<Rectangle> listSearch = new List<Rectangle>();
            if (bAll)
                listSearch.Add(rcImage);
            else
            {
                foreach (RectangleF rt in listAreas)
                {
                    Rectangle rc = Rectangle.Round(new RectangleF(rt.X / k, rt.Y / k, rt.Width / k, rt.Height / k));
                    rc.Intersect(rcImage);
                    if (rc.Width > 0 && rc.Height > 0)
                        listSearch.Add(rc);
                }
            }
            ItiUndoRedoAction.Add(this);
            // Ruled lines are ink runs of 1/8 inch or more; a box is at least 1/10 inch a side.
            int dpi = Math.Max(8, (int)Background4EdgeDetect.HorizontalResolution);
            foreach (Rectangle rc in listSearch)
            {
                foreach (Rectangle cell in FindBoxes(ink, w, rc, dpi / 8, dpi / 10))
                {
                    RectangleF rt = new RectangleF(cell.X * k, cell.Y * k, cell.Width * k, cell.Height * k);
                    PointF center = new PointF(rt.X + rt.Width / 2, rt.Y + rt.Height / 2);
                    bool bHasText = false;
                    foreach (ItiDrawObject obj in m_listObjects)
                        bHasText |= obj is ItiRect && obj.Region.Contains(center);
                    if (bHasText)
                        continue;
                    ItiRect rect = new ItiRect(this);
                    rect.Region = rt;
                    m_listObjects.Add(rect);
                }
            }
        }

        /// <summary>
        /// Within area, walls are the horizontal and vertical ink runs of nLine pixels or more.
        /// Each connected part between the walls that does not touch the area's edge, is at least
        /// nMinSide a side and fills 80% of its bounds is a box; its bounds are returned.
        /// </summary>
        static List<Rectangle> FindBoxes(bool[] ink, int w, Rectangle area, int nLine, int nMinSide)
        {
            int aw = area.Width, ah = area.Height;
            bool[] wall = new bool[aw * ah];
            for (int y = 0; y < ah; y++)
            {
                for (int x = 0; x < aw; )
                {
                    int x0 = x;
                    while (x < aw && ink[(area.Y + y) * w + area.X + x])
                        x++;
                    if (x - x0 >= nLine)
                        for (int i = x0; i < x; i++)
                            wall[y * aw + i] = true;
                    if (x == x0)
                        x++;
                }
            }
            for (int x = 0; x < aw; x++)
            {
                for (int y = 0; y < ah; )
                {
                    int y0 = y;
                    while (y < ah && ink[(area.Y + y) * w + area.X + x])
                        y++;
                    if (y - y0 >= nLine)
                        for (int i = y0; i < y; i++)
                            wall[i * aw + x] = true;
                    if (y == y0)
                        y++;
                }
            }
            // Flood fill each part; a visited pixel is marked as wall.
            List<Rectangle> boxes = new List<Rectangle>();
            Stack<int> stack = new Stack<int>();
            int[] next = new int[4];
            for (int start = 0; start < wall.Length; start++)
            {
                if (wall[start])
                    continue;
                int minX = aw, minY = ah, maxX = -1, maxY = -1, count = 0;
                bool bOpen = false;
                wall[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    int px = p % aw, py = p / aw;
                    count++;
                    minX = Math.Min(minX, px);
                    maxX = Math.Max(maxX, px);
                    minY = Math.Min(minY, py);
                    maxY = Math.Max(maxY, py);
                    if (px == 0 || py == 0 || px == aw - 1 || py == ah - 1)
                        bOpen = true;
                    next[0] = px > 0 ? p - 1 : -1;
                    next[1] = px < aw - 1 ? p + 1 : -1;
                    next[2] = py > 0 ? p - aw : -1;
                    next[3] = py < ah - 1 ? p + aw : -1;
                    foreach (int q in next)
                    {
                        if (q >= 0 && !wall[q])
                        {
                            wall[q] = true;
                            stack.Push(q);
                        }
                    }
                }
                int bw = maxX - minX + 1, bh = maxY - minY + 1;
                if (!bOpen && bw >= nMinSide && bh >= nMinSide && count >= 0.8 * bw * bh)
                    boxes.Add(new Rectangle(area.X + minX, area.Y + minY, bw, bh));
            }
            return boxes;
        }
    }
}
