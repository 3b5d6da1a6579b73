using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Background
{
    /// <summary>
    /// Floating holder of a tool strip dragged off its panel. It is a child window of the main
    /// frame: the strip sits under a title band at its top, and the main frame drags it by its
    /// mouse events and docks the strip back into a panel on release.
    /// </summary>
    public class DockingForm : Form
    {
        /// <summary>True while a tool strip floats in this form.</summary>
        public bool bSeperated = false;
        /// <summary>The panel the strip came from.</summary>
        public ToolStripPanel parentPanel = null;
        /// <summary>The strip's location in its panel when the last drag ended there.</summary>
        public Point toolOrgLocation;
        /// <summary>Where the mouse was pressed inside the form, kept while dragging.</summary>
        public Point ptInFormStart;

        public DockingForm()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = SystemColors.ActiveCaption;
        }

        /// <summary>Shows the form with its strip floating.</summary>
        public void ShowForm()
        {
            bSeperated = true;
            Show();
        }

        /// <summary>The strip has docked again: hides the empty form and takes it off the main frame.</summary>
        public void UnDock()
        {
            bSeperated = false;
            Hide();
            if (Parent != null)
                Parent.Controls.Remove(this);
        }
    }
}
