/*
 * Supplies the floating property panel of the editor and two custom spreadsheet cell types.
 * ItiPrpDlgFrame places the property area under a row of placement-mode toggles. Its close handler
 * cancels every close, saves position and shown state into ItiRegistry.AutoValue, and hands
 * control back to ItiApp.MainFrame. A mouse-up on a selected toggle asks MainFrame.ProcessRectSet
 * before switching mode through toolStipItemClicked. CustomCellType gives the grid one multiline
 * EditCellControl as its editor, and CustomCheckCellType offers neither an editor nor reserved hit
 * areas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.Extension;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    /// <summary>
    /// Much of this panel's state lives outside it, in ItiRegistry.AutoValue and flags on
    /// ItiApp.MainFrame, so its handlers mostly read and write shared application state rather than
    /// fields of their own.
    /// </summary>
    public class ItiPrpDlgFrame : BelneTo.Extension.FormEx
    {
        #region ﾌｨｰﾙﾄﾞ
        // ﾌﾟﾛﾊﾟﾃｨｰﾊﾟﾈﾙ
        public System.Windows.Forms.Panel panelProperty;
        /// <summary>
        /// Set once from the constructor argument and not replaced afterwards.
        /// </summary>
        private Panel m_prpPanel = null;

        // ｲﾝｽﾀﾝｽ初期化完了したかどうかﾌﾗｸﾞ
        public bool m_bIsCreated = false;

        /// <summary>
        /// The object name box: in this layout it stands on the fixed sub tab, made when the
        /// panels are docked (DockPropertyAndObjList).
        /// </summary>
        public TextBoxEx txt_name
        {
            // Nothing is stored here; each read goes through ItiApp.MainFrame.form_view_fixsub, so
            // the box is reachable only once that tab exists.
            get { return ItiApp.MainFrame.form_view_fixsub.txt_name; }
        }

        #endregion

        #region ｺﾝﾎﾟｰﾈﾝﾄ
        public Label label1;
        private Panel panel3;
        /// <summary>
        /// All eight mode toggles share mozToolbar_MouseUp and mozToolbar_ItemSelected, and the
        /// handler tells them apart by comparing sender with each field by reference.
        /// </summary>
        public Itipro.extension.LabelEx toggleImageMode;
        public Itipro.extension.LabelEx toggleTextMode;
        public Itipro.extension.LabelEx toggleQrMode;
        public Itipro.extension.LabelEx toggleCheckMode;
        public Itipro.extension.LabelEx toggleTableMode;
        public Itipro.extension.LabelEx toggleLabelMode;
        public Itipro.extension.LabelEx toggleShapeMode;
        private Panel panel1;
        public Label label2;
        private ToolTipEx m_ToolTip = null;
        public Itipro.extension.LabelEx toggleBarCodeMode;
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region コントロール初期化
        /// <summary>
        /// The resource manager is keyed on the MainFrame type, not on this form.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(MainFrame));

        public ItiPrpDlgFrame(Panel prpPanel)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so every designer-built control already exists when
            // fonts are reset.
            BelneTo.MainClasses.BelneToLib.ResetControlFont(this);
            m_prpPanel = prpPanel;
            m_bIsCreated = true;
            // Sets the status key inherited from FormEx to the property-panel message id.
            m_strStatus = "USER_MESSAGE_PROPERTY";
            // Added to components so it is disposed together with them in Dispose.
            m_ToolTip = new ToolTipEx(components);

            // Delays are in milliseconds.
            m_ToolTip.AutoPopDelay = 5000;
            // The tip waits 500 ms before it first shows and 500 ms when the pointer moves between
            // toggles; once shown it stays for 5 s.
            m_ToolTip.InitialDelay = 500;
            m_ToolTip.ReshowDelay = 500;
            // Force the ToolTip text to be displayed whether or not the form is active.
            m_ToolTip.ShowAlways = true;
        }
        #endregion

        /// <summary>
        /// Only Location is restored here; the saved size is written by OnFormClosing and the Move
        /// handler but is not applied on load.
        /// </summary>
        private void ItiPrpDlgFrame_Load(object sender, EventArgs e)
        {
            // A saved location of (0,0) counts as "nothing saved", so a panel left exactly at the
            // screen origin opens at its default place.
            if (ItiRegistry.AutoValue.PropertyDialogPosition.Location.X != 0 || ItiRegistry.AutoValue.PropertyDialogPosition.Location.Y != 0)
                this.Location = ItiRegistry.AutoValue.PropertyDialogPosition.Location;
        }

        /// <summary>
        /// Closing is always cancelled at the end, so this form instance survives every close; only
        /// the saved state and m_bIsCreated change.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Initialize sets this back to 10 when the panel is reused.
            this.label2.Height = 0;
            // While a formula is being set up by picking objects, the close is refused and the
            // position is not saved.
            if (ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, BelneTo.Properties.Resources.MessageBoxTitle);
                e.Cancel = true;
                return;
            }

            // Location and current size are saved together, for every close that gets past the
            // formula check, including closes the user starts.
            ItiRegistry.AutoValue.PropertyDialogPosition = new Rectangle(
                this.Location,
                new Size(this.Width, this.Height));

            // Reset first, so a close the user starts always records 0.
            ItiRegistry.AutoValue.PropertyDialogShowed = 0;

            // Records 1 only when the close came from the system or while a file is closing and
            // the panel was on screen; a user close instead goes to ShowPropertyWnd.
            if ((e.CloseReason != CloseReason.UserClosing) || ItiApp.MainFrame.isFileClosing)
            {
                if (Visible == true)
                    ItiRegistry.AutoValue.PropertyDialogShowed = 1;
            }
            else
            {
                // For a user close nothing is hidden in this method; MainFrame.ShowPropertyWnd is
                // called instead.
                ItiApp.MainFrame.ShowPropertyWnd();
            }

            e.Cancel = true;

            // Cleared before UpdateToolStrip is called, so the refresh runs with the flag already
            // false.
            m_bIsCreated = false;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        /// <summary>
        /// The panel appears without taking focus from the window that opened it.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Activation sets both the property and the table panel flags on MainFrame together, and
        /// Deactivate clears both.
        /// </summary>
        private void ItiPrpDlgFrame_Activated(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }

        private void ItiPrpDlgFrame_Deactivate(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        private void ItiPrpDlgFrame_Move(object sender, EventArgs e)
        {
            // Moves before DialogValidated is true are not stored, so layout during setup cannot
            // overwrite the saved position.
            if (!DialogValidated) return;

            ItiRegistry.AutoValue.PropertyDialogPosition = new Rectangle(
                this.Location,
                new Size(this.Width, this.Height));
        }

        /// <summary>
        /// Wired to the selectionChanged event of every toggle but empty, so a selection change on
        /// its own starts no mode.
        /// </summary>
        public void mozToolbar_ItemSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles mouse-up from all eight toggles: it checks the button and Selected state, asks
        /// ProcessRectSet whether a mode may start, then maps the toggle to a mode number and an
        /// operation log code for toolStipItemClicked.
        /// </summary>
        public void mozToolbar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Only a left click on a toggle that is already selected starts a placement mode.
            if (!(sender as Itipro.extension.LabelEx).Selected) return;

            // If ProcessRectSet refuses the toggle, every mode toggle is cleared so none stays
            // highlighted.
            if (!ItiApp.MainFrame.ProcessRectSet(sender))
            {
                toggleTextMode.Selected = false;
                toggleCheckMode.Selected = false;
                toggleImageMode.Selected = false;
                toggleShapeMode.Selected = false;
                toggleLabelMode.Selected = false;
                toggleTableMode.Selected = false;
                toggleQrMode.Selected = false;
                toggleBarCodeMode.Selected = false;


            }
            else
            {
                // Stays -1 if the sender is none of the toggles below; no toggle uses 1.
                int nNo = -1;
                // Example: a click on toggleQrMode gives nNo 7 and sets g_nOpLog to 110 before
                // toolStipItemClicked is called.
                if (sender == toggleTextMode)
                {
                    nNo = 0;
                    // Text mode writes -1 into the global operation log code, while every other
                    // toggle writes a positive code.
                    ItiApp.g_nOpLog = -1;
                }
                else if (sender == toggleCheckMode)
                {
                    nNo = 2;
                    ItiApp.g_nOpLog = 82;
                }
                else if (sender == toggleShapeMode)
                {
                    nNo = 3;
                    ItiApp.g_nOpLog = 86;
                }
                else if (sender == toggleImageMode)
                {
                    nNo = 4;
                    ItiApp.g_nOpLog = 90;
                }
                else if (sender == toggleTableMode)
                {
                    nNo = 5;
                    ItiApp.g_nOpLog = 97;
                }
                else if (sender == toggleLabelMode)
                {
                    // The confirmation dialog is modal and finishes before the label mode is
                    // passed on.
                    if (ItiRegistry.AutoValue.AutoShowConfirmLabelObj)
                    {
                        ConfirmLabelObject cSheet = new ConfirmLabelObject();
                        cSheet.ShowDialog(ItiApp.MainFrame);
                    }
                    nNo = 6;
                    ItiApp.g_nOpLog = 109;
                }
                else if (sender == toggleQrMode)
                {
                    nNo = 7;
                    ItiApp.g_nOpLog = 110;
                }
                else if (sender == toggleBarCodeMode)
                {
                    nNo = 8;
                    ItiApp.g_nOpLog = 112;
                }
                // Only nNo and the sender are passed; g_nOpLog has already been written to the
                // global before this call.
                ItiApp.MainFrame.toolStipItemClicked(sender, nNo);
                // Focus returns to the workspace, when there is one, after the mode switch.
                if (ItiApp.MainFrame.Workspace != null)
                    ItiApp.MainFrame.Workspace.Focus();
            }
        }

        /// <summary>
        /// Restores label2 to 10 pixels, undoing the zero height OnFormClosing sets, so the strip
        /// docked at the bottom under the property area takes space again.
        /// </summary>
        public void Initialize()
        {
            this.label2.Height = 10;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelProperty = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toggleBarCodeMode = new Itipro.extension.LabelEx();
            this.toggleImageMode = new Itipro.extension.LabelEx();
            this.toggleTextMode = new Itipro.extension.LabelEx();
            this.toggleQrMode = new Itipro.extension.LabelEx();
            this.toggleCheckMode = new Itipro.extension.LabelEx();
            this.toggleTableMode = new Itipro.extension.LabelEx();
            this.toggleLabelMode = new Itipro.extension.LabelEx();
            this.toggleShapeMode = new Itipro.extension.LabelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProperty
            // 
            this.panelProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panelProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProperty.Location = new System.Drawing.Point(0, 0);
            this.panelProperty.Margin = new System.Windows.Forms.Padding(0);
            this.panelProperty.Name = "panelProperty";
            this.panelProperty.Size = new System.Drawing.Size(412, 404);
            this.panelProperty.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(0, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 404);
            this.label1.TabIndex = 0;
            this.label1.Text = "オブジェクトを選択すると\r\n関連する設定項目が表示されます";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel3.Controls.Add(this.toggleBarCodeMode);
            this.panel3.Controls.Add(this.toggleImageMode);
            this.panel3.Controls.Add(this.toggleTextMode);
            this.panel3.Controls.Add(this.toggleQrMode);
            this.panel3.Controls.Add(this.toggleCheckMode);
            this.panel3.Controls.Add(this.toggleTableMode);
            this.panel3.Controls.Add(this.toggleLabelMode);
            this.panel3.Controls.Add(this.toggleShapeMode);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(412, 103);
            this.panel3.TabIndex = 11;
            // 
            // toggleBarCodeMode
            // 
            this.toggleBarCodeMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleBarCodeMode.Checkable = false;
            this.toggleBarCodeMode.Checked = false;
            this.toggleBarCodeMode.Image = Properties.Resources.modebarcode1;
            this.toggleBarCodeMode.ImageDisabled = null;
            this.toggleBarCodeMode.ImageDown = Properties.Resources.modebarcode3;
            this.toggleBarCodeMode.ImageDownChecked = Properties.Resources.modebarcode3;
            this.toggleBarCodeMode.ImageHover = Properties.Resources.modebarcode2;
            this.toggleBarCodeMode.ImageHoverChecked = Properties.Resources.modebarcode3;
            this.toggleBarCodeMode.ImageNormal = Properties.Resources.modebarcode1;
            this.toggleBarCodeMode.ImageNormalChecked = Properties.Resources.modebarcode3;
            this.toggleBarCodeMode.Location = new System.Drawing.Point(301, 46);
            this.toggleBarCodeMode.Name = "toggleBarCodeMode";
            this.toggleBarCodeMode.Selectable = true;
            this.toggleBarCodeMode.Selected = false;
            this.toggleBarCodeMode.Size = new System.Drawing.Size(94, 36);
            this.toggleBarCodeMode.TabIndex = 6;
            this.toggleBarCodeMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleBarCodeMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleImageMode
            // 
            this.toggleImageMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleImageMode.Checkable = false;
            this.toggleImageMode.Checked = false;
            this.toggleImageMode.Image = Properties.Resources.modeimage1;
            this.toggleImageMode.ImageDisabled = null;
            this.toggleImageMode.ImageDown = Properties.Resources.modeimage3;
            this.toggleImageMode.ImageDownChecked = Properties.Resources.modeimage3;
            this.toggleImageMode.ImageHover = Properties.Resources.modeimage2;
            this.toggleImageMode.ImageHoverChecked = Properties.Resources.modeimage3;
            this.toggleImageMode.ImageNormal = Properties.Resources.modeimage1;
            this.toggleImageMode.ImageNormalChecked = Properties.Resources.modeimage3;
            this.toggleImageMode.Location = new System.Drawing.Point(301, 8);
            this.toggleImageMode.Name = "toggleImageMode";
            this.toggleImageMode.Selectable = true;
            this.toggleImageMode.Selected = false;
            this.toggleImageMode.Size = new System.Drawing.Size(94, 36);
            this.toggleImageMode.TabIndex = 4;
            this.toggleImageMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleImageMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleTextMode
            // 
            this.toggleTextMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleTextMode.Checkable = false;
            this.toggleTextMode.Checked = false;
            this.toggleTextMode.Image = Properties.Resources.modetext1;
            this.toggleTextMode.ImageDisabled = null;
            this.toggleTextMode.ImageDown = Properties.Resources.modetext3;
            this.toggleTextMode.ImageDownChecked = Properties.Resources.modetext3;
            this.toggleTextMode.ImageHover = Properties.Resources.modetext2;
            this.toggleTextMode.ImageHoverChecked = Properties.Resources.modetext3;
            this.toggleTextMode.ImageNormal = Properties.Resources.modetext1;
            this.toggleTextMode.ImageNormalChecked = Properties.Resources.modetext3;
            this.toggleTextMode.Location = new System.Drawing.Point(12, 8);
            this.toggleTextMode.Name = "toggleTextMode";
            this.toggleTextMode.Selectable = true;
            this.toggleTextMode.Selected = false;
            this.toggleTextMode.Size = new System.Drawing.Size(94, 37);
            this.toggleTextMode.TabIndex = 0;
            this.toggleTextMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleTextMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleQrMode
            // 
            this.toggleQrMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleQrMode.Checkable = false;
            this.toggleQrMode.Checked = false;
            this.toggleQrMode.Image = Properties.Resources.modeqr1;
            this.toggleQrMode.ImageDisabled = null;
            this.toggleQrMode.ImageDown = Properties.Resources.modeqr3;
            this.toggleQrMode.ImageDownChecked = Properties.Resources.modeqr3;
            this.toggleQrMode.ImageHover = Properties.Resources.modeqr2;
            this.toggleQrMode.ImageHoverChecked = Properties.Resources.modeqr3;
            this.toggleQrMode.ImageNormal = Properties.Resources.modeqr1;
            this.toggleQrMode.ImageNormalChecked = Properties.Resources.modeqr3;
            this.toggleQrMode.Location = new System.Drawing.Point(205, 46);
            this.toggleQrMode.Name = "toggleQrMode";
            this.toggleQrMode.Selectable = true;
            this.toggleQrMode.Selected = false;
            this.toggleQrMode.Size = new System.Drawing.Size(94, 36);
            this.toggleQrMode.TabIndex = 5;
            this.toggleQrMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleQrMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleCheckMode
            // 
            this.toggleCheckMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleCheckMode.Checkable = false;
            this.toggleCheckMode.Checked = false;
            this.toggleCheckMode.Image = Properties.Resources.modecheck1;
            this.toggleCheckMode.ImageDisabled = null;
            this.toggleCheckMode.ImageDown = Properties.Resources.modecheck3;
            this.toggleCheckMode.ImageDownChecked = Properties.Resources.modecheck3;
            this.toggleCheckMode.ImageHover = Properties.Resources.modecheck2;
            this.toggleCheckMode.ImageHoverChecked = Properties.Resources.modecheck3;
            this.toggleCheckMode.ImageNormal = Properties.Resources.modecheck1;
            this.toggleCheckMode.ImageNormalChecked = Properties.Resources.modecheck3;
            this.toggleCheckMode.Location = new System.Drawing.Point(109, 8);
            this.toggleCheckMode.Name = "toggleCheckMode";
            this.toggleCheckMode.Selectable = true;
            this.toggleCheckMode.Selected = false;
            this.toggleCheckMode.Size = new System.Drawing.Size(94, 36);
            this.toggleCheckMode.TabIndex = 0;
            this.toggleCheckMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleCheckMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleTableMode
            // 
            this.toggleTableMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleTableMode.Checkable = false;
            this.toggleTableMode.Checked = false;
            this.toggleTableMode.Image = Properties.Resources.modetable1;
            this.toggleTableMode.ImageDisabled = null;
            this.toggleTableMode.ImageDown = Properties.Resources.modetable3;
            this.toggleTableMode.ImageDownChecked = Properties.Resources.modetable3;
            this.toggleTableMode.ImageHover = Properties.Resources.modetable2;
            this.toggleTableMode.ImageHoverChecked = Properties.Resources.modetable3;
            this.toggleTableMode.ImageNormal = Properties.Resources.modetable1;
            this.toggleTableMode.ImageNormalChecked = Properties.Resources.modetable3;
            this.toggleTableMode.Location = new System.Drawing.Point(12, 46);
            this.toggleTableMode.Name = "toggleTableMode";
            this.toggleTableMode.Selectable = true;
            this.toggleTableMode.Selected = false;
            this.toggleTableMode.Size = new System.Drawing.Size(94, 36);
            this.toggleTableMode.TabIndex = 1;
            this.toggleTableMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleTableMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleLabelMode
            // 
            this.toggleLabelMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleLabelMode.Checkable = false;
            this.toggleLabelMode.Checked = false;
            this.toggleLabelMode.Image = Properties.Resources.modelabel1;
            this.toggleLabelMode.ImageDisabled = null;
            this.toggleLabelMode.ImageDown = Properties.Resources.modelabel3;
            this.toggleLabelMode.ImageDownChecked = Properties.Resources.modelabel3;
            this.toggleLabelMode.ImageHover = Properties.Resources.modelabel2;
            this.toggleLabelMode.ImageHoverChecked = Properties.Resources.modelabel3;
            this.toggleLabelMode.ImageNormal = Properties.Resources.modelabel1;
            this.toggleLabelMode.ImageNormalChecked = Properties.Resources.modelabel3;
            this.toggleLabelMode.Location = new System.Drawing.Point(109, 46);
            this.toggleLabelMode.Name = "toggleLabelMode";
            this.toggleLabelMode.Selectable = true;
            this.toggleLabelMode.Selected = false;
            this.toggleLabelMode.Size = new System.Drawing.Size(94, 36);
            this.toggleLabelMode.TabIndex = 3;
            this.toggleLabelMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleLabelMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // toggleShapeMode
            // 
            this.toggleShapeMode.BackColor = System.Drawing.Color.Transparent;
            this.toggleShapeMode.Checkable = false;
            this.toggleShapeMode.Checked = false;
            this.toggleShapeMode.Image = Properties.Resources.modeshape1;
            this.toggleShapeMode.ImageDisabled = null;
            this.toggleShapeMode.ImageDown = Properties.Resources.modeshape3;
            this.toggleShapeMode.ImageDownChecked = Properties.Resources.modeshape3;
            this.toggleShapeMode.ImageHover = Properties.Resources.modeshape2;
            this.toggleShapeMode.ImageHoverChecked = Properties.Resources.modeshape3;
            this.toggleShapeMode.ImageNormal = Properties.Resources.modeshape1;
            this.toggleShapeMode.ImageNormalChecked = Properties.Resources.modeshape3;
            this.toggleShapeMode.Location = new System.Drawing.Point(205, 8);
            this.toggleShapeMode.Name = "toggleShapeMode";
            this.toggleShapeMode.Selectable = true;
            this.toggleShapeMode.Selected = false;
            this.toggleShapeMode.Size = new System.Drawing.Size(94, 36);
            this.toggleShapeMode.TabIndex = 2;
            this.toggleShapeMode.selectionChanged += new System.EventHandler(this.mozToolbar_ItemSelected);
            this.toggleShapeMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mozToolbar_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.panelProperty);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 103);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 404);
            this.panel1.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 404);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(412, 0);
            this.label2.TabIndex = 3;
            // 
            // ItiPrpDlgFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 507);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel3);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Icon = Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(428, 10000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(428, 507);
            this.Name = "ItiPrpDlgFrame";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ItiPrpDlgFrame";
            this.Activated += new System.EventHandler(this.ItiPrpDlgFrame_Activated);
            this.Deactivate += new System.EventHandler(this.ItiPrpDlgFrame_Deactivate);
            this.Load += new System.EventHandler(this.ItiPrpDlgFrame_Load);
            this.Move += new System.EventHandler(this.ItiPrpDlgFrame_Move);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Spread text cell type whose editor is a multiline, non-wrapping EditCellControl. The
    /// parameterless constructor builds that editor at once.
    /// </summary>
    [Serializable()]
    public class CustomCellType : GeneralCellType, ISerializable
    {
        /// <summary>
        /// Public, so assigning it replaces the editor that GetEditorControl returns next.
        /// </summary>
        public EditCellControl editControl = null;
        public CustomCellType()
        {
            CreateEditControl();
        }

        public void CreateEditControl()
        {
            this.editControl = new EditCellControl();
            // Multiline with no wrapping keeps a long line on one row; each row break is an
            // explicit \r\n in the text.
            this.editControl.Multiline = true;
            this.editControl.WordWrap = false;
            this.editControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editControl.EditKeyDown);
        }

        /// <summary>
        /// This constructor creates no editor; GetEditorControl builds one on first use.
        /// </summary>
        protected CustomCellType(SerializationInfo info, StreamingContext ctx)
        {

        }

        /// <summary>
        /// One editor instance is shared by every cell that uses this cell type.
        /// </summary>
        public override Control GetEditorControl(FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
        {
            // Repeats the settings of CreateEditControl, so a change to one needs the same change
            // in the other to keep both editors alike.
            if (editControl == null)
            {
                editControl = new EditCellControl();
                editControl.Multiline = true;
                editControl.WordWrap = false;
                editControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editControl.EditKeyDown);
            }
            return this.editControl;
        }


    }

    /// <summary>
    /// Check box cells drawn by the base class, for which the cell claims no click location and
    /// opens no editor.
    /// </summary>
    [Serializable()]
    public class CustomCheckCellType : FarPoint.Win.Spread.CellType.CheckBoxCellType, ISerializable
    {
        public CustomCheckCellType()
        {
        }

        protected CustomCheckCellType(SerializationInfo info, StreamingContext ctx)
        {

        }

        /// <summary>
        /// No part of the cell counts as a reserved hit area.
        /// </summary>
        public override Object IsReservedLocation(Graphics g, int x, int y, Rectangle rc, FarPoint.Win.Spread.Appearance appearance, object value, float zoomFactor)
        {
            return null;
        }
        /// <summary>
        /// No editor control is offered for these cells.
        /// </summary>
        public override Control GetEditorControl(FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
        {
            return null;
        }

    }

    /// <summary>
    /// Bordered text box used as the grid editor; Enter handling lives in EditKeyDown.
    /// </summary>
    public class EditCellControl : TextBoxEx
    {
        public EditCellControl()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        public void EditKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Acts only when called with a null sender, so Enter key events raised by the control
            // itself insert nothing.
            if (e.KeyValue == 13 && sender == null)
            {
                // The break goes in at the caret and any selected text is kept. Example: "ab" with
                // the caret at 1 becomes "a\r\nb" with the caret at 3.
                int nPos = this.SelectionStart;
                // With empty text the result is "\r\n" and the caret moves to 2.
                if (this.Text.Length == 0) this.Text += "\r\n"; else
                {
                    // Example: text "abc" with the caret at 3 gives Substring(0,3) "abc" and
                    // Substring(3) "", so the text becomes "abc\r\n" and the caret moves to 5.
                    string strText = this.Text.Substring(0, nPos);
                    strText += "\r\n" + this.Text.Substring(nPos);
                    this.Text = strText;
                }
                // Adding 2 steps over the two characters \r and \n, so the caret sits just after
                // the inserted break.
                this.SelectionStart = nPos + 2;
            }
        }
    }
}
