/*
 * Column of on/off image cells whose two image properties read and write its ItiDataGridButtonCell
 * template, so images set here reach the cells cloned from that template afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Column of on/off image cells; its images are the new cells' defaults.</summary>
    public class ItiDataGridButtonColumn : DataGridViewColumn
    {
        public ItiDataGridButtonColumn() : base(new ItiDataGridButtonCell())
        {
            // Read-only, so the grid starts no text edit; the value changes only through the
            // cell's click handling.
            ReadOnly = true;
            ValueType = typeof(bool);
        }

        public Image ButtonImageD
        {
            get { return ((ItiDataGridButtonCell)CellTemplate).ButtonImageD; }
            set { ((ItiDataGridButtonCell)CellTemplate).ButtonImageD = value; }
        }

        public Image ButtonImageE
        {
            get { return ((ItiDataGridButtonCell)CellTemplate).ButtonImageE; }
            set { ((ItiDataGridButtonCell)CellTemplate).ButtonImageE = value; }
        }
    }
}
