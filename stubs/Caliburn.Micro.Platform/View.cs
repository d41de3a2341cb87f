// Stand-in for Caliburn.Micro.View (Caliburn.Micro.Platform): the attached properties View.Model, View.Context and
// View.IsGenerated. Setting View.Model on a content control locates the view for the model, binds it and shows it.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Caliburn.Micro
{
    public static class View
    {
        public static readonly DependencyProperty IsGeneratedProperty =
            DependencyProperty.RegisterAttached("IsGenerated", typeof(bool), typeof(View), new PropertyMetadata(false));

        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.RegisterAttached("Model", typeof(object), typeof(View), new PropertyMetadata(null, OnModelChanged));

        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.RegisterAttached("Context", typeof(object), typeof(View), new PropertyMetadata(null, OnContextChanged));

        public static bool GetIsGenerated(DependencyObject element) => (bool)element.GetValue(IsGeneratedProperty);

        public static void SetIsGenerated(DependencyObject element, bool value) => element.SetValue(IsGeneratedProperty, value);

        public static object GetModel(DependencyObject element) => element.GetValue(ModelProperty);

        public static void SetModel(DependencyObject element, object value) => element.SetValue(ModelProperty, value);

        public static object GetContext(DependencyObject element) => element.GetValue(ContextProperty);

        public static void SetContext(DependencyObject element, object value) => element.SetValue(ContextProperty, value);

        /// <summary>The view itself, or the content of a window/control that the window manager generated around it.</summary>
        public static object GetFirstNonGeneratedView(object view)
        {
            if (view is DependencyObject dependencyObject && GetIsGenerated(dependencyObject))
            {
                if (dependencyObject is ContentControl contentControl)
                    return contentControl.Content;

                // Other generated hosts (a popup, a page...) hold the view in their content property.
                var contentProperty = dependencyObject.GetType()
                    .GetCustomAttributes(typeof(ContentPropertyAttribute), true)
                    .OfType<ContentPropertyAttribute>()
                    .FirstOrDefault();
                var property = contentProperty == null ? null : dependencyObject.GetType().GetProperty(contentProperty.Name);
                if (property != null)
                    return property.GetValue(dependencyObject);
            }

            return view;
        }

        private static void OnModelChanged(DependencyObject targetLocation, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            if (args.NewValue == null)
            {
                SetContentProperty(targetLocation, null);
                return;
            }

            var context = GetContext(targetLocation);
            var view = ViewLocator.LocateForModel(args.NewValue, targetLocation, context);
            ViewModelBinder.Bind(args.NewValue, view, context);
            SetContentProperty(targetLocation, view);
        }

        private static void OnContextChanged(DependencyObject targetLocation, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;

            var model = GetModel(targetLocation);
            if (model == null)
                return;

            var view = ViewLocator.LocateForModel(model, targetLocation, args.NewValue);
            ViewModelBinder.Bind(model, view, args.NewValue);
            SetContentProperty(targetLocation, view);
        }

        private static void SetContentProperty(object targetLocation, object view)
        {
            if (view is FrameworkElement element && element.Parent != null && element.Parent != targetLocation)
            {
                if (element.Parent is ContentControl oldParent)
                    oldParent.Content = null;
            }

            switch (targetLocation)
            {
                case ContentControl contentControl:
                    contentControl.Content = view;
                    break;
                case Border border:
                    border.Child = view as UIElement;
                    break;
                case Decorator decorator:
                    decorator.Child = view as UIElement;
                    break;
                case ContentPresenter presenter:
                    presenter.Content = view;
                    break;
                case Panel panel:
                    panel.Children.Clear();
                    if (view is UIElement uiElement)
                        panel.Children.Add(uiElement);
                    break;
            }
        }
    }
}
