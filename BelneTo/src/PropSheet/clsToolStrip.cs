/*
 * Two toolbar hosts for zooming, one for the background image and one for table data. Each wraps a
 * CustomToolStrip holding a zoom-out button, a tracker bar and a zoom-in button, in that order.
 * The constructor builds and styles the three items, then adds them to the hosted strip between
 * SuspendLayout and ResumeLayout/PerformLayout. The tracker bar can be taken out of position 1 and
 * put back through paired Remove/Add methods, guarded by a private flag so repeated calls change
 * nothing. Only the background host passes its own Enabled state on to its items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet
{
/// <summary>
/// 様式設定画面背景のメニューが含まれる背景のパネル
/// </summary>
    public class ItiToolStripBackgroundPanel : ToolStripControlHost
    {
        /// <summary>
        /// Slider placed between the two buttons, 160 pixels wide in this host.
        /// </summary>
        public Itipro.extension.ItiToolStripTrackerBar ToolBackgroundTrackerBar;
        public ItiToolStripRibbonButton ToolBackgroundZoomIn;
        public ItiToolStripRibbonButton ToolBackgroundZoomOut;
        /// <summary>
        /// True while the tracker bar is out of the strip; the Remove and Add methods check it so
        /// each acts only once per state change.
        /// </summary>
        private bool isToolBackgroundTrackerBarRemove;
        /// <summary>
        /// The base constructor receives a new CustomToolStrip, so `panel` can be used at once in
        /// this constructor body.
        /// </summary>
        public ItiToolStripBackgroundPanel()
            : base(new CustomToolStrip(true))
        {
            ToolBackgroundTrackerBar = new Itipro.extension.ItiToolStripTrackerBar();
            ToolBackgroundTrackerBar.BarControl.SidePosImage = Properties.Resources.SidePosImage;
            ToolBackgroundTrackerBar.BarControl.SidePosImageDisabled = Properties.Resources.SidePosImageDisabled;
            ToolBackgroundTrackerBar.Margin = new Padding(0, 0, 0, 0);
            ToolBackgroundTrackerBar.Name = "ToolBackgroundTrackerBar";
            ToolBackgroundTrackerBar.Size = new Size(160, 21);
            ToolBackgroundTrackerBar.ToolTipText = "";
            ToolBackgroundTrackerBar.BackColor = Color.White;

            ToolBackgroundZoomIn = new ItiToolStripRibbonButton();
            ToolBackgroundZoomIn.AutoSize = false;
            // With DisplayStyle None the item draws no image or text itself; the image is assigned
            // to ribbonButton instead.
            ToolBackgroundZoomIn.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolBackgroundZoomIn.ribbonButton.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_Image;
            ToolBackgroundZoomIn.ribbonButton.ImageOffset = 6;
            ToolBackgroundZoomIn.Name = "ToolBackgroundZoomIn";
            ToolBackgroundZoomIn.Padding = new Padding(0, 0, 0, 0);
            ToolBackgroundZoomIn.Margin = new Padding(0, 0, 0, 0);
            // The chained assignment gives the same text to both TipString and ToolTipText.
            ToolBackgroundZoomIn.TipString = ToolBackgroundZoomIn.ToolTipText = "背景画像を拡大表示します。";

            ToolBackgroundZoomOut = new ItiToolStripRibbonButton();
            ToolBackgroundZoomOut.AutoSize = false;
            ToolBackgroundZoomOut.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolBackgroundZoomOut.ribbonButton.Image = BelneTo.Properties.Resources.toolStripBackgroundZoomOut_Image;
            ToolBackgroundZoomOut.ribbonButton.ImageOffset = 6;
            ToolBackgroundZoomOut.Name = "ToolBackgroundZoomOut";
            ToolBackgroundZoomOut.Padding = new Padding(0, 0, 0, 0);
            ToolBackgroundZoomOut.Margin = new Padding(0, 0, 0, 0);
            ToolBackgroundZoomOut.TipString = ToolBackgroundZoomOut.ToolTipText = "背景画像を縮小表示します。";

            // Layout is suspended so the many property changes below are laid out once rather than
            // after each one.
            panel.SuspendLayout();
            panel.GripStyle = ToolStripGripStyle.Hidden;
            panel.ImageScalingSize = new Size(32, 32);
            // The order fixes the tracker bar at index 1, which ToolBackgroundTrackerBarRemove and
            // ToolBackgroundTrackerBarAdd rely on.
            panel.Items.AddRange(new ToolStripItem[] {
                this.ToolBackgroundZoomOut,
                this.ToolBackgroundTrackerBar,
                this.ToolBackgroundZoomIn});
            panel.Location = new Point(0, 0);
            panel.Name = "ItiToolStripPanel";
            panel.Size = new Size(440, 40);
            panel.TabIndex = 0;
            panel.Text = "ItiToolStripPanel";

            panel.BackColor = Color.White;
            panel.Renderer = new ToolStripNoBorderRenderer();
            panel.Padding = new Padding(0, 0, 0, 0);

            // ResumeLayout(false) skips an immediate layout; the PerformLayout call that follows
            // then runs one full pass.
            panel.ResumeLayout(false);
            panel.PerformLayout();
            isToolBackgroundTrackerBarRemove = false;
        }

        /// <summary>
        /// Removes whatever item sits at index 1, relying on the tracker bar still being there as
        /// placed by the constructor; a second call while removed does nothing.
        /// </summary>
        public void ToolBackgroundTrackerBarRemove()
        {
            if (!isToolBackgroundTrackerBarRemove)
            {
                panel.Items.RemoveAt(1);
                isToolBackgroundTrackerBarRemove = true;
            }
        }

        /// <summary>
        /// Puts the same tracker bar instance back at index 1, between the two buttons; does
        /// nothing unless it was removed first.
        /// </summary>
        public void ToolBackgroundTrackerBarAdd()
        {
            if (isToolBackgroundTrackerBarRemove)
            {
                panel.Items.Insert(1, this.ToolBackgroundTrackerBar);
                isToolBackgroundTrackerBarRemove = false;
            }
        }

        /// <summary>
        /// Each of the three items is given the host's Enabled value before the base method raises
        /// EnabledChanged, so handlers see the items already updated.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            ToolBackgroundZoomOut.Enabled = this.Enabled;
            ToolBackgroundTrackerBar.Enabled = this.Enabled;
            ToolBackgroundZoomIn.Enabled = this.Enabled;
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// `as` returns null if Control is not a CustomToolStrip; the constructor always passes
        /// one, so this cast succeeds here.
        /// </summary>
        public CustomToolStrip panel
        {
            get
            {
                return Control as CustomToolStrip;
            }
        }
    }
    /// <summary>
    /// 様式設定画面背景の表データのメニューが含まれる背景のパネル
    /// </summary>
    public class ItiToolStripTablePanel : ToolStripControlHost
    {
        /// <summary>
        /// Same layout as the background host, but the slider is 80 pixels wide with a transparent
        /// back colour, and the buttons have a fixed 28 by 28 size.
        /// </summary>
        public Itipro.extension.ItiToolStripTrackerBar ToolTableTrackerBar;
        public ItiToolStripRibbonButton ToolTableZoomIn;
        public ItiToolStripRibbonButton ToolTableZoomOut;
        private bool isToolTableTrackerBarRemove;

        /// <summary>
        /// Follows the same build order as the background host; it does not override
        /// OnEnabledChanged, so disabling this host does not set Enabled on its items.
        /// </summary>
        public ItiToolStripTablePanel()
            : base(new CustomToolStrip(true))
        {
            ToolTableTrackerBar = new Itipro.extension.ItiToolStripTrackerBar();
            ToolTableTrackerBar.BarControl.SidePosImage = Properties.Resources.SidePosImage;
            ToolTableTrackerBar.BarControl.SidePosImageDisabled = Properties.Resources.SidePosImageDisabled;
            ToolTableTrackerBar.Margin = new Padding(0, 0, 0, 0);
            ToolTableTrackerBar.Name = "ToolTableTrackerBar";
            ToolTableTrackerBar.Size = new Size(80, 21);
            ToolTableTrackerBar.ToolTipText = "";
            ToolTableTrackerBar.BackColor = System.Drawing.Color.Transparent;

            ToolTableZoomIn = new ItiToolStripRibbonButton();
            ToolTableZoomIn.AutoSize = false;
            ToolTableZoomIn.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolTableZoomIn.ribbonButton.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_Image;
            ToolTableZoomIn.ribbonButton.ImageOffset = 6;
            ToolTableZoomIn.Name = "ToolTableZoomIn";
            ToolTableZoomIn.Size = new Size(28, 28);
            ToolTableZoomIn.Padding = new Padding(0, 0, 0, 0);
            ToolTableZoomIn.Margin = new Padding(0, 0, 0, 0);
            ToolTableZoomIn.TipString = ToolTableZoomIn.ToolTipText = "表データを拡大表示します。";

            ToolTableZoomOut = new ItiToolStripRibbonButton();
            ToolTableZoomOut.AutoSize = false;
            ToolTableZoomOut.DisplayStyle = ToolStripItemDisplayStyle.None;
            ToolTableZoomOut.ribbonButton.Image = BelneTo.Properties.Resources.toolStripBackgroundZoomOut_Image;
            ToolTableZoomOut.ribbonButton.ImageOffset = 6;
            ToolTableZoomOut.Name = "ToolTableZoomOut";
            ToolTableZoomOut.Size = new Size(28, 28);
            ToolTableZoomOut.Padding = new Padding(0, 0, 0, 0);
            ToolTableZoomOut.Margin = new Padding(0, 0, 0, 0);
            ToolTableZoomOut.TipString = ToolTableZoomOut.ToolTipText = "表データを縮小表示します。";

            panel.SuspendLayout();
            panel.GripStyle = ToolStripGripStyle.Hidden;
            panel.ImageScalingSize = new Size(32, 32);
            // The tracker bar lands at index 1, the position ToolTableTrackerBarRemove and
            // ToolTableTrackerBarAdd assume.
            panel.Items.AddRange(new ToolStripItem[] {
                this.ToolTableZoomOut,
                this.ToolTableTrackerBar,
                this.ToolTableZoomIn});
            panel.Location = new Point(0, 0);
            panel.Name = "ItiToolStripPanel";
            panel.Size = new Size(440, 40);
            panel.TabIndex = 0;
            panel.Text = "ItiToolStripPanel";

            panel.BackColor = System.Drawing.Color.White;
            panel.Renderer = new ToolStripNoBorderRenderer();
            panel.Padding = new Padding(0, 0, 0, 0);

            panel.ResumeLayout(false);
            panel.PerformLayout();
            isToolTableTrackerBarRemove = false;
        }

        /// <summary>
        /// Removes the item at index 1 only when the flag says the tracker bar is still in the
        /// strip.
        /// </summary>
        public void ToolTableTrackerBarRemove()
        {
            if (!isToolTableTrackerBarRemove)
            {
                panel.Items.RemoveAt(1);
                isToolTableTrackerBarRemove = true;
            }
        }

        /// <summary>
        /// Reinserts the stored tracker bar at index 1 only after a matching remove, keeping it
        /// between the zoom buttons.
        /// </summary>
        public void ToolTableTrackerBarAdd()
        {
            if (isToolTableTrackerBarRemove)
            {
                panel.Items.Insert(1, this.ToolTableTrackerBar);
                isToolTableTrackerBarRemove = false;
            }
        }
        /// <summary>
        /// Gives typed access to the hosted CustomToolStrip passed to the base constructor.
        /// </summary>
        public CustomToolStrip panel
        {
            get
            {
                return Control as CustomToolStrip;
            }
        }
    }
}
