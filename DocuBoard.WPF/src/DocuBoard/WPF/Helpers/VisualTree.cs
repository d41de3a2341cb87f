using System.Windows;
using System.Windows.Media;

namespace DocuBoard.WPF.Helpers
{
    public static class VisualTree
    {
        /// <summary>
        /// The first element of type T below parent in the visual tree (depth first), or null.
        /// </summary>
        public static T FindChildControl<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                return null;

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                    return found;

                var descendant = FindChildControl<T>(child);
                if (descendant != null)
                    return descendant;
            }

            return null;
        }

        /// <summary>
        /// The nearest element of type T above child in the visual tree (child itself included), or null.
        /// </summary>
        public static T FindParentControl<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null && child is not T)
            {
                child = VisualTreeHelper.GetParent(child);
            }

            return child as T;
        }
    }
}
