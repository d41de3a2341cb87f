/*
 * Code-behind for the patch grid view that keeps the grid's column layout. When a
 * PatchDashboardViewModel becomes the DataContext, the saved layout is restored each time the
 * grid's items source changes. The layout is saved when that view model is deactivated, with both
 * steps using the PatchDashboardPatchGrid key.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    /// <summary>
    ///     Interaction logic for PatchDashboardView.xaml
    /// </summary>
    public partial class PatchDashboardView : UserControl
    {
        private PatchDashboardViewModel _viewModel;
        private ILayoutManager _layoutManager;
        public PatchDashboardView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();

            // Resolved from the Caliburn container; the handlers attached below read this field
            // only when they fire, not when they are attached.
            _layoutManager = IoC.Get<ILayoutManager>();
        }
        
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, is ignored, and _viewModel keeps its previous
            // value.
            if (!(DataContext is PatchDashboardViewModel viewModel))
            {
                return;
            }

            _viewModel = viewModel;

            GridControl.ItemsSourceChanged += (_, _) => _layoutManager.TryRestoreLayout(LayoutIdentificationKeys.PatchDashboardPatchGrid,
                GridControl);

            _viewModel.Deactivated += (_, _) =>
            {
                _layoutManager.SaveLayout(LayoutIdentificationKeys.PatchDashboardPatchGrid, GridControl);
                // Deactivated expects a Task-returning handler; the save runs synchronously, so a
                // completed task is returned.
                return Task.CompletedTask;
            };
        }
    }
}
