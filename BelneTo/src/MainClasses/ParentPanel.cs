using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// Panel holding a page's workspace. The mouse wheel over it scrolls the page's bars:
    /// vertically, or horizontally with Shift held.
    /// </summary>
    public class ParentPanel : Panel
    {
        private ItiHScrollBar m_hScroll;
        private ItiVScrollBar m_vScroll;

        public ParentPanel(ItiHScrollBar hScroll, ItiVScrollBar vScroll)
        {
            m_hScroll = hScroll;
            m_vScroll = vScroll;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int lines = -e.Delta * SystemInformation.MouseWheelScrollLines / 120;
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                if (m_hScroll != null && m_hScroll.Enabled) m_hScroll.ScrollBy(lines * m_hScroll.SmallChange);
            }
            else if (m_vScroll != null && m_vScroll.Enabled) m_vScroll.ScrollBy(lines * m_vScroll.SmallChange);
        }
    }
}
