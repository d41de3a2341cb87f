/*
 * Shows a view for the object in CachedContent, reusing one FrameworkElement per distinct object
 * instead of rebuilding it from its DataTemplate each time. Each element is built from the
 * DataTemplate found by the object's runtime type and is keyed by a WeakReference to that object,
 * so the object itself is not kept alive. Before each lookup, cached views are detached from their
 * data and entries whose objects have been collected are dropped.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Common
{
    public class CachedContentControl : ContentControl
    {
        /// <summary>
        /// Keys are WeakReference instances, which compare by reference, so lookups scan Target
        /// values instead of using the dictionary's hashing.
        /// </summary>
        private readonly ConcurrentDictionary<WeakReference, FrameworkElement> _cache = new ConcurrentDictionary<WeakReference, FrameworkElement>();

        public static readonly DependencyProperty CachedContentProperty = DependencyProperty.Register(nameof(CachedContent),
                            typeof(object), typeof(CachedContentControl), new PropertyMetadata(null, OnCachedContentChanged));

        public object CachedContent
        {
            get => GetValue(CachedContentProperty);
            set => SetValue(CachedContentProperty, value);
        }

        private static void OnCachedContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = (CachedContentControl)d;

            // Setting CachedContent replaces Content with the cached or newly built view for the
            // new value, or with null when the value is null.
            @this.Content = @this.GetCachedControl(e.NewValue);
        }

        public void ClearCache()
        {
            _cache.Clear();
        }

        private FrameworkElement GetCachedControl(object content)
        {
            RemoveDeadCachedControls();
            if (content is null)
            {
                return null;
            }

            // Reuse the existing key whose target is this same instance; without it, a new
            // WeakReference would never match the stored one and every switch would build a fresh
            // view.
            var key = _cache.Keys.FirstOrDefault(f => f.Target == content) ?? new WeakReference(content);
            // The template is resolved by the content's runtime type, so each content type needs a
            // DataTemplate keyed by its type in reachable resources.
            var template = (DataTemplate)(FindResource(new DataTemplateKey(content.GetType())));
            var result = _cache.GetOrAdd(key, f => template.LoadContent() as FrameworkElement);
            // DataContext is set again even on a cache hit, because RemoveDeadCachedControls has
            // just cleared it on every cached view.
            result.DataContext = content;

            return result;
        }

        private void RemoveDeadCachedControls()
        {
            foreach (var pair in _cache.ToList())
            {
                // Every cached view, alive or not, loses its DataContext here, so that views which
                // are not shown stop binding to their old objects.
                pair.Value.DataContext = null;
                if (!pair.Key.IsAlive)
                {
                    _cache.TryRemove(pair.Key, out _);
                }
            }
        }
    }
}
