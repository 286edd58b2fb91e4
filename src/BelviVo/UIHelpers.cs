/*
 * Walks WPF element trees in both directions. Going up, GetParentObject takes one step and
 * TryFindParent repeats it until it reaches an ancestor of the requested type or the root.
 * TryFindFromPoint starts that climb from whatever element lies under a point. Going down,
 * UpdateBindingSources visits an element and every visual descendant and pushes bound values back
 * to their sources.
 */
using System.Windows;
using System.Windows.Media;

namespace BelviVo
{
    public static class UIHelpers
    {
        /// <summary>
        /// Finds a parent of a given item.
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="child">A direct or indirect child of the
        /// queried item.</param>
        /// <returns>The first parent item that matches the submitted
        /// type parameter. If not matching item can be found,
        /// a null reference is being returned.</returns>
        public static T TryFindParent<T>(DependencyObject child)
          where T : DependencyObject
        {
            //get parent item
            DependencyObject parentObject = GetParentObject(child);

            //we've reached the end of the tree
            if (parentObject == null) return null;

            //check if the parent matches the type we're looking for
            T parent = parentObject as T;
            // Only ancestors are tested, so the starting element is never returned even if it
            // already is a T. Each miss recurses one level, so the recursion depth equals the
            // distance to the match or to the root.
            if (parent != null)
            {
                return parent;
            }
            else
            {
                //use recursion to proceed with next level
                return TryFindParent<T>(parentObject);
            }
        }

        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null) return null;

            //handle content elements separately
            ContentElement contentElement = child as ContentElement;
            // Content elements are not Visuals, and VisualTreeHelper.GetParent throws for them.
            // Their parent therefore comes from the content tree and, failing that, from the
            // logical Parent of a FrameworkContentElement.
            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }

            return VisualTreeHelper.GetParent(child);
        }

        public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
        {
            // Each listed property on obj that has a binding gets UpdateSource, which copies the
            // current target value to the source whatever the binding's update trigger is. With no
            // properties, nothing is updated but the walk still runs.
            foreach (var property in properties)
            {
                var be = System.Windows.Data.BindingOperations.GetBindingExpression(obj, property);
                if (be != null)
                {
                    be.UpdateSource();
                }
            }

            // Recursion goes depth-first over visual children, so the whole visual subtree below
            // obj is covered.
            int children = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < children; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                UpdateBindingSources(child, properties);
            }
        }

        /// <summary>
        /// Finds a Item of a given type via a reference element.
        /// </summary>
        /// <param name="reference">The reference element, e.g. a button the
        /// search shall be focused on.</param>
        /// <param name="point">A point on the screen,
        /// e.g. set via e.GetPosition().</param>
        /// <returns>Returns the found item or null.</returns>
        public static T TryFindFromPoint<T>(UIElement reference, Point point) where T : DependencyObject
        {
            // InputHitTest reads point in reference's own coordinate space and yields null when
            // nothing there is hit.
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null) return null;

            // The hit element itself is checked first because TryFindParent only looks at
            // ancestors.
            if (element is T) return (T)element;
            return TryFindParent<T>(element);
        }
    }
}
