// Stand-in for Caliburn.Micro.ViewModelBinder (Caliburn.Micro.Platform): sets the view's DataContext to the view model,
// applies the name conventions (ConventionManager), attaches the view to a view-aware model and takes the window
// title from IHaveDisplayName.
using System.Windows;
using System.Windows.Data;

namespace Caliburn.Micro
{
    public static class ViewModelBinder
    {
        public static void Bind(object viewModel, DependencyObject view, object context)
        {
            if (view is FrameworkElement element)
            {
                element.DataContext = viewModel;
            }

            ConventionManager.ApplyConventions(viewModel, view);

            if (viewModel is IViewAware viewAware)
            {
                // The view itself (for a window manager: the window) is attached, so closing the model can close it.
                viewAware.AttachView(view, context);
            }

            if (viewModel is IHaveDisplayName && view is Window window && BindingOperations.GetBinding(window, Window.TitleProperty) == null)
            {
                window.SetBinding(Window.TitleProperty, new Binding(nameof(IHaveDisplayName.DisplayName)) { Mode = BindingMode.TwoWay });
            }
        }
    }
}
