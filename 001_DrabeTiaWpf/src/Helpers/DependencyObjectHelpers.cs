using System;
using System.Windows;
using System.Windows.Media;

namespace DrabeTia.Wpf.Helpers
{
    public static class DependencyObjectHelpers 
    {

        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant of type T. The
        /// start element itself is never checked. Returns null when depObj is null or nothing
        /// matches.
        /// </summary>
        public static T GetChildOfType<T>(this System.Windows.DependencyObject depObj) where T : System.Windows.DependencyObject
        {
            if (depObj == null) 
                { return default(T); }
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                System.Windows.DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(depObj, i);

                T result = (child as T) ?? child.GetChildOfType<T>();
                if (result != null)
                {
                    return result;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Searches Logical Tree for parent of type <see cref="T"/> starting from <see cref="aChild"/> element, can also include <see cref="DependencyObject"/> objects.
        /// </summary>
        public static T? TryFindParent<T>(this DependencyObject aChild) where T : DependencyObject
        {
            // Matching is by exact type, so an ancestor whose type derives from T does not stop
            // the search.
            return TryFindParent(aChild, typeof(T)) as T;
        }

        /// <summary>
        /// Search Logical Tree starting from <see cref="aChild"/> for parent of type <see cref="aParentType"/>, can also include <see cref="DependencyObject"/> objects.
        /// </summary>
        public static DependencyObject? TryFindParent(this DependencyObject aChild, Type aParentType)
        {
            // Get parent item
            DependencyObject parentObject = GetParentObject(aChild);

            // We've reached the end of the tree
            if (parentObject == null)
                return null;


            // Object of searched type found
            if (parentObject.GetType() == aParentType)
            {
                // Exact type comparison; subclasses of aParentType are walked past.
                return parentObject;
            }

            // Continue Searching Recursively
            return TryFindParent(parentObject, aParentType);
        }

        /// <summary>
        /// Returns Parent of WPF Logical Tree, can also return <see cref="DependencyObject"/>, <see cref="FrameworkElement"/> or <see cref="FrameworkContentElement"/> as parent.
        /// </summary>
        public static DependencyObject? GetParentObject(this DependencyObject aChild)
        {
            if (aChild == null) 
                return null;

            // ContentElements such as Run are not Visuals, and VisualTreeHelper.GetParent would
            // throw for them. Try the content parent first, then the logical parent.
            if (aChild is System.Windows.ContentElement contentElement)
            {
                var parent = System.Windows.ContentOperations.GetParent(contentElement);
                if (parent != null)
                {
                    return parent;
                }

                return (contentElement as System.Windows.FrameworkContentElement)?.Parent;
            }

            // Prefer the logical parent. Template parts have a null Parent and fall through to
            // their visual parent.
            if (aChild is FrameworkElement frameworkElement)
            {
                DependencyObject? parent = frameworkElement.Parent;
                if (parent != null)
                {
                    return parent;
                }
            }

            return VisualTreeHelper.GetParent(aChild);
        }       
    }
}
