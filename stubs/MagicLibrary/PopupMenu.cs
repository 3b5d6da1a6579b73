// Stands in for Crownwood.Magic.Menus.PopupMenu of DotNetMagic (MagicLibrary): a context menu of MenuCommands.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Menus
{
    public class PopupMenu
    {
        private ContextMenuStrip _strip;

        public List<MenuCommand> MenuCommands { get; } = new List<MenuCommand>();

        /// <summary>
        /// Style is stored but never read, so the strip keeps the plain Windows Forms look, while
        /// the library draws its menus in the chosen visual style.
        /// </summary>
        public VisualStyle Style { get; set; }

        public Color BackColor { get; set; } = SystemColors.Menu;

        internal void Show(Control control, Point point)
        {
            if (_strip == null)
            {
                _strip = new ContextMenuStrip();
                _strip.BackColor = BackColor;
                foreach (MenuCommand command in MenuCommands)
                {
                    if (command.Text == "-")
                    {
                        _strip.Items.Add(new ToolStripSeparator());
                    }
                    else
                    {
                        MenuCommand c = command;
                        _strip.Items.Add(c.Text, null, (s, e) => c.OnClick(e));
                    }
                }
            }
            _strip.Show(control, point);
        }
    }
}
