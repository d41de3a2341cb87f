/*
 * Persists the layouts of the Windows and Office license grids, as the document tab does for its
 * grid. It also switches the Office names in the view model between forms with and without counts,
 * depending on how the Office grid is grouped.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Caliburn.Micro;
using DocuBoard.WPF.Layout;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public partial class LicensesDashboardView : UserControl
    {
        private LicensesDashboardViewModel _viewModel;
        private readonly ILayoutManager _layoutManager;

        public LicensesDashboardView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is LicensesDashboardViewModel vm))
            {
                return;
            }

            _viewModel = vm;
            // nameof yields the bare identifier, so the keys are WindowsLicensesTable and
            // LicensesTable; the Office grid uses LicensesTable, and the save calls below keep the
            // same pairing.
            dgrWindowsLicenses.ItemsSourceChanged += (a, b) => { _layoutManager.TryRestoreLayout(nameof(WindowsLicensesTable), dgrWindowsLicenses); };
            dgrOfficeLicenses.ItemsSourceChanged += (a, b) => { _layoutManager.TryRestoreLayout(nameof(LicensesTable), dgrOfficeLicenses); };

            _viewModel.Deactivated += (a, b) =>
            {
                _layoutManager.SaveLayout(nameof(WindowsLicensesTable), dgrWindowsLicenses);
                _layoutManager.SaveLayout(nameof(LicensesTable), dgrOfficeLicenses);
                return Task.CompletedTask;
            };
        }

        public LicensesDashboardViewModel ViewModel => DataContext as LicensesDashboardViewModel;
        
        private void dgrOfficeLicenses_StartGrouping(object sender, RoutedEventArgs e)
        {
            var grid = (GridControl)sender;
            // Counts are added only when the grid is grouped by exactly one column whose header
            // text is Office Version; First needs such a column to exist. Example: grouping by
            // Office Version alone leads to OfficeNameWithCount, while adding a second group
            // column falls through to OfficeNameWithoutCount.
            if (grid.IsGrouped && grid.GroupCount == 1)
            {
                if ( grid.Columns.First(w=>w.Header.ToString() == "Office Version").IsGrouped)
                {
                    // If any Office name already contains '[', the names are left as they are.
                    if (ViewModel.Licenses.Any(a=> a.Office.Contains('[')))
                    {
                        return;
                    }

                    ViewModel.OfficeNameWithCount();
                    return;
                }
            }

            ViewModel.OfficeNameWithoutCount();
        }
    }
}
