/*
 * Code-behind for the view that moves devices between customers; it keeps a typed reference to its
 * view model and turns tree-node events into lazy loads. The reference is taken when DataContext
 * changes to a MoveDeviceBetweenCustomerViewModel, and the tree handler relies on that having
 * happened first. A customer node loads its sites and a site node loads its devices, each started
 * without awaiting.
 */
using DocuBoard.Common;
using Microsoft.VisualStudio.Threading;
using System.Windows;
using System.Windows.Controls;
using RequestBringIntoViewEventArgs = System.Windows.RequestBringIntoViewEventArgs;

namespace DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer;

/// <summary>
/// Interaktionslogik für MoveDeviceBetweenCustomerView.xaml
/// </summary>
public partial class MoveDeviceBetweenCustomerView : UserControl
{
    private MoveDeviceBetweenCustomerViewModel _viewModel;

    public MoveDeviceBetweenCustomerView()
    {
        InitializeComponent();
        this.DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Any other DataContext, including null, leaves the earlier view model in place.
        if (DataContext is not MoveDeviceBetweenCustomerViewModel viewModel)
        {
            return;
        }

        _viewModel = viewModel;
    }
    private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
        // Marking bring-into-view requests as handled stops the enclosing scroll viewer from
        // scrolling to the item.
        e.Handled = true;
    }

    private void EventSetter_OnHandler(object sender, RoutedEventArgs e)
    {
        if(e.OriginalSource is not TreeViewItem treeViewItem)
        {
            return;
        }

        switch (treeViewItem.DataContext)
        {
            case DeviceManagementCustomerModel customer:
                _viewModel.LoadCustomerSites(customer.CustomerI3D).Forget();
                e.Handled = true;
                break;
            case DeviceManagementCustomerSiteModel site:
                _viewModel.LoadCustomerDevices(site.CustomerI3D, site.CustomerSiteI3D).Forget();
                e.Handled = true;
                break;
            case DeviceManagementDeviceModel device:
                // Device nodes and unknown items load nothing but are still marked handled, so the
                // event stops here.
                e.Handled = true;
                break;
            default: 
                e.Handled = true;
                break;
        }
    }
}
