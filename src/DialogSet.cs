/*
 * Label that reports content changes through a ContentChanged event: the static constructor hooks
 * OnContentChanged into the Content property's metadata for this type, and that callback forwards
 * the old and new values to subscribers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class DialogSet : Label
    {
        private DependencyPropertyChangedEventHandler contentChanged;

        static DialogSet()
        {
            ContentProperty.OverrideMetadata(typeof(DialogSet),
                    new FrameworkPropertyMetadata(OnContentChanged));
        }

        public DialogSet()
        {
        }

        /// <summary>
        /// Runs on every content change of any DialogSet; with no subscribers it does nothing.
        /// </summary>
        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DialogSet label = (DialogSet)d;
            if(label.contentChanged != null)
            {
                DependencyPropertyChangedEventArgs args = new DependencyPropertyChangedEventArgs(ContentProperty, e.OldValue, e.NewValue);
                label.contentChanged(label, args);
            }
        }

        public event DependencyPropertyChangedEventHandler ContentChanged
        {
            add { contentChanged += value; }
            remove { contentChanged -= value; }
        }
    }
}
