// Stand-in for Caliburn.Micro.WindowManager (Caliburn.Micro.Platform): locates the view of a view model by naming
// convention, binds its DataContext, wraps it in a window (or popup) when needed, applies the settings by property
// name, activates the model and shows the window; closing the window deactivates the model.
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
using System.Windows.Navigation;

namespace Caliburn.Micro
{
    public class WindowManager : IWindowManager
    {
        public virtual async Task<bool?> ShowDialogAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            var window = await CreateWindowAsync(rootModel, true, context, settings);
            return window.ShowDialog();
        }

        public virtual async Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            NavigationWindow navWindow = null;
            var application = Application.Current;
            if (application?.MainWindow != null)
                navWindow = application.MainWindow as NavigationWindow;

            if (navWindow != null)
            {
                var page = await CreatePageAsync(rootModel, context, settings);
                navWindow.Navigate(page);
            }
            else
            {
                var window = await CreateWindowAsync(rootModel, false, context, settings);
                window.Show();
            }
        }

        public virtual async Task ShowPopupAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            var popup = CreatePopup(rootModel, settings);
            var view = ViewLocator.LocateForModel(rootModel, popup, context);

            popup.Child = view;
            popup.SetValue(View.IsGeneratedProperty, true);

            ViewModelBinder.Bind(rootModel, popup, null);

            if (rootModel is IActivate activatable)
                await activatable.ActivateAsync();

            if (rootModel is IDeactivate deactivator)
                popup.Closed += async (sender, args) => await deactivator.DeactivateAsync(true);

            popup.IsOpen = true;
            popup.CaptureMouse();
        }

        protected virtual Popup CreatePopup(object rootModel, IDictionary<string, object> settings)
        {
            var popup = new Popup();

            if (ApplySettings(popup, settings))
            {
                if (!settings.ContainsKey("PlacementTarget") && !settings.ContainsKey("Placement"))
                    popup.Placement = PlacementMode.MousePoint;
                if (!settings.ContainsKey("AllowsTransparency"))
                    popup.AllowsTransparency = true;
            }
            else
            {
                popup.AllowsTransparency = true;
                popup.Placement = PlacementMode.MousePoint;
            }

            return popup;
        }

        protected virtual async Task<Window> CreateWindowAsync(object rootModel, bool isDialog, object context, IDictionary<string, object> settings)
        {
            var view = EnsureWindow(rootModel, ViewLocator.LocateForModel(rootModel, null, context), isDialog);
            ViewModelBinder.Bind(rootModel, view, context);

            if (rootModel is IHaveDisplayName && BindingOperations.GetBinding(view, Window.TitleProperty) == null)
            {
                view.SetBinding(Window.TitleProperty, new Binding(nameof(IHaveDisplayName.DisplayName)) { Mode = BindingMode.TwoWay });
            }

            ApplySettings(view, settings);

            var conductor = new WindowConductor(rootModel, view);
            await conductor.InitialiseAsync();

            return view;
        }

        protected virtual Window EnsureWindow(object model, object view, bool isDialog)
        {
            var window = view as Window;

            if (window == null)
            {
                window = new Window
                {
                    Content = view,
                    SizeToContent = SizeToContent.WidthAndHeight
                };

                window.SetValue(View.IsGeneratedProperty, true);

                var owner = InferOwnerOf(window);
                if (owner != null)
                {
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.Owner = owner;
                }
                else
                {
                    window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
            }
            else
            {
                var owner = InferOwnerOf(window);
                if (owner != null && isDialog)
                    window.Owner = owner;
            }

            return window;
        }

        /// <summary>The active window of the application (else its main window) when it is not the window itself.</summary>
        protected virtual Window InferOwnerOf(Window window)
        {
            var application = Application.Current;
            if (application == null)
                return null;

            var active = application.Windows.OfType<Window>().FirstOrDefault(x => x.IsActive);
            active = active ?? (PresentationSource.FromVisual(application.MainWindow) == null ? null : application.MainWindow);
            return ReferenceEquals(active, window) ? null : active;
        }

        protected virtual async Task<Page> CreatePageAsync(object rootModel, object context, IDictionary<string, object> settings)
        {
            var view = EnsurePage(rootModel, ViewLocator.LocateForModel(rootModel, null, context));
            ViewModelBinder.Bind(rootModel, view, context);

            if (rootModel is IHaveDisplayName && BindingOperations.GetBinding(view, Page.TitleProperty) == null)
            {
                view.SetBinding(Page.TitleProperty, new Binding(nameof(IHaveDisplayName.DisplayName)) { Mode = BindingMode.TwoWay });
            }

            ApplySettings(view, settings);

            if (rootModel is IActivate activator)
                await activator.ActivateAsync();

            if (rootModel is IDeactivate deactivatable)
                view.Unloaded += async (s, e) => await deactivatable.DeactivateAsync(true);

            return view;
        }

        protected virtual Page EnsurePage(object model, object view)
        {
            if (view is Page page)
                return page;

            page = new Page { Content = view };
            page.SetValue(View.IsGeneratedProperty, true);
            return page;
        }

        /// <summary>Sets each setting on the public property of that name; returns false when there are none.</summary>
        private static bool ApplySettings(object target, IEnumerable<KeyValuePair<string, object>> settings)
        {
            if (settings == null)
                return false;

            var type = target.GetType();
            foreach (var pair in settings)
            {
                var propertyInfo = type.GetProperty(pair.Key, BindingFlags.Public | BindingFlags.Instance);
                if (propertyInfo != null && propertyInfo.CanWrite)
                    propertyInfo.SetValue(target, ConvertValue(pair.Value, propertyInfo.PropertyType), null);
            }

            return true;
        }

        private static object ConvertValue(object value, Type targetType)
        {
            if (value == null || targetType.IsInstanceOfType(value))
                return value;

            var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (underlying.IsEnum)
                return value is string text ? Enum.Parse(underlying, text) : Enum.ToObject(underlying, value);

            var converter = TypeDescriptor.GetConverter(underlying);
            if (converter.CanConvertFrom(value.GetType()))
                return converter.ConvertFrom(value);

            return Convert.ChangeType(value, underlying);
        }

        /// <summary>Keeps a window and its model in step: activation, guarded closing and deactivation.</summary>
        private class WindowConductor
        {
            private readonly object _model;
            private readonly Window _view;
            private bool _deactivatingFromView;
            private bool _deactivateFromViewModel;
            private bool _actuallyClosing;

            public WindowConductor(object model, Window view)
            {
                _model = model;
                _view = view;
            }

            public async Task InitialiseAsync()
            {
                if (_model is IActivate activator)
                    await activator.ActivateAsync();

                if (_model is IDeactivate deactivatable)
                {
                    _view.Closed += Closed;
                    deactivatable.Deactivated += Deactivated;
                }

                if (_model is IGuardClose)
                    _view.Closing += Closing;
            }

            private async void Closed(object sender, EventArgs e)
            {
                _view.Closed -= Closed;
                _view.Closing -= Closing;

                if (_deactivateFromViewModel)
                    return;

                var deactivatable = (IDeactivate)_model;
                _deactivatingFromView = true;
                await deactivatable.DeactivateAsync(true);
                _deactivatingFromView = false;
            }

            private Task Deactivated(object sender, DeactivationEventArgs e)
            {
                if (!e.WasClosed)
                    return Task.CompletedTask;

                ((IDeactivate)_model).Deactivated -= Deactivated;

                if (_deactivatingFromView)
                    return Task.CompletedTask;

                _deactivateFromViewModel = true;
                _actuallyClosing = true;
                _view.Close();
                _actuallyClosing = false;
                _deactivateFromViewModel = false;
                return Task.CompletedTask;
            }

            private async void Closing(object sender, CancelEventArgs e)
            {
                if (e.Cancel)
                    return;

                if (_actuallyClosing)
                {
                    _actuallyClosing = false;
                    return;
                }

                // The window stays open while the model is asked; it is closed again once the model agrees.
                e.Cancel = true;
                var canClose = await ((IGuardClose)_model).CanCloseAsync();
                if (canClose)
                {
                    // A window cannot be closed from inside its own Closing handler, so the close is queued.
                    await _view.Dispatcher.InvokeAsync(() =>
                    {
                        _actuallyClosing = true;
                        _view.Close();
                    });
                }
            }
        }
    }
}
