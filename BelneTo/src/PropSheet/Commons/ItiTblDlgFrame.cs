/*
 * Hosts table controls in a separate window that reopens where it was last placed. When the user
 * closes it, the window hands every child control back to the panel given to its constructor.
 * Position and a showing flag are written to ItiRegistry.AutoValue on activation and on closing,
 * and the load handler reads the position back. While the main spread has one sheet with whole
 * rows selected, Up and Down in this window move that selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneToLib =  BelneTo.MainClasses.BelneToLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace BelneTo.PropSheet.Commons
{
    public partial class ItiTblDlgFrame : Form
    {
        /// <summary>
        /// Public flag, true once a constructor finishes and cleared when the user closes the
        /// window.
        /// </summary>
        public Boolean m_bIsCreated = false;
        /// <summary>
        /// Panel that receives the controls on a user close; only the Panel constructor sets it.
        /// </summary>
        private Panel m_prpPanel = null;
        private bool bShowPanel = false;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelneTo.MainFrame));

        public ItiTblDlgFrame (Panel prpPanel)
        {
            InitializeComponent();

            BelneToLib.ResetControlFont(this);

            m_prpPanel = prpPanel;

            m_bIsCreated = true;
        }

        public ItiTblDlgFrame()
        {
            InitializeComponent();

            BelneToLib.ResetControlFont(this);

            m_bIsCreated = true;
        }

        private void ItiTblDlgFrame_Load(object sender, EventArgs e)
        {
            // A stored location of exactly (0, 0) counts as nothing saved, so the form keeps its
            // default start position; (0, 5) or (12, 0) are applied.
            if (ItiRegistry.AutoValue.TableDialogPosition.Location.X == 0
                && ItiRegistry.AutoValue.TableDialogPosition.Location.Y == 0)
            {
                return;
            }

            this.Location = ItiRegistry.AutoValue.TableDialogPosition.Location;
        }

        private void ItiTblDlgFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stored before the close reason is checked, so both paths below save the last
            // position and size.
            ItiRegistry.AutoValue.TableDialogPosition = new Rectangle(this.Location, this.Size);

            // Closes not started by the user, such as application exit or system shutdown, go
            // ahead and the table is recorded as still showing.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                ItiRegistry.AutoValue.TableDialogShowed = 1;
                e.Cancel = false;
                return;
            }

            // The showing flag stays 1 only for a close made while ItiApp.IsUserInteractive is set,
            // as a page switch does so that the next page shows the window again; otherwise it is
            // cleared.
            if (e.CloseReason==CloseReason.UserClosing && ItiApp.IsUserInteractive) {
                ItiRegistry.AutoValue.TableDialogShowed = 1;
            } else ItiRegistry.AutoValue.TableDialogShowed = 0;
            

            // The controls go back to the panel while the form still exists, and the cancel is
            // lifted afterwards so the close completes.
            e.Cancel = true;
            m_bIsCreated = false;
            ItiApp.MainFrame.UpdateToolStrip();
            // Runs between the main frame's tool strip update and restore, and the back screen is
            // then resized for the layout with the controls back in the panel.
            DropToPanel();
            ItiApp.MainFrame.RestoreToolStrip();
            ItiApp.MainFrame.ResizeBackScreen(sender, e);
            e.Cancel = false;
        }

        private void DropToPanel()
        {
            // If the panel has no parent, the controls stay in this form.
            SplitContainer parent = (SplitContainer)m_prpPanel.Parent;
            if (parent == null)
            {
                return; //パネル消失をいしたキャンセル処理。
            }

            // Every control still in the panel is first pulled into this form, so the passes below
            // put the whole set back in a fixed order.
            while (this.m_prpPanel.Controls.Count > 0)
            {
                this.Controls.Add(this.m_prpPanel.Controls[0]);
            }

            // Adding a control to the panel removes it from this form's collection. The pass order
            // (spreads, split containers, spreads again, tool strips, menu strips) sets their
            // order in the panel, which WinForms uses for z-order and docking.
            for(int i = 0; i < this.Controls.Count; i++){
                if (this.Controls[i] is FpSpread)
                {
                    m_prpPanel.Controls.Add(this.Controls[i]);
                }
            }

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is SplitContainer)
                {
                    m_prpPanel.Controls.Add(this.Controls[i]);
                }
            }
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is FpSpread)
                {
                    m_prpPanel.Controls.Add(this.Controls[i]);
                }
            }
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ToolStrip)
                {
                    m_prpPanel.Controls.Add(this.Controls[i]);
                }
            }
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is MenuStrip)
                {
                    m_prpPanel.Controls.Add(this.Controls[i]);
                }
            }


            // Whatever no typed pass moved goes last, so the form ends with no child controls.
            while (this.Controls.Count > 0)
            {
                m_prpPanel.Controls.Add(this.Controls[0]);
            }

            // bShowPanel stays false in this class, so Panel2 of the split container is collapsed.
            parent.Panel2Collapsed = !bShowPanel;
            ItiApp.MainFrame.m_bIsTablePanelDocked = false;
		}

        /// <summary>
        /// Lets the window appear without taking focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Acts only when the main spread has one sheet and its first selection has Column and
            // ColumnCount of -1, meaning whole rows are selected.
            if(ItiApp.MainFrame.SpreadMain.Sheets.Count == 1){
                CellRange range = ItiApp.MainFrame.SpreadMain.Sheets[0].GetSelection(0);
                int activeRow = ItiApp.MainFrame.SpreadMain.Sheets[0].ActiveRowIndex;
                if (range != null && range.ColumnCount == -1 && range.Column == -1)
                {
                    // Up steps back one row, held at 0. The row becomes active, is added as a
                    // full-row selection and scrolled to the centre, and returning true consumes
                    // the key.
                    if (keyData == Keys.Up)
                    {
                        activeRow--;
                        activeRow = Math.Max(0, activeRow);
                        ItiApp.MainFrame.SpreadMain.Sheets[0].ActiveRowIndex = activeRow;
                        ItiApp.MainFrame.SpreadMain.Sheets[0].AddSelection(activeRow, -1, 1, -1);
                        ItiApp.MainFrame.SpreadMain.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        return true;
                    }
                    else if (keyData == Keys.Down)
                    {
                        activeRow++;
                        // Down is capped at RowCount - 1: with 10 rows, from row 9 it stays at 9.
                        activeRow = Math.Min(ItiApp.MainFrame.SpreadMain.Sheets[0].RowCount - 1, activeRow);
                        ItiApp.MainFrame.SpreadMain.Sheets[0].ActiveRowIndex = activeRow;
                        ItiApp.MainFrame.SpreadMain.Sheets[0].AddSelection(activeRow, -1, 1, -1);
                        ItiApp.MainFrame.SpreadMain.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        return true;
                    }
                }
            }
            
            // Any other key, or a sheet without a whole-row selection, gets the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ItiTblDlgFrame_Activated(object sender, EventArgs e)
        {
            // Each activation marks the window as showing and saves its bounds, so the registry
            // holds them even before any close.
            ItiApp.MainFrame.bIsTablePanelFocused = true;
            ItiRegistry.AutoValue.TableDialogShowed = 1;
            ItiRegistry.AutoValue.TableDialogPosition = new Rectangle(this.Location, this.Size);
        }

        private void ItiTblDlgFrame_Deactivate(object sender, EventArgs e)
        {
            // Only the focus flag is cleared; the showing flag and position stay as saved.
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }
       
    }
}
