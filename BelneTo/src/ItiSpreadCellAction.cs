/*
 * When the active cell of the first sheet uses CustomCellType, this Spread input-map action
 * forwards a synthetic Enter key press, built as a new KeyEventArgs, to that cell's edit control;
 * any other cell type is left alone.
 */
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace BelneTo
{
    public class ItiSpreadCellAction : Action
    {
        /// <summary>
        /// セル上でエンターキーが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        public override void PerformAction(object sender)
        {
            SpreadView spread = (SpreadView)sender;
            if (spread.Sheets[0].ActiveCell.CellType is CustomCellType)
            {
                CustomCellType cell = spread.Sheets[0].ActiveCell.CellType as CustomCellType;
                KeyEventArgs e = new KeyEventArgs(Keys.Enter);
                cell.editControl.EditKeyDown(null,e);
            }
        }
    }
}
