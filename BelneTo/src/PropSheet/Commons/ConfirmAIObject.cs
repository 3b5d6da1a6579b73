/*
 * Shows a borderless, fixed-size dialog whose print and scan buttons forward to the main frame's
 * marksheet print and read handlers. The open instance is published through a static field from
 * construction until a close is allowed. Closing is refused unless the close button set a flag,
 * and the window procedure drops non-client double-clicks and lets a press on the background drag
 * the window.
 */
using System;
using System.Windows.Forms;
namespace BelneTo.PropSheet.Commons
{
    public partial class ConfirmAIObject : Form
    {
        /// <summary>
        /// Set to 0 on construction; nothing in this class changes it afterwards.
        /// </summary>
        public int method;

        /// <summary>
        /// Holds the most recently constructed dialog and is cleared only when a close goes
        /// through.
        /// </summary>
        public static ConfirmAIObject aiDialog;

        public ConfirmAIObject()
        {
            aiDialog = this;
            this.method = 0;
            this.InitializeComponent();
            BelneTo.MainClasses.BelneToLib.ResetControlFont(this);

        }

        private void ConfirmLabelTableProperty_Load(object sender, EventArgs e)
        {
            BelneTo.ItiApp.RescaleControlFont(this);
        }

        //印刷ボタンがクリックされた時
        private void Print_Click(object sender, EventArgs e)
        {

            ItiApp.MainFrame.menuObjectMarksheetPrint_Click(this, e);
        }

        //スキャンボタンがクリックされた時
        private void Scan_Click(object sender, EventArgs e)
        { 
            ItiApp.MainFrame.menuObjectMarksheetRead_Click(this,e);
        }

        //キャンセルボタンへの応答
        
        public void IDCANCEL_Click(object sender, EventArgs e)
        {
            m_close = true;
            this.Close();
        }
        bool m_close = false;
        //******************************************
        //
        //	フォームが閉じられる時
        //******************************************
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closes not started by the close button are cancelled, so the dialog stays open after
            // print or scan even though those buttons carry an OK result.
            if (m_close == false)
            {
                e.Cancel = true;
                return;
            }
            aiDialog = null;
        }

        bool m_mousedown = true;
        #region メッセージ制御

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int msg = (int)m.Msg;

            switch (msg)
            {
                case 0x00A3:      // ダブルクリック
                    // メッセージを捨てる
                    return;

                case (int)ItiWindowMessage.LBUTTONDOWN:      // マウスの左ボタンが押下
                    m_mousedown = true;
                    break;
                case (int)ItiWindowMessage.LBUTTONUP:      // マウスの左ボタンが開放
                    m_mousedown = false;
                    break;

                case 0x0084:      // マウスカーソルイベント
                    // Answering the hit test with the caption code makes a press on the form's
                    // background move the window; the flag starts true, so this holds from the
                    // first press.
                    if (m_mousedown == true)
                    {
                        m.Result = (System.IntPtr)0x0002;
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
