/*
 * STAND-IN for the outside UIControls library (its search box), which is not part of this
 * source. Only the members the window calls: a TextBox that raises Search when Enter is pressed,
 * and EventArgs.Signal, the library's end-of-window notice, which has nothing to release here.
 * The alias keeps a bare EventArgs meaning System.EventArgs in files that also use UIControls.
 */
global using EventArgs = System.EventArgs;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UIControls
{
    public class SearchTextBox : TextBox
    {
        public event RoutedEventHandler Search;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter && Search != null)
                Search(this, new RoutedEventArgs());
        }
    }

    public static class EventArgs
    {
        public static void Signal(Window window)
        {
        }
    }
}
