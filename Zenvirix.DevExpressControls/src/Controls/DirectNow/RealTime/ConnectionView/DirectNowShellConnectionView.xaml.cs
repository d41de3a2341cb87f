using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;

/// <summary>
/// Console, services and processes of one real-time connection. Console output from the view
/// model is appended to the output box; Enter sends the input, Up and Down step through the
/// commands sent before, Ctrl+C sends an interrupt.
/// </summary>
public partial class DirectNowShellConnectionView : UserControl
{
    private DirectNowShellConnectionViewModel _viewModel;

    public DirectNowShellConnectionView()
    {
        InitializeComponent();

        DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (_viewModel != null)
        {
            _viewModel.OnConsoleOutputReceived -= OnConsoleOutputReceived;
        }

        _viewModel = DataContext as DirectNowShellConnectionViewModel;
        if (_viewModel != null)
        {
            _viewModel.OnConsoleOutputReceived += OnConsoleOutputReceived;
        }
    }

    private void OnConsoleOutputReceived(object sender, string output)
    {
        Dispatcher.Invoke(() =>
        {
            _viewModel.ConsoleValue += output;
            ConsoleOutputBox.ScrollToEnd();
        });
    }

    private async void ConsoleInputBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (_viewModel == null)
        {
            return;
        }

        switch (e.Key)
        {
            case Key.Enter:
                e.Handled = true;
                var input = _viewModel.ConsoleInput;
                _viewModel.ConsoleInput = string.Empty;
                await _viewModel.SendConsole(input);
                break;
            case Key.Up:
            case Key.Down:
                e.Handled = true;
                try
                {
                    _viewModel.ConsoleInput = _viewModel.StepThroughCommandHistory(e.Key == Key.Down);
                }
                catch (ArgumentOutOfRangeException)
                {
                    // No command has been sent yet.
                }
                break;
            case Key.C when Keyboard.Modifiers == ModifierKeys.Control:
                e.Handled = true;
                await _viewModel.SendInterrupt();
                break;
        }
    }
}
