/*
 * A control that holds an 80 by 20 ComboBox and a TransparentSheet of the same size, showing the
 * tooltip on the combo while it is enabled and on the sheet laid over it while it is disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BelneTo.PropSheet {
    public class WrapPanel4Combo : Control {
        public ComboBox button;
        public ToolTip tt = new ToolTip();
        public BelneTo.Extension.TransparentSheet ts = new BelneTo.Extension.TransparentSheet();

        public string tipString = "";
        public WrapPanel4Combo () {
            tt.ShowAlways = true;

            SetStyle( ControlStyles.SupportsTransparentBackColor, true );

            button = new ComboBox();
            this.button.Width = Width = 80;
            this.button.Height = Height = 20;
            // The sheet takes the combo's size after the assignments above so it covers the combo.
            ts.Width = button.Width;
            ts.Height = button.Height;
            Controls.Add( button );

            this.BackColor = Color.Transparent;

            button.EnabledChanged += new EventHandler( button_EnabledChanged );
        }
        void button_EnabledChanged(object sender, EventArgs e) {
            // A disabled combo shows no tooltip, so the tip moves to the sheet on top; the combo's
            // own tip is cleared so that only one target holds text.
            if( !button.Enabled ) {
                this.Controls.Add( ts );
                ts.BringToFront();
                tt.SetToolTip( ts, tipString );
                tt.SetToolTip( button, "" );
            } else {
                tt.SetToolTip( ts, "");
                this.Controls.Remove( ts );
                button.BringToFront();
                tt.SetToolTip( button, tipString );
            }
        }
    }
}
