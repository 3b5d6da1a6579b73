/*
 * Hosts a RibbonMenuButton, wrapped in a WrapPanel, as a tool strip item and gives it a flat,
 * transparent ribbon look in the constructor. Callers reach the inner button through ribbonButton
 * to set images and offsets. Checked and RedrawCheckedState pass straight through to that button.
 * TipString hands the tooltip text to the wrapper, which places it on the button or on an overlay
 * as the enabled state changes.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace BelneTo.PropSheet {
    public class ItiToolStripRibbonButton : ToolStripControlHost {
        public ItiToolStripRibbonButton()
            : base( new WrapPanel() ) {
            // No arrow and, further down, no split part, so the item behaves as a plain button.
            ribbonButton.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.none;
            ribbonButton.BackColor = System.Drawing.Color.Transparent;
            ribbonButton.Checked = false;
            ribbonButton.ColorBase = System.Drawing.Color.Transparent;
            ribbonButton.ColorBaseStroke = System.Drawing.Color.Transparent;
            ribbonButton.ColorOn = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 214 ) ) ) ), ( (int)( ( (byte)( 78 ) ) ) ) );
            ribbonButton.ColorOnStroke = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 196 ) ) ) ), ( (int)( ( (byte)( 177 ) ) ) ), ( (int)( ( (byte)( 118 ) ) ) ) );
            ribbonButton.ColorPress = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            ribbonButton.ColorPressStroke = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            ribbonButton.FadingSpeed = 20;
            ribbonButton.FlatAppearance.BorderSize = 0;
            ribbonButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ribbonButton.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            ribbonButton.ForeColor = System.Drawing.Color.Black;
            ribbonButton.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.None;
            ribbonButton.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.Top;
            ribbonButton.ImageOffset = 3;
            ribbonButton.IsPressed = false;
            ribbonButton.KeepPress = false;
            ribbonButton.Location = new System.Drawing.Point( 0, 0 );
            // Docked to fill, the button follows the wrapper's size whenever the host resizes the
            // wrapper, starting from the 40 by 40 the wrapper sets.
            ribbonButton.Dock = DockStyle.Fill;
            ribbonButton.MaxImageSize = new System.Drawing.Point( 32, 0 );
            ribbonButton.MenuPos = new System.Drawing.Point( 0, 0 );
            ribbonButton.Name = "";
            ribbonButton.Radius = 4;
            ribbonButton.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.Yes;
            ribbonButton.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.No;
            ribbonButton.SplitDistance = 0;
            ribbonButton.TabIndex = 0;
            // Text goes below the image, matching ImageLocation Top.
            ribbonButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            ribbonButton.Title = "";
            ribbonButton.UseVisualStyleBackColor = true;
        }


        /// <summary>
        /// The wrapper's inner button; every setting in this class goes through it.
        /// </summary>
        public RibbonStyle.RibbonMenuButton ribbonButton {
            get {
                return ( this.Control as WrapPanel ).button;
            }
        }
        /// <summary>
        /// The inner button's checked state; RedrawCheckedState shows it.
        /// </summary>
        public bool Checked {
            get {
                return ribbonButton.Checked;
            }
            set {
                ribbonButton.Checked = value;
            }
        }
        public void RedrawCheckedState() {
            ribbonButton.RedrawCheckedState();
        }
        /// <summary>
        /// Write-only; the wrapper applies the text only in its enabled-changed handler, so text
        /// set after the last change stays unseen until the button's enabled state changes again.
        /// </summary>
        public string TipString {
            set {
                ( this.Control as WrapPanel ).tipString = value;
            }
        }
    }
}
