/*
 * Code-behind for the update history tab. It persists the grid's layout through the shared layout
 * manager, passes tree selections to its view model, and exposes its ribbon so a host view can
 * merge it into its own.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Zenvirix.DevExpressControls.Interfaces;
using DocuBoard.WPF.Layout;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.HistoryOverview
{
    public partial class HistoryOverviewView : UserControl, IHaveRibbonToMerge
	{
        private HistoryOverviewViewModel _viewModel;
        private readonly ILayoutManager _layoutManager;

        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => MyRibbonControl;

        public HistoryOverviewView()
        {
	        InitializeComponent();
			DataContextChanged += OnDataContextChanged;
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not HistoryOverviewViewModel historyOverviewViewModel)
            {
                return;
            }

            _viewModel = historyOverviewViewModel;

            // The layout is keyed by this class's full type name, the same key SaveLayout uses
            // below, so a layout saved from the bar item is restored once the view model arrives.
            _layoutManager.TryRestoreLayout(GetType().FullName, GridControl);
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
	        _viewModel.SelectedTreeItem = e.NewValue;
        }

        private void TreeViewItem_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops an enclosing ScrollViewer from scrolling to a tree
            // item when that item is selected or focused.
            e.Handled = true;
        }

        private void BarItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            _layoutManager.SaveLayout(GetType().FullName, GridControl);
        }
    }
}
