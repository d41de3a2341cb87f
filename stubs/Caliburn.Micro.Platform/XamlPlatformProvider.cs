// Stand-in for Caliburn.Micro.XamlPlatformProvider (Caliburn.Micro.Platform): runs work on the WPF dispatcher
// and closes the views of a view model.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Caliburn.Micro
{
    public class XamlPlatformProvider : IPlatformProvider
    {
        private readonly Dispatcher _dispatcher;

        public XamlPlatformProvider()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        public virtual bool InDesignMode => DesignerProperties.GetIsInDesignMode(new DependencyObject());

        public virtual bool PropertyChangeNotificationsOnUIThread => true;

        private bool CheckAccess() => _dispatcher == null || _dispatcher.CheckAccess();

        public virtual void BeginOnUIThread(Action action)
        {
            _dispatcher.BeginInvoke(action);
        }

        public virtual Task OnUIThreadAsync(Func<Task> action)
        {
            if (CheckAccess())
                return action();
            return _dispatcher.InvokeAsync(action).Task.Unwrap();
        }

        public virtual void OnUIThread(Action action)
        {
            if (CheckAccess())
                action();
            else
                _dispatcher.Invoke(action);
        }

        public virtual object GetFirstNonGeneratedView(object view)
        {
            return View.GetFirstNonGeneratedView(view);
        }

        public virtual void ExecuteOnFirstLoad(object view, Action<object> handler)
        {
            if (view is FrameworkElement element)
            {
                if (element.IsLoaded)
                {
                    handler(element);
                    return;
                }

                RoutedEventHandler loaded = null;
                loaded = (sender, args) =>
                {
                    element.Loaded -= loaded;
                    handler(element);
                };
                element.Loaded += loaded;
            }
        }

        public virtual void ExecuteOnLayoutUpdated(object view, Action<object> handler)
        {
            if (view is FrameworkElement element)
            {
                EventHandler updated = null;
                updated = (sender, args) =>
                {
                    element.LayoutUpdated -= updated;
                    handler(element);
                };
                element.LayoutUpdated += updated;
            }
        }

        public virtual Func<CancellationToken, Task> GetViewCloseAction(object viewModel, ICollection<object> views, bool? dialogResult)
        {
            var child = viewModel as IChild;
            if (child?.Parent is IConductor conductor)
            {
                return cancellationToken => conductor.CloseItemAsync(viewModel, cancellationToken);
            }

            foreach (var contextualView in views)
            {
                var viewType = contextualView.GetType();
                var closeMethod = viewType.GetMethod("Close", Type.EmptyTypes);
                if (closeMethod == null)
                    continue;

                return cancellationToken =>
                {
                    if (dialogResult != null && contextualView is Window window)
                    {
                        try
                        {
                            // Setting DialogResult closes a window shown with ShowDialog; other windows refuse it.
                            window.DialogResult = dialogResult;
                            return Task.FromResult(true);
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }

                    closeMethod.Invoke(contextualView, null);
                    return Task.FromResult(true);
                };
            }

            return cancellationToken => Task.FromResult(true);
        }
    }
}
