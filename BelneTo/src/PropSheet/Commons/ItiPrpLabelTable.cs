/*
 * A property page built in code on a white panel. base.InitForm finds the panel by its name, and
 * PropertyContainer hands it out. RestoreProperties gathers the label tables from the view's
 * selection and loads the first one's values while IsLoading is set, so the CheckedChanged
 * handlers don't write those values back. A later change to a checkbox is applied to every
 * gathered table and marks the document modified. The name box belongs to the main frame's
 * form_view_fixsub; this page saves its text on focus and puts it back on leave if the document
 * refuses the new name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Property page of the label table: shows its columns and rows, and sets whether the
    /// selected label tables are printed and whether their region is locked. The name is edited
    /// in the fixed sub tab, as for the other objects.
    /// </summary>
    internal class ItiPrpLabelTable : Form4Prop, InterfaceObjectProperty
    {
        /// <summary>
        /// Rebuilt by each RestoreProperties call, this holds the selected label tables that
        /// checkbox changes are applied to.
        /// </summary>
        private List<ItiLabelTable> m_listLabelTables = new List<ItiLabelTable>();
        /// <summary>
        /// The name box's text at the moment it got focus, put back when a new name is refused.
        /// </summary>
        private string strTxtName;
        private Panel tmpPanelMain = new Panel();
        private Label labelCells = new Label();
        private CheckBox chk_print = new CheckBox();
        private CheckBox chk_fix = new CheckBox();

        public ItiPrpLabelTable()
        {
            // This name must match the string passed to base.InitForm below.
            tmpPanelMain.Name = "tmpPanelMain";
            tmpPanelMain.Bounds = new Rectangle(0, 0, 380, 110);
            tmpPanelMain.BackColor = Color.White;
            labelCells.Bounds = new Rectangle(12, 12, 350, 20);
            chk_print.Text = "印刷する";
            chk_print.Bounds = new Rectangle(12, 44, 200, 24);
            chk_print.CheckedChanged += new EventHandler(chk_print_CheckedChanged);
            chk_fix.Text = "位置とサイズを固定する";
            chk_fix.Bounds = new Rectangle(12, 74, 200, 24);
            chk_fix.CheckedChanged += new EventHandler(chk_fix_CheckedChanged);
            tmpPanelMain.Controls.AddRange(new Control[] { labelCells, chk_print, chk_fix });
            Controls.Add(tmpPanelMain);
            base.InitForm("tmpPanelMain");
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>
        /// True while RestoreProperties fills the controls; both checkbox handlers return early
        /// while it is set.
        /// </summary>
        public bool IsLoading { get; set; }

        public Control PropertyContainer
        {
            get { return tmpPanelMain; }
        }

        public Type GetOwnerItiDrawObjectType()
        {
            return typeof(ItiLabelTable);
        }

        public void RestoreProperties()
        {
            IsLoading = true;
            // The list is cleared before it is refilled. A selection without label tables leaves
            // it empty, and UpdateControls then disables both checkboxes.
            m_listLabelTables.Clear();
            foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (obj is ItiLabelTable) m_listLabelTables.Add(obj as ItiLabelTable);
            }
            if (m_listLabelTables.Count > 0)
            {
                ItiLabelTable first = m_listLabelTables[0];
                // Only the first table's values are shown. When tables with different values are
                // selected, a change to a checkbox sets them all alike. For example, 3 columns and
                // 10 rows show as "3 列 × 10 行".
                labelCells.Text = string.Format("{0} 列 × {1} 行", first.m_nNumColumns, first.m_nNumRows);
                chk_print.Checked = first.IsPrinted;
                chk_fix.Checked = first.SetLockRegion;
                // With several tables selected, the name box is emptied because no single name
                // applies, and UpdateControls then disables it.
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_listLabelTables.Count == 1 ? first.Name : "";
            }
            UpdateControls();
            IsLoading = false;
        }

        public void UpdateControls()
        {
            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = (m_listLabelTables.Count == 1);
            // Both checkboxes are enabled only while at least one label table is gathered.
            chk_print.Enabled = chk_fix.Enabled = (m_listLabelTables.Count > 0);
        }

        public void VisibleChanged(bool bShow)
        {
            // The page has nothing to set up or release when shown or hidden.
        }

        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the write-back while RestoreProperties sets Checked from the first table.
            if (IsLoading) return;
            foreach (ItiLabelTable table in m_listLabelTables)
                table.IsPrinted = chk_print.Checked;
            Changed();
        }

        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            foreach (ItiLabelTable table in m_listLabelTables)
                table.SetLockRegion = chk_fix.Checked;
            Changed();
        }

        private void Changed()
        {
            // Marks the document modified, then updates the tool strip and repaints the workspace
            // so the change shows at once.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        public void txt_name_TextChanged(object sender, EventArgs e)
        {
            // The name is checked when the box loses focus.
        }

        public void txt_name_GotFocus(object sender, EventArgs e)
        {
            // Saves the name as it was before editing, for LostFocus to put back.
            if (ItiApp.MainFrame.form_view_fixsub != null)
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
        }

        public void txt_name_LostFocus(object sender, EventArgs e)
        {
            // The name is checked only when exactly one table is selected; with none or several,
            // the box is disabled anyway.
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.form_view_fixsub == null || m_listLabelTables.Count != 1) return;
            // A refused name reverts to the text saved in GotFocus.
            if (!ItiApp.MainFrame.Document.IsNameChangable(m_listLabelTables[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text))
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
        }

        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves the focus away, so LostFocus checks the name.
            if (e.KeyCode == Keys.Return) tmpPanelMain.Focus();
        }
    }
}
