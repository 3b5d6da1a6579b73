/*
 * A modal dialog that lets the user pick one of four orderings for an object list: by name
 * ascending or descending, or by position starting from the upper left or from the lower right.
 * All four radio buttons sit directly on the form, so they form one group and checking one
 * unchecks the others. Each button's handler stores its number, 1 to 4, in select_order, and OK or
 * Cancel closes the dialog with that button's DialogResult.
 */
using BelneTo.Extension;
using BelneTo.MainClasses;
using System;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    public partial class ItiObjectListOrder : Form
    {
        /// <summary>
        /// Starts at 1 to match chk_order1, which starts checked. Cancel does not reset it, so it
        /// keeps the last value a handler set.
        /// </summary>
        public int select_order = 1;

        public ItiObjectListOrder()
        {
            this.InitializeComponent();
            BelneToLib.ResetControlFont(this);
            this.chk_order1.Checked = true;
            this.chk_order2.Checked = false;
            this.chk_order3.Checked = false;
            this.chk_order4.Checked = false;
        }

        /// <summary>
        /// This handler also fires for the button that loses its check, and the test skips that
        /// case. For example, clicking chk_order3 while chk_order1 is checked sets 3, not 1.
        /// </summary>
        private void chk_order1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_order1.Checked)
            {
                this.select_order = 1;
            }
        }

        private void chk_order2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_order2.Checked)
            {
                this.select_order = 2;
            }
        }

        private void chk_order3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_order3.Checked)
            {
                this.select_order = 3;
            }
        }

        private void chk_order4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_order4.Checked)
            {
                this.select_order = 4;
            }
        }

        /// <summary>
        /// Rescales the fonts first, then attaches one ToolTipEx to each radio button.
        /// </summary>
        private void ItiRectObjectListOrder_Load(object sender, EventArgs e)
        {
            ItiApp.RescaleControlFont(this);
            // The designer makes no components here, so the tooltips get a null container.
            ToolTipEx toolTip = new ToolTipEx(this.components);
            toolTip.SetToolTip(this.chk_order1, "リストの順番をオブジェクト名の昇順で並び替えます。");
            toolTip.SetToolTipWhenDisabled(this.chk_order1, "リストの順番をオブジェクト名の昇順で並び替えます。");
            ToolTipEx toolTipEx1 = new ToolTipEx(this.components);
            toolTipEx1.SetToolTip(this.chk_order2, "リストの順番をオブジェクト名の降順で並び替えます。");
            toolTipEx1.SetToolTipWhenDisabled(this.chk_order2, "リストの順番をオブジェクト名の降順で並び替えます。");
            ToolTipEx toolTipEx2 = new ToolTipEx(this.components);
            toolTipEx2.SetToolTip(this.chk_order3, "リストの順番を左上にあるオブジェクトから順番に並び替えます。");
            toolTipEx2.SetToolTipWhenDisabled(this.chk_order3, "リストの順番を左上にあるオブジェクトから順番に並び替えます。");
            ToolTipEx toolTipEx3 = new ToolTipEx(this.components);
            toolTipEx3.SetToolTip(this.chk_order4, "リストの順番を右下にあるオブジェクトから順番に並び替えます。");
            toolTipEx3.SetToolTipWhenDisabled(this.chk_order4, "リストの順番を右下にあるオブジェクトから順番に並び替えます。");
        }
    }
}
