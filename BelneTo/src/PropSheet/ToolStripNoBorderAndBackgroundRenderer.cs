/*
 * A professional tool strip renderer with empty border and background overrides, so strips using
 * it paint neither border nor background of their own, while items are still drawn by the base
 * renderer.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace BelneTo.PropSheet {
    public class ToolStripNoBorderAndBackgroundRenderer : ToolStripProfessionalRenderer {
        public ToolStripNoBorderAndBackgroundRenderer () : base(new System.Windows.Forms.ProfessionalColorTable()) {
        }
        // 各システムメニュー y-42対応：リボンメニューの下に表示される線を消す
        protected override void OnRenderToolStripBorder( ToolStripRenderEventArgs e ) {
        }
        protected override void OnRenderToolStripBackground( ToolStripRenderEventArgs e ) {
        }
    }
}
