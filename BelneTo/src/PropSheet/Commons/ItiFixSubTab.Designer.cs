namespace BelneTo.PropSheet.Commons
{
    partial class ItiFixSubTab
    {



        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Panel pnObjList;
        private System.Windows.Forms.Label label18;
    }
}
