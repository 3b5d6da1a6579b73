// Stands in for Crownwood.Magic.Controls.TabPage of DotNetMagic (MagicLibrary): one page of the sheet tab control.
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class TabPage : Panel
    {
        private string _title = "";
        private string _titleGhost;
        private bool _selectedButNoShow;

        internal TabControl Owner;

        /// <summary>Caption shown on the tab; setting it ends a pending TitleGhost.</summary>
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value ?? "";
                _titleGhost = null;
                TitleChanged();
            }
        }

        /// <summary>Text being typed as a new title: it sizes the tab until Title is set.</summary>
        public string TitleGhost
        {
            get { return _titleGhost; }
            set
            {
                _titleGhost = value;
                TitleChanged();
            }
        }

        /// <summary>True for the page that is shown.</summary>
        public bool Selected { get; internal set; }

        /// <summary>True for a page that is selected as well as the shown one, but not shown.</summary>
        public bool SelectedButNoShow
        {
            get { return _selectedButNoShow; }
            set
            {
                _selectedButNoShow = value;
                if (Owner != null)
                    Owner.Invalidate();
            }
        }

        private void TitleChanged()
        {
            if (Owner != null)
                Owner.OnTabTitleChanged();
        }
    }
}
