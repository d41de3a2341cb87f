/*
 * Keeps the update device overview's view model and a saved layout in step with the tree and the
 * Updates control, and exposes its ribbon for merging. A matching DataContext restores the layout,
 * a bar item click saves it, and tree selection is pushed to the view model.
 */
using System.Windows.Controls;
using Caliburn.Micro;
using Zenvirix.DevExpressControls.Interfaces;
using DocuBoard.Contracts.Cross_Topics;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using System.Windows;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview;

/// <summary>
///     Interaktionslogik für UpdateDeviceOverviewView.xaml
/// </summary>
public partial class UpdateDeviceOverviewView : UserControl, IHaveRibbonToMerge
{
    /// <summary>
    /// Set only when DataContext is an UpdateDeviceOverviewViewModel; other values keep the
    /// previous one.
    /// </summary>
    private UpdateDeviceOverviewViewModel _viewModel;

    private readonly ILayoutManager _layoutManager;

    public UpdateDeviceOverviewView()
    {
        this.InitializeComponent();
        this.DataContextChanged += this.OnDataContextChanged;
        _layoutManager = IoC.Get<ILayoutManager>();
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        var dc = this.DataContext as UpdateDeviceOverviewViewModel;
        if (dc == null) return;
        _viewModel = dc;
        // Runs on each matching DataContext change, so every newly assigned view model gets the
        // saved layout reapplied.
        _layoutManager.TryRestoreLayout(ShellScreenArea.UpdateOverview, Updates);
    }

    private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        _viewModel.SelectedTreeItem = e.NewValue;
    }

    public RibbonControl Ribbon => MyRibbonControl;

    private void TreeViewItem_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e)
    {
        // Marking it handled stops the bubbling event from reaching the enclosing ScrollViewer, so
        // focused tree items are not scrolled into view.
        e.Handled = true;
    }

    private void BarItem_OnItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
    {
        // Uses the same screen area key that OnDataContextChanged restores from.
        _layoutManager.SaveLayout(ShellScreenArea.UpdateOverview, Updates);
    }
}
