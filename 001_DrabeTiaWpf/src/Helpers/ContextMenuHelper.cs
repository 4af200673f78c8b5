/*
 * Opens a context menu from a command by walking up from the invoking element through its
 * FrameworkElement parents and opening the first ContextMenu found, so an element without its own
 * menu can show the menu of an element above it.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrabeTia.Wpf.Helpers
{
    public class ContextMenuHelper : DependencyObject
    {
        public static System.Windows.Input.ICommand OpenContextMenuCommand => _openContextMenuCommand;
        public ContextMenuHelper() { }

        #region Private
        private static readonly System.Windows.Input.ICommand _openContextMenuCommand = new RelayCommand<FrameworkElement>(OpenContextMenuAction);
        private static void OpenContextMenuAction(FrameworkElement anInvoker)
        {
            var contextMenu = anInvoker.ContextMenu;

            var parent = anInvoker.Parent as FrameworkElement;
            // The walk ends at the first parent that is null or not a FrameworkElement; if no menu
            // turns up by then, nothing is opened.
            while(contextMenu == null && parent != null)
            {
                contextMenu = parent.ContextMenu;
                parent = parent.Parent as FrameworkElement;
            }

            if (contextMenu != null)
            {
                contextMenu.IsOpen = true;
            }
        }
        #endregion
    }
}
