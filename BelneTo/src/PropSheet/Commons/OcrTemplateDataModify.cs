/*
 * Keeps recognized OCR text and its bitmaps in two parallel lists that AddDataRange fills together
 * and the getters and SetString then read or edit by index. Each AddDataRange call replaces prior
 * content; strings come from each region's recognized text, images from the caller's list, so
 * counts match only when the caller's lists do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BelneTo.Objects;

namespace BelneTo.PropSheet.Commons
{
    internal class OcrTemplateDataModify
    {
        private List<string> m_listData = null;
        private List<Bitmap> m_listOCRImages = null;

        public OcrTemplateDataModify()
        {
            m_listData = new List<string>();
            m_listOCRImages = new List<Bitmap>();
        }
        ~OcrTemplateDataModify()
        {
            m_listData.Clear();
            m_listOCRImages.Clear();
        }

        /// <summary>
        /// Out-of-range indices return null rather than throwing.
        /// </summary>
        public string GetString(int i)
        {
            if (m_listData == null || i < 0 || i >= m_listData.Count())
                return null;
            return m_listData[i];
        }

        public Bitmap GetBmp(int i)
        {
            if (m_listOCRImages == null || i < 0 || i >= m_listOCRImages.Count())
                return null;
            return m_listOCRImages[i];
        }

        /// <summary>
        /// Returns the live list, so caller edits change this object's data.
        /// </summary>
        public List<string> GetData()
        {
            if (m_listData == null)
                return null;
            return m_listData;
        }

        public int GetDataCols()
        {
            if (m_listData == null)
                return 0;
            return m_listData.Count();
        }

        public List<Bitmap> GetBitmap()
        {
            if (m_listOCRImages == null)
                return null;
            return m_listOCRImages;
        }

        /// <summary>
        /// Out-of-range indices are ignored; this never grows the list.
        /// </summary>
        public void SetString(int i, string str)
        {
            if (m_listData == null || i < 0 || i >= m_listData.Count())
                return;
            m_listData[i] = str;
        }

        public void AddDataRange(List<ItiOCRRegion> val, List<Bitmap> bmp)
        {
            if(m_listData == null)
                m_listData = new List<string>();
            m_listData.Clear();
            if(m_listOCRImages == null)
                m_listOCRImages = new List<Bitmap>();
            m_listOCRImages.Clear();

            // Three regions with two bitmaps leave three strings but two images.
            for (int i=0; i<val.Count(); i++)
                m_listData.Add(val[i].m_jalvarenProperty.m_strRecoged);
            m_listOCRImages.AddRange(bmp);
        }
    }
}
