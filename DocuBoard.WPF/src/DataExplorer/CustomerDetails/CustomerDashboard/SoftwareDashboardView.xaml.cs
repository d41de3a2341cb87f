/*
 * Code-behind for the software grid view that keeps the grid's column layout. Once a
 * SoftwareDashboardViewModel is the DataContext, the saved layout is restored whenever the grid's
 * items source changes. The layout is saved whenever the view model deactivates, with both steps
 * using the SoftwareDashboard key.
 */
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.WPF.Layout;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    ///     Interaction logic for SoftwareDashboardView.xaml
    /// </summary>
    public partial class SoftwareDashboardView : UserControl
    {
        private SoftwareDashboardViewModel _viewModel;
        private ILayoutManager _layoutManager;
        public SoftwareDashboardView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, is ignored and no handlers are attached.
            if (!(DataContext is SoftwareDashboardViewModel viewModel))
            {
                return;
            }

            _viewModel = viewModel;
            GridControl.ItemsSourceChanged += (_, _) => _layoutManager.TryRestoreLayout(LayoutIdentificationKeys.SoftwareDashboard,
                GridControl);

            _viewModel.Deactivated += (_, _) =>
            {
                _layoutManager.SaveLayout(LayoutIdentificationKeys.SoftwareDashboard, GridControl);
                // Deactivated expects a Task-returning handler; the save is synchronous, so a
                // completed task is returned.
                return Task.CompletedTask;
            };
        }
    }

}
