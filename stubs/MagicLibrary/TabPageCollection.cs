// Stands in for Crownwood.Magic.Collections.TabPageCollection of DotNetMagic (MagicLibrary): the pages of a TabControl.
using System.Collections;
using Crownwood.Magic.Controls;

namespace Crownwood.Magic.Collections
{
    public class TabPageCollection : CollectionBase
    {
        private readonly TabControl _owner;

        internal TabPageCollection(TabControl owner)
        {
            _owner = owner;
        }

        public TabPage this[int index]
        {
            get { return (TabPage)List[index]; }
        }

        public void Insert(int index, TabPage page)
        {
            List.Insert(index, page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            _owner.PageInserted(index, (TabPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            _owner.PageRemoved(index, (TabPage)value);
        }
    }
}
