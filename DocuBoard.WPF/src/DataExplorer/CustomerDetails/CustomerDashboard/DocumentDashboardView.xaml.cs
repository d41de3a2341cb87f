/*
 * Persists the column layout of the document grid across visits. Once the DataContext becomes a
 * DocumentDashboardViewModel, each new ItemsSource on GridControl restores the layout stored under
 * the key DocumentDashboardView. Each deactivation of the view model saves the layout under the
 * same key.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Layout;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public partial class DocumentDashboardView : UserControl
    {
        private DocumentDashboardViewModel _viewModel;
        private readonly ILayoutManager _layoutManager;

        public DocumentDashboardView()
        {
            // Subscribed before InitializeComponent so any DataContext assigned from then on is
            // seen; other DataContext types are ignored.
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is DocumentDashboardViewModel vm))
            {
                return;
            }

            _viewModel = vm;
            
            GridControl.ItemsSourceChanged += (a, b) => { _layoutManager.TryRestoreLayout(nameof(DocumentDashboardView), GridControl); };
            _viewModel.Deactivated += (a, b) =>
            {
                _layoutManager.SaveLayout(nameof(DocumentDashboardView), GridControl);
                return Task.CompletedTask;
            };
        }
    }
}
