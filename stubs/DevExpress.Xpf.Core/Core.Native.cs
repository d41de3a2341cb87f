// Stand-in for DevExpress.Xpf.Core.Native (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): helpers that DocuBoard uses.

using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Xpf.Core.Native
{
    public class PropertyChangeNotifier
    {
        private readonly DependencyPropertyDescriptor descriptor;
        private readonly WeakReference source;
        public PropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
        {
            source = new WeakReference(propertySource);
            descriptor = DependencyPropertyDescriptor.FromProperty(property, propertySource.GetType());
            descriptor.AddValueChanged(propertySource, OnValueChanged);
        }
        public DependencyObject PropertySource { get { return source.Target as DependencyObject; } }
        public object Value { get { var target = PropertySource; return target == null ? null : descriptor.GetValue(target); } }
        public event EventHandler ValueChanged;
        private void OnValueChanged(object sender, EventArgs e)
        {
            var handler = ValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        public void Dispose()
        {
            var target = PropertySource;
            if (target != null)
                descriptor.RemoveValueChanged(target, OnValueChanged);
        }
    }

    public static class DependencyObjectExtensions
    {
        public static System.Collections.Generic.IEnumerable<DependencyObject> VisualChildren(this DependencyObject element)
        {
            if (element == null)
                yield break;
            var count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(element);
            for (var i = 0; i < count; i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(element, i);
                yield return child;
                foreach (var descendant in VisualChildren(child))
                    yield return descendant;
            }
        }
        public static System.Collections.Generic.IEnumerable<DependencyObject> VisualChildren(this DependencyObject element, bool includeStartNode)
        {
            if (includeStartNode && element != null)
                yield return element;
            foreach (var child in VisualChildren(element))
                yield return child;
        }
        public static T FindElementByTypeInParents<T>(this DependencyObject element) where T : DependencyObject
        {
            for (var current = element; current != null; current = System.Windows.Media.VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current))
            {
                var found = current as T;
                if (found != null && !ReferenceEquals(found, element))
                    return found;
            }
            return null;
        }
    }

    /// <summary>
    /// Walks the visual tree below an element, depth first, starting with the element itself.
    /// </summary>
    public class VisualTreeEnumerator : System.Collections.Generic.IEnumerator<DependencyObject>
    {
        private readonly DependencyObject root;
        private readonly System.Collections.Generic.Stack<DependencyObject> pending = new System.Collections.Generic.Stack<DependencyObject>();
        private bool started;

        public VisualTreeEnumerator(DependencyObject root) { this.root = root; }

        public DependencyObject Current { get; private set; }
        object System.Collections.IEnumerator.Current { get { return Current; } }

        public bool MoveNext()
        {
            if (!started) { started = true; pending.Push(root); }
            if (pending.Count == 0) { Current = null; return false; }
            Current = pending.Pop();
            int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(Current);
            for (int i = count - 1; i >= 0; i--)
                pending.Push(System.Windows.Media.VisualTreeHelper.GetChild(Current, i));
            return true;
        }

        public void Reset() { started = false; pending.Clear(); Current = null; }
        public void Dispose() { pending.Clear(); }
    }
}

namespace DevExpress.Xpf.Core.Native
{
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The visual parents of the element from the nearest up, with the element itself first when includeSelf is set.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<DependencyObject> VisualParents(this DependencyObject element, bool includeSelf)
        {
            var current = includeSelf ? element : System.Windows.Media.VisualTreeHelper.GetParent(element);
            while (current != null)
            {
                yield return current;
                current = System.Windows.Media.VisualTreeHelper.GetParent(current);
            }
        }
    }
}
