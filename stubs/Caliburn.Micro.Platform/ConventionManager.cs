// Stand-in for Caliburn.Micro.ConventionManager / ElementConvention (Caliburn.Micro.Platform): name conventions. A
// named element of a view whose name is a public method of the view model runs that method on the element's
// convention event (with the guard Can<Name> switching the element on and off); otherwise, when the name is a
// property of the view model, the element's convention property is bound to it (a '_' in the name is a '.' in the
// path). Conventions exist for the common WPF elements; AddElementConvention adds more.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Caliburn.Micro
{
    public class ElementConvention
    {
        /// <summary>The type of element the convention applies to (and its subclasses).</summary>
        public Type ElementType;

        /// <summary>The property bound to a view model property of the element's name.</summary>
        public Func<DependencyObject, DependencyProperty> GetBindableProperty;

        /// <summary>The name of the element property that is passed as parameter by default.</summary>
        public string ParameterProperty;

        /// <summary>The name of the element event that runs a view model method of the element's name.</summary>
        public string EventName;
    }

    public static class ConventionManager
    {
        private static readonly Dictionary<Type, ElementConvention> ElementConventions = new Dictionary<Type, ElementConvention>();

        private static readonly DependencyProperty ConventionsAppliedProperty =
            DependencyProperty.RegisterAttached("ConventionsApplied", typeof(bool), typeof(ConventionManager), new PropertyMetadata(false));

        static ConventionManager()
        {
            AddElementConvention<FrameworkElement>(FrameworkElement.DataContextProperty, "DataContext", "Loaded");
            // A content control without a template shows the view of the view model it is bound to (View.Model).
            AddElementConvention<ContentControl>(ContentControl.ContentProperty, "DataContext", "Loaded").GetBindableProperty = element =>
            {
                var contentControl = (ContentControl)element;
                if (contentControl.Content is DependencyObject)
                    return null;
                return contentControl.ContentTemplate == null ? View.ModelProperty : ContentControl.ContentProperty;
            };
            AddElementConvention<ItemsControl>(ItemsControl.ItemsSourceProperty, "DataContext", "Loaded");
            AddElementConvention<Selector>(ItemsControl.ItemsSourceProperty, "SelectedItem", "SelectionChanged");
            AddElementConvention<ButtonBase>(ContentControl.ContentProperty, "DataContext", "Click");
            AddElementConvention<ToggleButton>(ToggleButton.IsCheckedProperty, "IsChecked", "Click");
            AddElementConvention<TextBox>(TextBox.TextProperty, "Text", "TextChanged");
            AddElementConvention<TextBlock>(TextBlock.TextProperty, "Text", "DataContextChanged");
            AddElementConvention<PasswordBox>(null, "Password", "PasswordChanged");
            AddElementConvention<Image>(Image.SourceProperty, "Source", "Loaded");
            AddElementConvention<RangeBase>(RangeBase.ValueProperty, "Value", "ValueChanged");
            AddElementConvention<ProgressBar>(RangeBase.ValueProperty, "Value", "ValueChanged");
            AddElementConvention<DatePicker>(DatePicker.SelectedDateProperty, "SelectedDate", "SelectedDateChanged");
        }

        public static ElementConvention AddElementConvention<T>(DependencyProperty bindableProperty, string parameterProperty, string eventName)
        {
            return AddElementConvention(new ElementConvention
            {
                ElementType = typeof(T),
                GetBindableProperty = element => bindableProperty,
                ParameterProperty = parameterProperty,
                EventName = eventName
            });
        }

        public static ElementConvention AddElementConvention(ElementConvention convention)
        {
            ElementConventions[convention.ElementType] = convention;
            return convention;
        }

        /// <summary>The convention of the type or of its nearest base type that has one.</summary>
        public static ElementConvention GetElementConvention(Type elementType)
        {
            for (var type = elementType; type != null; type = type.BaseType)
            {
                if (ElementConventions.TryGetValue(type, out var convention))
                    return convention;
            }

            return null;
        }

        /// <summary>Applies the conventions to the named elements of the view (once per view).</summary>
        internal static void ApplyConventions(object viewModel, DependencyObject view)
        {
            if (viewModel == null || !(View.GetFirstNonGeneratedView(view) is FrameworkElement root) || (bool)root.GetValue(ConventionsAppliedProperty))
                return;

            root.SetValue(ConventionsAppliedProperty, true);
            var modelType = viewModel.GetType();
            foreach (var element in GetNamedElements(root))
            {
                var convention = GetElementConvention(element.GetType());
                if (convention == null)
                    continue;

                var method = modelType.GetMethod(element.Name, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    AttachAction(element, convention, viewModel, method);
                    continue;
                }

                BindProperty(element, convention, modelType);
            }
        }

        /// <summary>The named elements of the view, without those inside other views (user controls) it holds.</summary>
        private static IEnumerable<FrameworkElement> GetNamedElements(FrameworkElement root)
        {
            var queue = new Queue<object>();
            queue.Enqueue(root);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                if (current is FrameworkElement element && !ReferenceEquals(element, root) && !string.IsNullOrEmpty(element.Name))
                    yield return element;

                if (current is UserControl && !ReferenceEquals(current, root))
                    continue;

                if (current is DependencyObject dependencyObject)
                {
                    foreach (var child in LogicalTreeHelper.GetChildren(dependencyObject))
                        queue.Enqueue(child);
                }
            }
        }

        private static void AttachAction(FrameworkElement element, ElementConvention convention, object viewModel, MethodInfo method)
        {
            var eventInfo = convention.EventName == null ? null : element.GetType().GetEvent(convention.EventName);
            var eventParameters = eventInfo?.EventHandlerType.GetMethod("Invoke")?.GetParameters();
            if (eventParameters == null || eventParameters.Length != 2 || !typeof(EventArgs).IsAssignableFrom(eventParameters[1].ParameterType))
                return;

            var action = new ConventionAction(element, viewModel, method);
            var handler = typeof(ConventionAction).GetMethod(nameof(ConventionAction.Handle));
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, action, handler));
            action.UpdateAvailability();
        }

        private static void BindProperty(FrameworkElement element, ElementConvention convention, Type modelType)
        {
            var bindableProperty = convention.GetBindableProperty?.Invoke(element);
            if (bindableProperty == null || element.ReadLocalValue(bindableProperty) != DependencyProperty.UnsetValue)
                return;

            var path = element.Name.Replace('_', '.');
            var property = GetPropertyByPath(modelType, path);
            if (property == null)
                return;

            var binding = new Binding(path)
            {
                Mode = property.CanWrite && !bindableProperty.ReadOnly ? BindingMode.TwoWay : BindingMode.OneWay
            };
            BindingOperations.SetBinding(element, bindableProperty, binding);

            if (element is Selector selector && selector.ReadLocalValue(Selector.SelectedItemProperty) == DependencyProperty.UnsetValue)
            {
                // The selected item binds to Active<Item>, Selected<Item> or Current<Item>, the item being the singular name.
                var singular = Singularize(element.Name);
                var selectedPath = new[] { "Active" + singular, "Selected" + singular, "Current" + singular }
                    .FirstOrDefault(name => modelType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance) != null);
                if (selectedPath != null)
                    BindingOperations.SetBinding(selector, Selector.SelectedItemProperty, new Binding(selectedPath) { Mode = BindingMode.TwoWay });
            }
        }

        private static PropertyInfo GetPropertyByPath(Type type, string path)
        {
            PropertyInfo property = null;
            foreach (var part in path.Split('.'))
            {
                property = type?.GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return null;
                type = property.PropertyType;
            }

            return property;
        }

        private static string Singularize(string name)
        {
            if (name.EndsWith("ies", StringComparison.Ordinal))
                return name.Substring(0, name.Length - 3) + "y";
            if (name.EndsWith("s", StringComparison.Ordinal) && !name.EndsWith("ss", StringComparison.Ordinal))
                return name.Substring(0, name.Length - 1);
            return name;
        }

        /// <summary>Runs a view model method for an element's event; the guard Can&lt;Method&gt; enables the element.</summary>
        private class ConventionAction
        {
            private readonly FrameworkElement _element;
            private readonly object _viewModel;
            private readonly MethodInfo _method;
            private readonly PropertyInfo _guardProperty;
            private readonly MethodInfo _guardMethod;

            public ConventionAction(FrameworkElement element, object viewModel, MethodInfo method)
            {
                _element = element;
                _viewModel = viewModel;
                _method = method;
                var guardName = "Can" + method.Name;
                _guardProperty = viewModel.GetType().GetProperty(guardName, BindingFlags.Public | BindingFlags.Instance);
                if (_guardProperty != null && _guardProperty.PropertyType != typeof(bool))
                    _guardProperty = null;
                _guardMethod = viewModel.GetType().GetMethod(guardName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (_guardMethod != null && _guardMethod.ReturnType != typeof(bool))
                    _guardMethod = null;

                if (_guardProperty != null && viewModel is INotifyPropertyChanged notifier)
                {
                    notifier.PropertyChanged += (sender, args) =>
                    {
                        if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == _guardProperty.Name)
                            Execute.OnUIThread(UpdateAvailability);
                    };
                }
            }

            private bool CanExecute()
            {
                if (_guardProperty != null)
                    return (bool)_guardProperty.GetValue(_viewModel);
                if (_guardMethod != null)
                    return (bool)_guardMethod.Invoke(_viewModel, null);
                return true;
            }

            public void UpdateAvailability()
            {
                if (_guardProperty != null || _guardMethod != null)
                    _element.IsEnabled = CanExecute();
            }

            public async void Handle(object sender, EventArgs args)
            {
                if (!CanExecute())
                    return;

                if (_method.Invoke(_viewModel, null) is Task task)
                    await task;

                UpdateAvailability();
            }
        }
    }
}
