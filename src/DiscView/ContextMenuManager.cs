using System.Collections.Generic;
using System.Windows.Forms;

namespace GDRomExplorer.DiscView
{
    /// <summary>
    /// Manages the creation of context menu
    /// </summary>
    public class ContextMenuManager
    {
        private MenuItemFactory Context;
        /// <summary>
        /// Only the most recently shown menu is tracked, so at most that one is closed and disposed
        /// before the next is shown.
        /// </summary>
        private ContextMenuStrip LastDisplayedContextMenu = null;

        public ContextMenuManager(MenuItemFactory Context)
        {
            this.Context = Context;
        }

        /// <summary>
        /// Creates the context menu without showing it
        /// </summary>
        /// <param name="MenuItems"></param>
        /// <returns></returns>
        public ContextMenuStrip CreateContextMenu(ToolStripItem[] MenuItems)
        {
            ContextMenuStrip ContextMenu = new ContextMenuStrip();

            ContextMenu.Items.AddRange(MenuItems);

            return ContextMenu;
        }
        /// <summary>
        /// Creates and shows the context menu at the current mouse position
        /// </summary>
        /// <param name="MenuItems"></param>
        /// <returns></returns>
        public ContextMenuStrip CreateAndShowContextMenu(ToolStripItem[] MenuItems)
        {
            // Closing first keeps a single context menu open at a time.
            CloseContextMenuIfAny();

            LastDisplayedContextMenu = CreateContextMenu(MenuItems);
            // Cursor.Position is in screen coordinates, which is what Show(Point) takes.
            LastDisplayedContextMenu.Show(Cursor.Position);

            return LastDisplayedContextMenu;
        }
        /// <summary>
        /// Close the last displayed context menu, if any
        /// </summary>
        public void CloseContextMenuIfAny()
        {
            if (LastDisplayedContextMenu != null)
            {
                LastDisplayedContextMenu.Close();
                LastDisplayedContextMenu.Dispose();
                LastDisplayedContextMenu = null;
            }
        }

    }
}
