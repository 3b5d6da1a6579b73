// Stands in for Crownwood.Magic.Menus.MenuCommand of DotNetMagic (MagicLibrary): one entry of a PopupMenu ("-" is a separator).
using System;

namespace Crownwood.Magic.Menus
{
    public class MenuCommand
    {
        public MenuCommand(string text)
        {
            Text = text;
        }

        public MenuCommand(string text, EventHandler clickHandler)
            : this(text)
        {
            Click += clickHandler;
        }

        public string Text { get; set; }

        public event EventHandler Click;

        internal void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }
    }
}
