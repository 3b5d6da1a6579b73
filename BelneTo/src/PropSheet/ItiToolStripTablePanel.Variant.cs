/*
 * Hosts a borderless tool strip with zoom-out and zoom-in buttons around a tracker bar for table
 * data, so the group sits in a tool strip as one item. The constructor creates and styles the
 * three items, reusing the background zoom images, and adds them with the bar at index 1.
 * ToolTableTrackerBarRemove and ToolTableTrackerBarAdd take the bar out of that index and put it
 * back. A flag makes repeated calls harmless.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Itipro.extension;

namespace BelneTo.PropSheet {
    [ToolStripItemDesignerAvailability( ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.ToolStripDropDown )]
    [System.ComponentModel.DesignerCategory( "code" )]
    public class ItiToolStripTablePanel : ToolStripControlHost {
        public ItiToolStripTrackerBar ToolTableTrackerBar;
        public ItiToolStripRibbonButton ToolTableZoomIn;
        public ItiToolStripRibbonButton ToolTableZoomOut;
        /// <summary>
        /// True while the tracker bar is out of the strip; only the remove and add methods change
        /// it.
        /// </summary>
        private bool isToolTableTrackerBarRemove;
        public ItiToolStripTablePanel()
            : base( new BelneTo.MainClasses.CustomToolStrip( true ) )
        {
            ToolTableTrackerBar = new ItiToolStripTrackerBar();
            ToolTableTrackerBar.BarControl.SidePosImage = ItiApp.imgZoomingSidePos;
            ToolTableTrackerBar.BarControl.SidePosImageDisabled = ItiApp.imgZoomingSidePosDisabled;
            ToolTableTrackerBar.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolTableTrackerBar.Name = "ToolTableTrackerBar";
            // 80 pixels wide, half the width of the background panel's bar.
            ToolTableTrackerBar.Size = new System.Drawing.Size( 80, 21 );
            ToolTableTrackerBar.ToolTipText = "";
            ToolTableTrackerBar.BackColor = Color.Transparent;
            ToolTableZoomIn = new ItiToolStripRibbonButton();
            ToolTableZoomIn.AutoSize = false;
            ToolTableZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            ToolTableZoomIn.ribbonButton.Image = global::Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomIn_Image;
            ToolTableZoomIn.ribbonButton.ImageOffset = 6;
            ToolTableZoomIn.Name = "ToolTableZoomIn";
            // Fixed 28 by 28, since AutoSize is off.
            ToolTableZoomIn.Size = new System.Drawing.Size( 28, 28 );
            ToolTableZoomIn.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolTableZoomIn.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolTableZoomIn.TipString = "表データを拡大表示します。";
            ToolTableZoomIn.ToolTipText = "表データを拡大表示します。";
            ToolTableZoomOut = new ItiToolStripRibbonButton();
            ToolTableZoomOut.AutoSize = false;
            ToolTableZoomOut.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolTableZoomOut.ribbonButton.Image = global::Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomOut_Image;
            ToolTableZoomOut.ribbonButton.ImageOffset = 6;
            ToolTableZoomOut.Name = "ToolTableZoomOut";
            ToolTableZoomOut.Size = new System.Drawing.Size( 28, 28 );
            ToolTableZoomOut.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolTableZoomOut.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolTableZoomOut.TipString = "表データを縮小表示します。";
            ToolTableZoomOut.ToolTipText = "表データを縮小表示します。";


            // Items and strip settings are applied inside one suspended layout pass.
            this.panel.SuspendLayout();
            this.panel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.panel.ImageScalingSize = new System.Drawing.Size( 32, 32 );
            // Zoom out at index 0, tracker bar at 1, zoom in at 2; the remove and add methods
            // assume this order.
            this.panel.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolTableZoomOut,
            this.ToolTableTrackerBar,
            this.ToolTableZoomIn
            } );
            ( (System.Windows.Forms.ToolStrip)( this.panel ) ).Location = new System.Drawing.Point( 0, 0 );
            ( (System.Windows.Forms.ToolStrip)( this.panel ) ).Name = "ItiToolStripPanel";
            ( (System.Windows.Forms.ToolStrip)( this.panel ) ).Size = new System.Drawing.Size( 440, 40 );
            ( (System.Windows.Forms.ToolStrip)( this.panel ) ).TabIndex = 0;
            ( (System.Windows.Forms.ToolStrip)( this.panel ) ).Text = "ItiToolStripPanel";
            this.panel.BackColor = Color.White;

            // Renderer that draws no border around the strip.
            this.panel.Renderer = new ToolStripNoBorderRenderer();
            this.panel.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            this.panel.ResumeLayout( false );
            this.panel.PerformLayout();

            isToolTableTrackerBarRemove = false;
        }
        public void ToolTableTrackerBarRemove() {
            // A repeated call without an add is ignored; otherwise it would remove the zoom-in
            // button, which moves to index 1.
            if( !isToolTableTrackerBarRemove ) {
                panel.Items.RemoveAt( 1 );
                isToolTableTrackerBarRemove = true;
            }
        }
        public void ToolTableTrackerBarAdd() {
            if( isToolTableTrackerBarRemove ) {
                // Puts the same tracker bar instance back between the buttons and clears the flag.
                panel.Items.Insert( 1, this.ToolTableTrackerBar );
                isToolTableTrackerBarRemove = false;
            }

        }
        /// <summary>
        /// The CustomToolStrip given to the base constructor, read back from Control.
        /// </summary>
        public BelneTo.MainClasses.CustomToolStrip panel {
            get {
                return ( this.Control as BelneTo.MainClasses.CustomToolStrip );
            }
        }
    }
}
