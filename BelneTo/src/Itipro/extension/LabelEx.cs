using System;
using System.Drawing;
using System.Windows.Forms;

namespace Itipro.extension
{
    /// <summary>
    /// Image label used as a button, tab or check box. The shown image follows the state:
    /// normal, hover, down or disabled, each with a variant for the selected (checked) state.
    /// Selected and Checked are one state. A click toggles it when Selectable or Checkable is set.
    /// </summary>
    public class LabelEx : Label
    {
        /// <summary>
        /// When false, a change of the state raises no selectionChanged, so code can set the
        /// state without running the handlers.
        /// </summary>
        public bool processHandle = true;

        /// <summary>Raised with LabelExSelectionChangeEventArgs when the state changes.</summary>
        public event EventHandler selectionChanged;

        private bool m_bSelected;
        private bool m_bHover;
        private bool m_bDown;

        public bool Selectable { get; set; }
        public bool Checkable { get; set; }
        public Image ImageNormal { get; set; }
        public Image ImageHover { get; set; }
        public Image ImageDown { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageNormalChecked { get; set; }
        public Image ImageHoverChecked { get; set; }
        public Image ImageDownChecked { get; set; }

        public bool Selected
        {
            get { return m_bSelected; }
            set
            {
                bool changed = m_bSelected != value;
                m_bSelected = value;
                UpdateImage();
                if (changed && processHandle && selectionChanged != null)
                {
                    LabelExSelectionChangeEventArgs args = new LabelExSelectionChangeEventArgs();
                    selectionChanged(this, args);
                    // A handler that refuses the change puts the state back.
                    if (args.processNotAllowed)
                    {
                        m_bSelected = !value;
                        UpdateImage();
                    }
                }
            }
        }

        public bool Checked
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public void LabelEx_MouseHover(object sender, EventArgs e)
        {
            m_bHover = true;
            UpdateImage();
        }

        public void LabelEx_MouseLeave(object sender, EventArgs e)
        {
            m_bHover = false;
            m_bDown = false;
            UpdateImage();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            LabelEx_MouseHover(this, e);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            LabelEx_MouseLeave(this, e);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bDown = true;
                if (Selectable || Checkable) Selected = !Selected;
                else UpdateImage();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_bDown = false;
            UpdateImage();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Shows the image of the current state. A missing selected image falls back to the
        /// normal selected one, then to the down one; a missing image to the normal one.
        /// </summary>
        private void UpdateImage()
        {
            Image img;
            if (!Enabled) img = ImageDisabled;
            else if (m_bDown) img = m_bSelected ? ImageDownChecked : ImageDown;
            else if (m_bHover) img = m_bSelected ? ImageHoverChecked : ImageHover;
            else img = m_bSelected ? ImageNormalChecked : ImageNormal;
            if (img == null && m_bSelected) img = ImageNormalChecked ?? ImageDown;
            if (img == null) img = ImageNormal;
            if (img != null && img != Image) Image = img;
        }
    }

    /// <summary>
    /// Arguments of LabelEx.selectionChanged: a handler sets processNotAllowed to refuse the change.
    /// </summary>
    public class LabelExSelectionChangeEventArgs : EventArgs
    {
        public bool processNotAllowed = false;
    }
}
