// Stands in for Crownwood.Magic.Controls.TabControl of DotNetMagic (MagicLibrary): sheet tabs along the bottom, the selected page above them.
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Menus;

namespace Crownwood.Magic.Controls
{
    public class TabControl : Control
    {
        public enum HideTabsModes
        {
            ShowAlways
        }

        public delegate void DoubleClickTabHandler(TabControl sender, TabPage page);

        // Hit test results besides a tab index.
        private const int HitNone = -1;
        private const int HitLeft = -2;
        private const int HitRight = -3;
        private const int HitAdd = -4;
        private const int ButtonWidth = 18;

        private int _selectedIndex = -1;
        private int _firstTab;
        private int _hotTab = HitNone;
        private int _pressedTab = HitNone;
        private Point _pressedAt;
        private bool _dragging;

        public TabControl()
        {
            TabPages = new TabPageCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>While true a click on the tabs raises ClickControlTag and does nothing else.</summary>
        public bool stateOCRMain;

        public event EventHandler AddPressed;
        public event EventHandler SelectionChanging;
        public event EventHandler SelectionChanged;
        public event EventHandler TabTitleChanged;
        public event MouseEventHandler ClickNoTab;
        public event MouseEventHandler ClickControlTag;
        public event MouseEventHandler PageDragStart;
        public event MouseEventHandler PageDragMove;
        public event MouseEventHandler PageDragEnd;
        public event MouseEventHandler PageDragQuit;
        public event DoubleClickTabHandler DoubleClickTab;

        public TabPageCollection TabPages { get; private set; }

        /// <summary>
        /// HideTabsMode is stored but never read, so the tab strip is always drawn; in the library
        /// this mode can hide the tabs.
        /// </summary>
        public HideTabsModes HideTabsMode { get; set; }

        /// <summary>Menu shown by a right click on a tab.</summary>
        public PopupMenu ContextPopupMenu { get; set; }

        public Color BackTab { get; set; } = SystemColors.Control;

        public Color ButtonActiveColor { get; set; } = SystemColors.ControlText;

        public Color ButtonInactiveColor { get; set; } = SystemColors.GrayText;

        public Color TextColor { get; set; } = SystemColors.ControlText;

        public Color TextInactiveColor { get; set; } = SystemColors.GrayText;

        public Color HotTextColor { get; set; } = SystemColors.HotTrack;

        public bool HotTrack { get; set; }

        /// <summary>Lets Ctrl+click add tabs to the selection (SelectedButNoShow).</summary>
        public bool MultiSelect { get; set; }

        public bool ShowAdd { get; set; }

        public bool ShowArrows { get; set; }

        public bool ShowExtra { get; set; }

        /// <summary>
        /// ShrinkPagesToFit is never read: each tab keeps its text width and the tabs that do not
        /// fit are reached with the arrow buttons, while the library narrows the tabs so that they
        /// all fit the width.
        /// </summary>
        public bool ShrinkPagesToFit { get; set; }

        /// <summary>Gap a dragged tab is over: 0 before the first tab up to TabPages.Count after the last, -1 off the control.</summary>
        public int InsertPosition { get; private set; } = -1;

        /// <summary>Index of the shown page, -1 for none. Setting it raises SelectionChanging, while it already gives the new index, then SelectionChanged.</summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value != _selectedIndex)
                    ChangeSelection(value);
            }
        }

        public TabPage SelectedTab
        {
            get { return _selectedIndex < 0 ? null : TabPages[_selectedIndex]; }
        }

        /// <summary>Number of pages that are shown or selected.</summary>
        public int SelectedCount
        {
            get
            {
                int count = 0;
                foreach (TabPage page in TabPages)
                {
                    if (page.Selected || page.SelectedButNoShow)
                        count++;
                }
                return count;
            }
        }

        /// <summary>Bounds of the selected tab in client coordinates.</summary>
        public Rectangle CurrentTabRect
        {
            get { return _selectedIndex < 0 ? Rectangle.Empty : TabRect(_selectedIndex); }
        }

        /// <summary>Pages fill the control above the tab strip.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, Width, Math.Max(0, Height - StripHeight)); }
        }

        private int StripHeight
        {
            get { return Font.Height + 8; }
        }

        private int TabsLeft
        {
            get { return ShowArrows ? 2 * ButtonWidth : 0; }
        }

        private Rectangle AddRect
        {
            get
            {
                int x = TabPages.Count > 0 ? TabRect(TabPages.Count - 1).Right + 4 : TabsLeft + 4;
                return new Rectangle(Math.Min(x, Width - ButtonWidth), Height - StripHeight, ButtonWidth, StripHeight);
            }
        }

        internal void PageInserted(int index, TabPage page)
        {
            page.Owner = this;
            page.Visible = false;
            Controls.Add(page);
            if (_selectedIndex >= index)
                _selectedIndex++;
            if (_selectedIndex < 0)
                ChangeSelection(index);
            else
                Invalidate();
        }

        internal void PageRemoved(int index, TabPage page)
        {
            page.Owner = null;
            Controls.Remove(page);
            _firstTab = Math.Max(0, Math.Min(_firstTab, TabPages.Count - 1));
            if (index == _selectedIndex)
            {
                ChangeSelection(Math.Min(index, TabPages.Count - 1));
            }
            else
            {
                if (index < _selectedIndex)
                    _selectedIndex--;
                Invalidate();
            }
        }

        internal void OnTabTitleChanged()
        {
            Invalidate();
            if (TabTitleChanged != null)
                TabTitleChanged(this, EventArgs.Empty);
        }

        private void ChangeSelection(int index)
        {
            _selectedIndex = index;
            if (SelectionChanging != null)
                SelectionChanging(this, EventArgs.Empty);
            for (int i = 0; i < TabPages.Count; i++)
            {
                TabPage page = TabPages[i];
                page.Selected = i == index;
                page.SelectedButNoShow = false;
                page.Visible = i == index;
            }
            if (index >= 0)
            {
                if (index < _firstTab)
                    _firstTab = index;
                while (_firstTab < index && TabRect(index).Right > Width - ButtonWidth)
                    _firstTab++;
            }
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        private int TabWidth(int index)
        {
            TabPage page = TabPages[index];
            return Math.Max(40, TextRenderer.MeasureText(page.TitleGhost ?? page.Title, Font).Width + 16);
        }

        private Rectangle TabRect(int index)
        {
            int x = TabsLeft;
            for (int i = _firstTab; i < index; i++)
                x += TabWidth(i);
            for (int i = index; i < _firstTab; i++)
                x -= TabWidth(i);
            return new Rectangle(x, Height - StripHeight, TabWidth(index), StripHeight - 2);
        }

        private int HitTest(Point point)
        {
            if (point.Y < Height - StripHeight)
                return HitNone;
            if (ShowArrows && point.X < ButtonWidth)
                return HitLeft;
            if (ShowArrows && point.X < 2 * ButtonWidth)
                return HitRight;
            if (ShowAdd && AddRect.Contains(point))
                return HitAdd;
            for (int i = _firstTab; i < TabPages.Count; i++)
            {
                if (TabRect(i).Contains(point))
                    return i;
            }
            return HitNone;
        }

        private int InsertPositionAt(Point point)
        {
            if (!ClientRectangle.Contains(point))
                return -1;
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle rect = TabRect(i);
                if (point.X < rect.Left + rect.Width / 2)
                    return i;
            }
            return TabPages.Count;
        }

        private void Raise(MouseEventHandler handler, MouseEventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int hit = HitTest(e.Location);
            if (e.Button != MouseButtons.Left || e.Y < Height - StripHeight)
                return;
            if (stateOCRMain)
            {
                Raise(ClickControlTag, e);
            }
            else if (hit == HitLeft)
            {
                _firstTab = Math.Max(0, _firstTab - 1);
                Invalidate();
            }
            else if (hit == HitRight)
            {
                _firstTab = Math.Max(0, Math.Min(_firstTab + 1, TabPages.Count - 1));
                Invalidate();
            }
            else if (hit == HitAdd)
            {
                if (AddPressed != null)
                    AddPressed(this, EventArgs.Empty);
            }
            else if (hit >= 0)
            {
                if (MultiSelect && ModifierKeys == Keys.Control && hit != _selectedIndex)
                {
                    TabPages[hit].SelectedButNoShow = !TabPages[hit].SelectedButNoShow;
                }
                else
                {
                    SelectedIndex = hit;
                    _pressedTab = hit;
                    _pressedAt = e.Location;
                }
            }
            else
            {
                Raise(ClickNoTab, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_pressedTab >= 0 && e.Button == MouseButtons.Left)
            {
                if (!_dragging)
                {
                    Size drag = SystemInformation.DragSize;
                    if (Math.Abs(e.X - _pressedAt.X) < drag.Width && Math.Abs(e.Y - _pressedAt.Y) < drag.Height)
                        return;
                    _dragging = true;
                    Raise(PageDragStart, e);
                }
                InsertPosition = InsertPositionAt(e.Location);
                Raise(PageDragMove, e);
                return;
            }
            int hot = HitTest(e.Location);
            if (hot != _hotTab)
            {
                _hotTab = hot;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _pressedTab = HitNone;
            if (_dragging)
            {
                _dragging = false;
                InsertPosition = InsertPositionAt(e.Location);
                Raise(InsertPosition < 0 ? PageDragQuit : PageDragEnd, e);
            }
            int hit = HitTest(e.Location);
            if (e.Button == MouseButtons.Right && hit >= 0 && !stateOCRMain && ContextPopupMenu != null)
            {
                if (!TabPages[hit].Selected && !TabPages[hit].SelectedButNoShow)
                    SelectedIndex = hit;
                ContextPopupMenu.Show(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int hit = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && hit >= 0 && !stateOCRMain && DoubleClickTab != null)
                DoubleClickTab(this, TabPages[hit]);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotTab = HitNone;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int top = Height - StripHeight;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, 0, top, Width, StripHeight);
            g.SetClip(new Rectangle(TabsLeft, top, Width - TabsLeft, StripHeight));
            for (int i = _firstTab; i < TabPages.Count; i++)
            {
                Rectangle rect = TabRect(i);
                if (rect.Left > Width)
                    break;
                TabPage page = TabPages[i];
                Color fill = page.Selected ? Color.White : page.SelectedButNoShow ? ControlPaint.Light(BackTab) : BackTab;
                using (Brush brush = new SolidBrush(fill))
                    g.FillRectangle(brush, rect);
                g.DrawRectangle(SystemPens.ControlDark, rect);
                Color text = HotTrack && i == _hotTab ? HotTextColor : page.Selected ? TextColor : TextInactiveColor;
                TextRenderer.DrawText(g, page.Title, Font, rect, text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                if (page.Selected)
                {
                    using (Pen pen = new Pen(TextColor, 2))
                        g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                }
            }
            g.ResetClip();
            if (ShowArrows)
            {
                DrawButton(g, new Rectangle(0, top, ButtonWidth, StripHeight), "<", _firstTab > 0);
                DrawButton(g, new Rectangle(ButtonWidth, top, ButtonWidth, StripHeight), ">", _firstTab < TabPages.Count - 1);
            }
            if (ShowAdd)
                DrawButton(g, AddRect, "+", true);
        }

        private void DrawButton(Graphics g, Rectangle rect, string glyph, bool active)
        {
            TextRenderer.DrawText(g, glyph, Font, rect, active ? ButtonActiveColor : ButtonInactiveColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
