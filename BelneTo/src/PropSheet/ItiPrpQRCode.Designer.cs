namespace BelneTo.PropSheet
{
    partial class ItiPrpQRCode
    {


        #region Windows Form Designer generated code


        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private Itipro.extension.LabelEx labelEx1;
        private Itipro.extension.LabelEx labelEx2;
        private Itipro.extension.LabelEx labelEx3;
        private BelneTo.Extension.PanelEx panel3;
        private System.Windows.Forms.Panel tmpPanelMain;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel9;
        private Itipro.extension.LabelEx tabStyle;
        private System.Windows.Forms.Panel panel5;
    }
}
