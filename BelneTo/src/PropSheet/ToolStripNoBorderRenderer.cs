/*
 * A professional tool strip renderer on the default colour table whose only change is an empty
 * border override, so the strip's outline is never drawn.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace BelneTo.PropSheet {
    public class ToolStripNoBorderRenderer : ToolStripProfessionalRenderer {
        public ToolStripNoBorderRenderer () : base(new System.Windows.Forms.ProfessionalColorTable()) {
        }
        // 各システムメニュー y-42対応：リボンメニューの下に表示される線を消す
        protected override void OnRenderToolStripBorder( ToolStripRenderEventArgs e ) {
        }
    }
}
