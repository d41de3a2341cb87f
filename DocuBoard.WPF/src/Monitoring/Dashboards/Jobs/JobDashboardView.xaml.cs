using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Jobs;

public partial class JobDashboardView : UserControl
{
    private JobDashboardViewModel _viewModel;
    private readonly ILayoutManager _layoutManager;
    
    public JobDashboardView()
    {
        InitializeComponent();
        // The layout manager is resolved through the Caliburn.Micro container when the view is
        // built.
        _layoutManager = IoC.Get<ILayoutManager>();
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Any other DataContext, including null, is ignored and leaves the previous view model and
        // its handlers in place.
        if (DataContext is not JobDashboardViewModel vm)
        {
            return;
        }
        
        // The handlers below capture vm, so they keep using this view model's LayoutKey.
        _viewModel = vm;
        
        // save the grid layout when the view model requests it
        _viewModel.SaveLayoutEvent += (_, _) => _layoutManager.SaveLayout(vm.LayoutKey, GridControl);

        // wait for the content to be loaded before restoring any layout
        GridControl.ItemsSourceChanged += (_, _) => _layoutManager.TryRestoreLayout(vm.LayoutKey, GridControl);
    }
}
