using System.Drawing;
using BelneTo.Objects;

namespace BelneTo
{
    internal partial class ItiObjectView
    {
        /// <summary>
        /// Puts a text box over an OCR region, linked to table column col and row row, for the
        /// template saved with the OCR data; Document.RemoveTableForOcrTemplate takes it away.
        /// </summary>
        public void CreateInsertObjectForOcrTemplate(RectangleF region, int col, int row)
        {
            ItiRect rect = new ItiRect(Document);
            rect.Region = region;
            rect.TableRowIndex = row;
            rect.TableFieldIndex = col;
            Document.m_listObjects.Add(rect);
            Document.OcrTemplateTexts.Add(rect);
        }
    }
}
