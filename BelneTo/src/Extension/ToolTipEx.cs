using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// ToolTip that can also show its text over a disabled control, which gets no mouse events,
    /// by laying a TransparentSheet over it while it is disabled.
    /// </summary>
    public class ToolTipEx : ToolTip
    {
        private Dictionary<Control, TransparentSheet> m_sheets = new Dictionary<Control, TransparentSheet>();
        private Dictionary<Control, string> m_texts = new Dictionary<Control, string>();

        public ToolTipEx()
        {
        }

        /// <summary>Adds the tip to cont; a form whose designer made no container passes null.</summary>
        public ToolTipEx(IContainer cont)
        {
            if (cont != null) cont.Add(this);
        }

        /// <summary>Sets the tip of ctrl, shown whether ctrl is enabled or not.</summary>
        public void SetToolTipWhenDisabled(Control ctrl, string text)
        {
            if (ctrl == null) return;
            if (!m_sheets.ContainsKey(ctrl))
            {
                m_sheets[ctrl] = new TransparentSheet();
                ctrl.EnabledChanged += new EventHandler(ctrl_StateChanged);
                ctrl.ParentChanged += new EventHandler(ctrl_StateChanged);
            }
            m_texts[ctrl] = text;
            SetToolTip(ctrl, text);
            UpdateSheet(ctrl);
        }

        private void ctrl_StateChanged(object sender, EventArgs e)
        {
            UpdateSheet((Control)sender);
        }

        private void UpdateSheet(Control ctrl)
        {
            TransparentSheet ts = m_sheets[ctrl];
            if (!ctrl.Enabled && ctrl.Parent != null)
            {
                ts.Bounds = ctrl.Bounds;
                if (ts.Parent != ctrl.Parent) ctrl.Parent.Controls.Add(ts);
                ts.BringToFront();
                SetToolTip(ts, m_texts[ctrl]);
            }
            else if (ts.Parent != null)
            {
                ts.Parent.Controls.Remove(ts);
            }
        }
    }
}
