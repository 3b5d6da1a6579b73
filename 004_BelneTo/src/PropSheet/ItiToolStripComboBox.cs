using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BelneTo.PropSheet {
    /// <summary>
    /// Tool strip item hosting a WrapPanel4Combo so the combo keeps its tip when disabled.
    /// </summary>
    [ToolStripItemDesignerAvailability( ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.ContextMenuStrip )]
    class ItiToolStripComboBox : ToolStripControlHost, ICloneable {
        public ItiToolStripComboBox () : base( new WrapPanel4Combo() ) {
        }
        public ComboBox cmbBox {
            get {
                return ( this.Control as WrapPanel4Combo ).button;
            }
        }
        /// <summary>
        /// Write-only; sets the tip shown over the disabled combo.
        /// </summary>
        public string TipString {
            set {
                ( this.Control as WrapPanel4Combo ).tipString = value;
            }
        }

        /// <summary>
        /// Copies name, size, text, tooltip and handlers only; combo items and TipString are not
        /// copied.
        /// </summary>
        public virtual object Clone() {
            //プロパティの値をコピーする
            ItiToolStripComboBox clone = new ItiToolStripComboBox();
            clone.Name = this.Name;
            clone.Size = this.Size;
            
            clone.Text = this.Text;
            
            clone.ToolTipText = this.ToolTipText;
            
            //イベントハンドラをコピーする
            clone.Events.AddHandlers( this.Events );

            //最後にコピー先を返す
            return clone;
        }
    }
}
