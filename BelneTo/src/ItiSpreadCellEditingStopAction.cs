/*
 * This Spread input-map action ends the cell editing in progress on the view it runs on; the
 * sender must be a SpreadView, or the cast throws.
 */
using System;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace BelneTo
{
    public class ItiSpreadCellEditingStopAction:FarPoint.Win.Spread.Action
    {
        /// <summary>
        /// セル編集状態の解除
        /// </summary>
        /// <param name="sender"></param>
        public override void PerformAction(object sender)
        {
            SpreadView spread = (SpreadView)sender;
            spread.StopCellEditing();
        }
    }
}
