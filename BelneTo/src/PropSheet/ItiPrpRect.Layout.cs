using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect
    {
        /// <summary>
        /// This layout has no tab control: the sections are the panels of tmpPanelMain.
        /// </summary>
        private Control tabRectPrp
        {
            get { return tmpPanelMain; }
        }

        // The captions of the character grid are drawn in this layout's image labels; these stand
        // unplaced so the grid handler can still set their state.
        private readonly Label labelPerRow = new Label();
        private readonly Label labelOfRows = new Label();
        private readonly Label label11 = new Label();

        /// <summary>
        /// Print and lock flags live on the fixed sub tab; null until it exists.
        /// </summary>
        private CheckBox chk_print
        {
            get { return ItiApp.MainFrame.form_view_fixsub != null ? ItiApp.MainFrame.form_view_fixsub.chk_print : null; }
        }

        private CheckBox chk_fix
        {
            get { return ItiApp.MainFrame.form_view_fixsub != null ? ItiApp.MainFrame.form_view_fixsub.chk_fix : null; }
        }
    }
}
