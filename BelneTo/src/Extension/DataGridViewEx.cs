using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Grid of the object list: dragging selected rows onto another row hands the owner the
    /// selected row indexes and the drop row, and tells whether its vertical bar shows.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>Whether the grid's own vertical scroll bar is showing.</summary>
        public bool bVScrollVisible;
        /// <summary>Press point and row, written by the owner's MouseDown handler.</summary>
        public int cellFirstPosY;
        public int mouseDownRow = -1;
        /// <summary>Selected rows at the drag start, ascending; row 0 is stored as -1, 0 ends the list.</summary>
        public int[] m_selectedRowsIndexs = new int[2000];
        public int m_selectedCount;
        /// <summary>100 while the drop row lies below the dragged row.</summary>
        public int up_down_Status;
        public int drop_target_index = -1;
        /// <summary>True while a row drag runs.</summary>
        public bool dragStatusFlag;
        /// <summary>Set each time the drop row changes; the owner clears it.</summary>
        public bool dragOverFlag;

        public DataGridViewEx()
        {
            AllowDrop = true;
            VerticalScrollBar.VisibleChanged += new EventHandler(VerticalScrollBar_VisibleChanged);
        }

        /// <summary>Size of the vertical scroll bar lane.</summary>
        public Size iVScrollSize
        {
            get { return new Size(SystemInformation.VerticalScrollBarWidth, Height); }
        }

        private void VerticalScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            bVScrollVisible = VerticalScrollBar.Visible;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || dragStatusFlag || mouseDownRow < 0 || mouseDownRow >= RowCount
                || !Rows[mouseDownRow].Selected || Math.Abs(e.Y - cellFirstPosY) < SystemInformation.DragSize.Height)
                return;
            Array.Clear(m_selectedRowsIndexs, 0, m_selectedRowsIndexs.Length);
            m_selectedCount = 0;
            for (int i = 0; i < RowCount && m_selectedCount < m_selectedRowsIndexs.Length - 1; i++)
            {
                if (Rows[i].Selected) m_selectedRowsIndexs[m_selectedCount++] = (i == 0 ? -1 : i);
            }
            drop_target_index = -1;
            dragStatusFlag = true;
            try
            {
                DoDragDrop(this, DragDropEffects.Move);
            }
            finally
            {
                dragStatusFlag = false;
                Invalidate();
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            if (dragStatusFlag && e.Data.GetDataPresent(typeof(DataGridViewEx)))
            {
                e.Effect = DragDropEffects.Move;
                Point p = PointToClient(new Point(e.X, e.Y));
                int row = HitTest(p.X, p.Y).RowIndex;
                if (row < 0 && RowCount > 0 && p.Y > ColumnHeadersHeight) row = RowCount - 1;
                if (row != drop_target_index)
                {
                    drop_target_index = row;
                    up_down_Status = row > mouseDownRow ? 100 : 0;
                    dragOverFlag = true;
                    Invalidate();
                }
            }
            else e.Effect = DragDropEffects.None;
            base.OnDragOver(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Marks the drop row with a line on the side the rows land.
            if (dragStatusFlag && drop_target_index >= 0 && drop_target_index < RowCount)
            {
                Rectangle rc = GetRowDisplayRectangle(drop_target_index, false);
                int y = up_down_Status == 100 ? rc.Bottom - 1 : rc.Top;
                e.Graphics.FillRectangle(Brushes.Black, rc.Left, y - 1, rc.Width, 3);
            }
        }
    }
}
