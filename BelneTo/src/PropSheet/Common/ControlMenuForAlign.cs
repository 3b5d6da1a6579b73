/*
 * A borderless pop-up form with no taskbar entry that holds eleven public ribbon buttons in a grid
 * of four rows. The constructor sets only each button's text and position; their Click handlers
 * and enabled state are left to the code that owns the form. Because the form has no border,
 * OnPaint draws one. OnFormClosing turns a close by the user into a hide, so the same form and its
 * hooked handlers survive being closed.
 */
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using RibbonStyle;

namespace BelneTo.PropSheet.Common
{
    /// <summary>
    /// Pop-up of the align buttons, shown under the ribbon's align button. The main frame hooks
    /// the buttons to its align, equal-spacing and equal-size commands and enables them by the
    /// selection. Closing it only hides it, so it can be shown again.
    /// </summary>
    public class ControlMenuForAlign : Form
    {
        public RibbonMenuButton ribbonMenuButtonLeft = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonCenter = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonRight = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonTop = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonMiddle = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonBottom = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonHorizontalCenter = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonVerticalMiddle = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonWidth = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonHeight = new RibbonMenuButton();
        public RibbonMenuButton ribbonMenuButtonWH = new RibbonMenuButton();

        /// <summary>
        /// This is the pitch of each grid cell. Every button is drawn 2 pixels smaller than its
        /// cell, which leaves a gap between neighbours.
        /// </summary>
        private const int BUTTON_WIDTH = 130;
        private const int BUTTON_HEIGHT = 28;

        public ControlMenuForAlign()
        {
            // One row per kind: edges and centres across, then down, then spacing, then size.
            RibbonMenuButton[][] rows = {
                new RibbonMenuButton[] { ribbonMenuButtonLeft, ribbonMenuButtonCenter, ribbonMenuButtonRight },
                new RibbonMenuButton[] { ribbonMenuButtonTop, ribbonMenuButtonMiddle, ribbonMenuButtonBottom },
                new RibbonMenuButton[] { ribbonMenuButtonHorizontalCenter, ribbonMenuButtonVerticalMiddle },
                new RibbonMenuButton[] { ribbonMenuButtonWidth, ribbonMenuButtonHeight, ribbonMenuButtonWH } };
            // texts must match the shape of rows, because texts[r][c] labels rows[r][c]; a shorter
            // inner array would throw IndexOutOfRangeException in the loop.
            string[][] texts = {
                new string[] { "左端合わせ", "水平方向中央合わせ", "右端合わせ" },
                new string[] { "上端合わせ", "垂直方向中央合わせ", "下端合わせ" },
                new string[] { "水平方向均等分布", "垂直方向均等分布" },
                new string[] { "幅合わせ", "高さ合わせ", "大きさ合わせ" } };

            // Layout is held off while all eleven buttons are placed, and it is resumed afterwards
            // without forcing a layout pass.
            SuspendLayout();
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    rows[r][c].Text = texts[r][c];
                    // For example, row 1, column 2 (the bottom edge) gets x = 4 + 2*130 = 264 and
                    // y = 4 + 28 = 32, with a size of 128 x 26.
                    rows[r][c].Bounds = new Rectangle(4 + c * BUTTON_WIDTH, 4 + r * BUTTON_HEIGHT, BUTTON_WIDTH - 2, BUTTON_HEIGHT - 2);
                    Controls.Add(rows[r][c]);
                }
            }
            // The width fits the widest row of three buttons: 6 + 3*130 = 396. The height is 6 +
            // 4*28 = 118. The two-button row leaves its third cell empty.
            ClientSize = new Size(6 + 3 * BUTTON_WIDTH, 6 + rows.Length * BUTTON_HEIGHT);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // With a manual start position, the owner sets Location before showing the form.
            StartPosition = FormStartPosition.Manual;
            ResumeLayout(false);
            BelneToLib.ResetControlFont(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The form has no border style, so a solid ControlDark rectangle is drawn around the
            // client area.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide. Other closes, such as the owner or
            // the application closing, go ahead and dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
