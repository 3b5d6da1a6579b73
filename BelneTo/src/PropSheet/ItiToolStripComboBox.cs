/*
 * Wraps a ComboBox in a WrapPanel4Combo and hosts it as a tool strip item, exposing the combo's
 * items and selection and the hosted control's position directly on the item. The tooltip text is
 * stored on the wrapper, which shows it on the combo or on an overlay depending on the enabled
 * state. Clone builds a fresh item and copies name, size, text, tooltip text and event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BelneTo.PropSheet {
    [ToolStripItemDesignerAvailability( ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.ContextMenuStrip )]
    class ItiToolStripComboBox : ToolStripControlHost, ICloneable {
        public ItiToolStripComboBox () : base( new WrapPanel4Combo() ) {
        }
        /// <summary>
        /// The wrapper's inner combo; if Control were not a WrapPanel4Combo, the as cast gives null
        /// and reading button throws.
        /// </summary>
        public ComboBox cmbBox {
            get {
                return ( this.Control as WrapPanel4Combo ).button;
            }
        }
        public ComboBox.ObjectCollection Items {
            get {
                return cmbBox.Items;
            }
        }
        public int SelectedIndex {
            get {
                return cmbBox.SelectedIndex;
            }
            set {
                cmbBox.SelectedIndex = value;
            }
        }
        /// <summary>
        /// Selects a text range in the combo's edit portion.
        /// </summary>
        public void Select ( int start, int length ) {
            cmbBox.Select( start, length );
        }
        // Position within a panel is that of the hosted control.
        public Point Location {
            get {
                return this.Control.Location;
            }
            set {
                this.Control.Location = value;
            }
        }
        public int Left {
            get {
                return this.Control.Left;
            }
            set {
                this.Control.Left = value;
            }
        }
        public int Top {
            get {
                return this.Control.Top;
            }
            set {
                this.Control.Top = value;
            }
        }
        /// <summary>
        /// Read-only, as Control.Right is; it equals Left plus Width of the hosted control.
        /// </summary>
        public int Right {
            get {
                return this.Control.Right;
            }
        }
        /// <summary>
        /// Where a control is wanted (a panel's controls, a position table) the hosted control
        /// stands for the item.
        /// </summary>
        public static implicit operator Control ( ItiToolStripComboBox item ) {
            return item == null ? null : item.Control;
        }
        /// <summary>
        /// Write-only; the wrapper reads the text only when the combo's enabled state changes.
        /// </summary>
        public string TipString {
            set {
                ( this.Control as WrapPanel4Combo ).tipString = value;
            }
        }

        /// <summary>
        /// The new item has its own empty combo, so Items and SelectedIndex are not carried over;
        /// only the properties below and the event handlers are copied.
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
