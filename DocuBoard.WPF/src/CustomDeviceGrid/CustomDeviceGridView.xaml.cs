/*
 * Code-behind for the custom property grid: its context-menu handlers read the text stored in the
 * clicked MenuItem's Tag, then either copy it to the clipboard or show it in a dialog.
 */
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.CustomDeviceGrid;

public partial class CustomDeviceGridView : UserControl
{
    public CustomDeviceGridView()
    {
        InitializeComponent();
    }

    public CustomDeviceGridViewModel ViewModel
    {
        get => DataContext as CustomDeviceGridViewModel;
    }

    private void PasswordBoxEdit_OnClick(object sender, RoutedEventArgs e)
    {
        var text = (sender as MenuItem)?.Tag?.ToString();
        // A menu item without a Tag is ignored, so no null reaches the clipboard.
        if (text == null) return;
        Clipboard.SetText(text);
    }

    private void MenuItem_OnClick(object sender, RoutedEventArgs e)
    {
        var text = (sender as MenuItem)?.Tag?.ToString();
        var showValue = IoC.Get<ShowValueViewModel>();
        showValue.Initialize(text);
        ViewModel.WindowManager.ShowDialogAsync(showValue);
    }
}
