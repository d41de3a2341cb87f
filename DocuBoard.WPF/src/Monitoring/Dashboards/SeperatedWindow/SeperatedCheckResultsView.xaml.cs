/*
 * Code-behind that lets the hosting window toggle a borderless fullscreen mode and reports that
 * mode to its view model. On load it hooks the window's PreviewKeyDown and Closing events, with
 * closing sent straight to the view model's OnClose. F11 in a normal window removes the border and
 * maximizes it. F11 or Escape in a maximized window restores the bordered, resizable normal state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.SeperatedWindow
{
    public partial class SeperatedCheckResultsView : UserControl
    {
        private SeperatedCheckResultsViewModel _viewModel;

        public SeperatedCheckResultsView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is SeperatedCheckResultsViewModel viewModel))
                return;
            
            _viewModel = viewModel;
        }

        private void SeperatedCheckResultsView_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only F11 and Escape go on; the event is never marked handled, so keys still reach
            // other handlers.
            if (!((e.Key == Key.F11) || (e.Key == Key.Escape)))
                return;

            var window = Window.GetWindow(this);
            if (window == null)
                return;

            switch (window.WindowState)
            {
                // Escape in a normal window, and either key in a minimized window, match no case
                // and change nothing.
                case WindowState.Normal when e.Key == Key.F11:
                    window.ResizeMode = ResizeMode.NoResize;
                    window.WindowStyle = WindowStyle.None;
                    window.WindowState = WindowState.Maximized;
                    _viewModel.IsFullscreen = true;
                    break;

                // Any maximized window leaves on these keys, including one the user maximized with
                // its border still shown.
                case WindowState.Maximized when ((e.Key == Key.F11) || (e.Key == Key.Escape)):
                    window.ResizeMode = ResizeMode.CanResize;
                    window.WindowStyle = WindowStyle.SingleBorderWindow;
                    window.WindowState = WindowState.Normal;
                    _viewModel.IsFullscreen = false;
                    break;
            }
        }

        private void SeperatedCheckResultsView_OnLoaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.PreviewKeyDown += SeperatedCheckResultsView_OnPreviewKeyDown;
                // Relies on OnDataContextChanged having set _viewModel before Loaded fires; the
                // handler stays bound to that view model instance.
                window.Closing += _viewModel.OnClose;
            }
        }
    }
}
