/*
 * Base user control for pop-up panels, giving them a single border, padding and a shared font, and
 * taking over keyboard handling. Alt+F4 hides the parent control instead of closing anything,
 * Enter presses whichever button has focus, and command shortcuts are passed on only when the
 * panel sits in a form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
namespace BelneTo.PropSheet
{
    public class PopedCotainer : UserControl
    {
        private System.ComponentModel.IContainer components;

        public PopedCotainer()
        {
            InitializeComponent();
            BelneToLib.ResetControlFont(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopedCotainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopedCotainer";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(40, 32);
            this.ResumeLayout(false);

        }

        #endregion
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((keyData & Keys.Alt) == Keys.Alt && (keyData & Keys.F4) == Keys.F4)
			{
				Parent.Hide();
				// Returning true marks the key as handled so it goes no further.
				return true;
			}
			else if ((keyData & Keys.KeyCode) == Keys.Return && ActiveControl is Button)
			{
				(ActiveControl as Button).PerformClick();
				return true;
			}

			// Other keys keep the default dialog handling, such as Tab moving focus.
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// In a drop-down no form is on top: the main menu's shortcuts are not for this panel
			// (Mono's menu items cast the top-level control to a form and fail on a key here).
			if (!(TopLevelControl is Form)) return false;
			return base.ProcessCmdKey(ref msg, keyData);
		}

    }
}
