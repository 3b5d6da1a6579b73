using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Base of the floating tool windows (property, object list, fixed-print windows). InitForm makes
    /// the wide caption labels of a page light up while the pointer is over them.
    /// </summary>
    public class FormEx : Form
    {
        /// <summary>Key of the status-bar message that belongs to this window.</summary>
        protected string m_strStatus = "";

        /// <summary>
        /// False while the owner sets the window up and shows it; moves are saved only once true.
        /// </summary>
        public bool DialogValidated;

        /// <summary>The page panel named in InitForm.</summary>
        protected Control m_panelMain = null;

        /// <summary>Caption labels (LabelEx wider than 350 pixels) of the page.</summary>
        protected List<Control> lstLabel = new List<Control>();

        /// <summary>Finds the page panel by name and hooks MouseMove of every control on it.</summary>
        public void InitForm(string name)
        {
            Control[] found = Controls.Find(name, true);
            if (found.Length == 0) return;
            m_panelMain = found[0];
            RetrieveControl(m_panelMain);
            m_panelMain.MouseMove += new MouseEventHandler(panelMain_MouseMove);
        }

        private void RetrieveControl(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is Itipro.extension.LabelEx && ctrl.Width > 350) lstLabel.Add(ctrl);
                else ctrl.MouseMove += new MouseEventHandler(ctrl_MouseMove);
                RetrieveControl(ctrl);
            }
        }

        private void panelMain_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (Control c in lstLabel) ((Itipro.extension.LabelEx)c).LabelEx_MouseLeave(sender, e);
        }

        /// <summary>Lights the caption under the pointer and clears the others.</summary>
        public virtual void ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            Control sc = sender as Control;
            if (m_panelMain == null || sc == null) return;
            Point pt = m_panelMain.PointToClient(sc.PointToScreen(e.Location));
            foreach (Control c in lstLabel)
            {
                if (m_panelMain.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Contains(pt))
                    ((Itipro.extension.LabelEx)c).LabelEx_MouseHover(sender, e);
                else
                    ((Itipro.extension.LabelEx)c).LabelEx_MouseLeave(sender, e);
            }
        }
    }
}
