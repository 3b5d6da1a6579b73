// Stands in for Pabo.MozBar.MozPane of the Pabo MozBar library: a bar of MozItems, of which one at a time is selected.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Pabo.MozBar
{
    public class MozPane : Panel
    {
        /// <summary>The items of the pane, shown in their order from the top.</summary>
        public class MozItemCollection : Collection<MozItem>
        {
            private readonly MozPane _pane;

            internal MozItemCollection(MozPane pane)
            {
                _pane = pane;
            }

            protected override void InsertItem(int index, MozItem item)
            {
                base.InsertItem(index, item);
                _pane.Controls.Add(item);
                _pane.PerformLayout();
            }

            protected override void RemoveItem(int index)
            {
                _pane.Controls.Remove(this[index]);
                base.RemoveItem(index);
                _pane.PerformLayout();
            }
        }

        public MozPane()
        {
            Items = new MozItemCollection(this);
        }

        /// <summary>Raised when a click selects an item.</summary>
        public event MozItemEventHandler ItemSelected;

        /// <summary>Raised when an item that is already selected is clicked again.</summary>
        public event MozItemEventHandler ItemClickedAfterSelected;

        public MozItemCollection Items { get; private set; }

        /// <summary>Selects the item at index and deselects the others; raises no event.</summary>
        public void SelectItem(int index, bool redraw)
        {
            for (int i = 0; i < Items.Count; i++)
                Items[i].Selected = i == index;
            if (redraw)
                Update();
        }

        public void DeselectItem(int index)
        {
            Items[index].Selected = false;
        }

        internal void ItemClicked(MozItem item)
        {
            if (!item.Enabled)
                return;
            if (item.Selected)
            {
                if (ItemClickedAfterSelected != null)
                    ItemClickedAfterSelected(this, new MozItemEventArgs(item));
                return;
            }
            SelectItem(Items.IndexOf(item), false);
            if (ItemSelected != null)
                ItemSelected(this, new MozItemEventArgs(item));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = Padding.Top;
            foreach (MozItem item in Items)
            {
                item.SetBounds(Padding.Left, top, ClientSize.Width - Padding.Horizontal, item.Height);
                top += item.Height + 2;
            }
        }
    }
}
