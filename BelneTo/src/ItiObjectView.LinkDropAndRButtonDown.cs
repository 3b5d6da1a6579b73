/*
 * Binds selected drawing objects to a table cell when a link is dropped, and records where the
 * right mouse button went down. On_LinkDragDrop clamps the cell position, writes it to each
 * selected rectangle, QR code, barcode or check object, marks the main document modified, and then
 * refreshes the main frame. If nothing is selected, it inserts a new object instead.
 * On_RButtonDown stores a centre-relative press point in m_ptRBtnDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.MainClasses;

namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
        public void On_LinkDragDrop(int col = 1, int row = 0)
        {
            // The column has a floor of 1 and the row a floor of 0, so a drop with col 0 and row
            // -2 is handled as col 1, row 0.
            if (col < 1)
            {
                col = 1;
            }
            if (row < 0)
            {
                row = 0;
            }
            // This call comes before any object is changed, so whatever it captures is the state
            // before the drop.
            ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
            if (this.ObjectCount > 0)
            {
                for (int i = 0; i < this.ObjectCount; i++)
                {
                    ItiDrawObject itiDrawObject = this._selected_objects[i];
                    if (itiDrawObject is ItiRect)
                    {
                        if (((ItiRect)itiDrawObject).UseFixCell)
                        {
                            // This confirmation is needed because a rectangle using a fixed cell
                            // cannot also take this link. Answering No returns at once, so objects
                            // earlier in the loop keep their new indices and no refresh runs.
                            if (MessageBox.Show("「固定リンク」機能とは同時に使用できません。\nこちらの機能を優先してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            ((ItiRect)itiDrawObject).UseFixCell = false;
                            ((ItiRect)itiDrawObject).TableFixColIndex = -1;
                            ((ItiRect)itiDrawObject).TableFixRowIndex = -1;
                        }
                        ((ItiRect)itiDrawObject).TableRowIndex = row;
                        ((ItiRect)itiDrawObject).TableFieldIndex = col;
                        ItiApp.MainFrame._iti6document.IsModified = true;
                    }
                    else if (itiDrawObject is ItiQRCode)
                    {
                        ((ItiQRCode)itiDrawObject).TableRowIndex = row;
                        ((ItiQRCode)itiDrawObject).TableFieldIndex = col;
                        itiDrawObject.Refresh();
                        ItiApp.MainFrame._iti6document.IsModified = true;
                    }
                    else if (itiDrawObject is ItiBarCode)
                    {
                        ((ItiBarCode)itiDrawObject).TableRowIndex = row;
                        ((ItiBarCode)itiDrawObject).TableFieldIndex = col;
                        itiDrawObject.Refresh();
                        ItiApp.MainFrame._iti6document.IsModified = true;
                    }
                    else if (itiDrawObject is ItiCheck)
                    {
                        ((ItiCheck)itiDrawObject).TableRowIndex = row;
                        ((ItiCheck)itiDrawObject).TableFieldIndex = col;
                        itiDrawObject.Refresh();
                        ItiApp.MainFrame._iti6document.IsModified = true;
                    }
                }
            }
            else
            {
                // With an empty selection, the drop creates an object at the clamped cell instead
                // of relinking.
                this.DragDropInsertObject(col, row);
            }
            // These refreshes run on both branches so the list, properties and toolbar show the
            // new binding.
            ItiApp.MainFrame.RefreshObjectRectList();
            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }


        public void On_RButtonDown(object sender, MouseEventArgs e)
        {
            // A zoom of zero or less leaves m_ptRBtnDown unchanged.
            if (ItiApp.MainFrame.Document.m_fZoom > 0f)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    this.m_ptRBtnDown = ConvertToUnitPoint(e.Location);
                else
                    this.m_ptRBtnDown = ConvertToLogicPixel(e.Location);

                // The half sizes use integer division before the float conversion, so a 201-wide
                // image shifts X by 100, making the point relative to the image centre.
                this.m_ptRBtnDown.X -= (float)(this.Document.BackgroundImage.Width / 2);
                this.m_ptRBtnDown.Y -= (float)(this.Document.BackgroundImage.Height / 2);
            }
        }
    }
}
