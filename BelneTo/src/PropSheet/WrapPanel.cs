/*
 * A control that holds a 40 by 40 RibbonMenuButton and a TransparentSheet of the same size, moving
 * the tooltip between them as the button is enabled or disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BelneTo.PropSheet {
    public class WrapPanel : Control {
        public RibbonStyle.RibbonMenuButton button;
        public ToolTip tt = new ToolTip();
        public BelneTo.Extension.TransparentSheet ts = new BelneTo.Extension.TransparentSheet();

        public string tipString = "";
        public WrapPanel () {
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );

            tt.ShowAlways = true;

            button = new RibbonStyle.RibbonMenuButton();
            // Chained assignment gives the button and then the panel 40; the sheet copies the
            // button's size so it covers the button exactly.
            this.Width = button.Width = 40;
            this.Height = button.Height = 40;
            ts.Width = button.Width;
            ts.Height = button.Height;
            Controls.Add( button );

            this.BackColor = Color.Transparent;

            button.EnabledChanged += new EventHandler( button_EnabledChanged );
        }
        /// <summary>
        /// A disabled WinForms control shows no tooltip, so the tip is hung on the sheet laid over
        /// the button; the other target's tip is cleared so only one holds text.
        /// </summary>
        void button_EnabledChanged(object sender, EventArgs e) {
            if( !button.Enabled ) {
                this.Controls.Add( ts );
                ts.BringToFront();
                tt.SetToolTip( ts, tipString );
                tt.SetToolTip( button, "" );
            } else {
                tt.SetToolTip( ts, "" );
                this.Controls.Remove( ts );
                button.BringToFront();
                tt.SetToolTip( button, tipString );
            }
        }
    }
}
