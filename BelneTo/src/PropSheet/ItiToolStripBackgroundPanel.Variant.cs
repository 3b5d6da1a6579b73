/*
 * Hosts a borderless tool strip with a zoom-out button, a tracker bar and a zoom-in button for the
 * background image, so the three sit in a tool strip as one item. The constructor builds and
 * styles the three items and adds them in that order, which fixes the tracker bar at index 1.
 * ToolBackgroundTrackerBarRemove and ToolBackgroundTrackerBarAdd take the bar out of that index
 * and put it back. A flag makes repeated calls harmless. Enabling or disabling the host passes the
 * state on to all three items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Itipro.extension;

namespace BelneTo.PropSheet {
    [ToolStripItemDesignerAvailability( ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.ToolStripDropDown )]
    [System.ComponentModel.DesignerCategory( "code" )]
    public class ItiToolStripBackgroundPanel : ToolStripControlHost {
        public ItiToolStripTrackerBar ToolBackgroundTrackerBar;
        public ItiToolStripRibbonButton ToolBackgroundZoomIn;
        public ItiToolStripRibbonButton ToolBackgroundZoomOut;
        /// <summary>
        /// True while the tracker bar is out of the strip; only the remove and add methods change
        /// it, which keeps the index-1 operations paired.
        /// </summary>
        private bool isToolBackgroundTrackerBarRemove;
        public ItiToolStripBackgroundPanel ()
            : base( new BelneTo.MainClasses.CustomToolStrip(true) )
        {
            ToolBackgroundTrackerBar = new ItiToolStripTrackerBar();
            ToolBackgroundTrackerBar.BarControl.SidePosImage = ItiApp.imgZoomingSidePos;
            ToolBackgroundTrackerBar.BarControl.SidePosImageDisabled = ItiApp.imgZoomingSidePosDisabled;
            ToolBackgroundTrackerBar.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolBackgroundTrackerBar.Name = "ToolBackgroundTrackerBar";
            ToolBackgroundTrackerBar.Size = new System.Drawing.Size( 160, 21 );
            ToolBackgroundTrackerBar.ToolTipText = "";
            ToolBackgroundTrackerBar.BackColor = Color.White;
            ToolBackgroundZoomIn = new ItiToolStripRibbonButton();
            ToolBackgroundZoomIn.AutoSize = false;
            ToolBackgroundZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            ToolBackgroundZoomIn.ribbonButton.Image = global::Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomIn_Image;
            ToolBackgroundZoomIn.ribbonButton.ImageOffset = 6;
            ToolBackgroundZoomIn.Name = "ToolBackgroundZoomIn";
            ToolBackgroundZoomIn.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolBackgroundZoomIn.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolBackgroundZoomIn.TipString = "背景画像を拡大表示します。";
            ToolBackgroundZoomIn.ToolTipText = "背景画像を拡大表示します。";
            ToolBackgroundZoomOut = new ItiToolStripRibbonButton();
            ToolBackgroundZoomOut.AutoSize = false;
            ToolBackgroundZoomOut.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolBackgroundZoomOut.ribbonButton.Image = global::Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomOut_Image;
            ToolBackgroundZoomOut.ribbonButton.ImageOffset = 6;
            ToolBackgroundZoomOut.Name = "ToolBackgroundZoomOut";
            ToolBackgroundZoomOut.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolBackgroundZoomOut.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 0 );
            ToolBackgroundZoomOut.TipString = "背景画像を縮小表示します。";
            ToolBackgroundZoomOut.ToolTipText = "背景画像を縮小表示します。";


            // Layout is suspended while items and strip settings are applied and resumed once
            // afterwards, so the strip lays out a single time.
            this.panel.SuspendLayout();
            this.panel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.panel.ImageScalingSize = new System.Drawing.Size( 32, 32 );
            // Order matters: zoom out at index 0, tracker bar at 1, zoom in at 2; the remove and
            // add methods below assume the bar sits at index 1.
            this.panel.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolBackgroundZoomOut,
            this.ToolBackgroundTrackerBar,
            this.ToolBackgroundZoomIn
            } );
            ((System.Windows.Forms.ToolStrip)(this.panel)).Location = new System.Drawing.Point( 0, 0 );
            ((System.Windows.Forms.ToolStrip)(this.panel)).Name = "ItiToolStripPanel";
            ((System.Windows.Forms.ToolStrip)(this.panel)).Size = new System.Drawing.Size( 440, 40 );
            ((System.Windows.Forms.ToolStrip)(this.panel)).TabIndex = 0;
            ((System.Windows.Forms.ToolStrip)(this.panel)).Text = "ItiToolStripPanel";
            this.panel.BackColor = Color.White;

            this.panel.Renderer = new ToolStripNoBorderRenderer();
            this.panel.Padding = new System.Windows.Forms.Padding( 0, 0, 0, 0);
            this.panel.ResumeLayout( false );
            this.panel.PerformLayout();

            isToolBackgroundTrackerBarRemove = false;
        }
        public void ToolBackgroundTrackerBarRemove() {
            // A second call without an add in between does nothing; without the flag it would
            // remove the zoom-in button, which then sits at index 1.
            if( !isToolBackgroundTrackerBarRemove ) {
                panel.Items.RemoveAt( 1 );
                isToolBackgroundTrackerBarRemove = true;
            }
        }
        public void ToolBackgroundTrackerBarAdd() {
            if( isToolBackgroundTrackerBarRemove ) {
                // Puts the same tracker bar instance back between the two buttons, so the settings
                // made in the constructor carry over.
                panel.Items.Insert( 1, this.ToolBackgroundTrackerBar );
                isToolBackgroundTrackerBarRemove = false;
            }

        }
        /// <summary>
        /// Copies the host's enabled state to each inner item before raising the base event; the
        /// tracker bar receives it even while removed from the strip.
        /// </summary>
        protected override void OnEnabledChanged( EventArgs e ) {
            ToolBackgroundZoomOut.Enabled = this.Enabled;
            ToolBackgroundTrackerBar.Enabled = this.Enabled;
            ToolBackgroundZoomIn.Enabled = this.Enabled;
            base.OnEnabledChanged( e );
        }

        /// <summary>
        /// The CustomToolStrip given to the base constructor, read back from Control; the as cast
        /// gives null if Control were anything else.
        /// </summary>
        public BelneTo.MainClasses.CustomToolStrip panel {
            get {
                return ( this.Control as BelneTo.MainClasses.CustomToolStrip );
            }
        }

    }
}
