/*
 * Keeps the recent-threats grid's layout under the dashboard's view name, restoring it whenever
 * the grid's items source changes and saving it when the view model raises SaveLayout. It also
 * exposes its ribbon so it can be merged.
 */
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.Dashboard;

public partial class DashboardView : UserControl, IHaveRibbonToMerge
{
    #region fields

    private DashboardViewModel _viewModel;
    private readonly ILayoutManager _layoutManager;

    #endregion

    #region constructors

    public DashboardView()
    {
        InitializeComponent();

        DataContextChanged += OnDataContextChanged;

        _layoutManager = IoC.Get<ILayoutManager>();
    }

    #endregion

    #region private methods

    private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
    {
        // Any other data context, including null, is ignored, which leaves the previous view model
        // and its handlers in place.
        if (DataContext is not DashboardViewModel viewModel)
        {
            return;
        }

        _viewModel = viewModel;

        // The layout is restored each time the grid receives a new items source, under the same
        // view name that saving uses.
        RecentThreatsGrid.ItemsSourceChanged += (_, _) =>
        {
            _layoutManager.TryRestoreLayout(ViewNames.DashboardView, RecentThreatsGrid);
        };

        _viewModel.SaveLayout += (_, _) =>
        {
            _layoutManager.SaveLayout(ViewNames.DashboardView, RecentThreatsGrid);
        };
    }

    #endregion

    #region interfaces

    public RibbonControl Ribbon => MyRibbon;

    #endregion
}
