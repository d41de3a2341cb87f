/*
 * Saves and restores the column layout of the available-updates grid in this ribbon view. Both
 * directions use the same local settings key. The layout is restored each time the grid's items
 * source changes. It is saved when the bound view model deactivates.
 */
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.ListView
{
    /// <summary>
    /// Interaktionslogik für WinUpdateListViewView.xaml
    /// </summary>
    public partial class WinUpdateListViewView : IHaveRibbonToMerge
    {
        private WinUpdateListViewViewModel _viewModel;
        private ILayoutManager _layoutManager;

        public WinUpdateListViewView()
        {
            // The handler is subscribed before InitializeComponent, so a DataContext set while the
            // XAML loads still reaches it.
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the view without layout handling.
            if (!(DataContext is WinUpdateListViewViewModel context))
                return;

            _viewModel = context;
            WindowsUpdateAvailableUpdatesListGrid.ItemsSourceChanged += (a, b) =>
            {
                // Restoring on every items-source change reapplies the saved layout after the grid
                // gets new data.
                _layoutManager.TryRestoreLayout(LocalSettings.WinUpdateListViewView, WindowsUpdateAvailableUpdatesListGrid);
            };
            _viewModel.Deactivated += (a, b) =>
            {
                _layoutManager.SaveLayout(LocalSettings.WinUpdateListViewView, WindowsUpdateAvailableUpdatesListGrid);
                return Task.CompletedTask;
            };
        }

        /// <summary>
        /// Exposes this view's own ribbon control to meet IHaveRibbonToMerge.
        /// </summary>
        public RibbonControl Ribbon => MyRibbonControl;
    }
}
