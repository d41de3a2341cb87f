using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine
{
    /// <summary>
    /// The report group tree of the report management window: the selected node, filtering, and
    /// moving, copying or linking a report into another group.
    /// </summary>
    public class ReportHierarchyViewModel : BaseReportViewModel
    {
        private TreeItemViewModel _selectedItem;
        private string _filter;
        private bool _showDeactivated;

        public MainReportWindowViewModel MainReportWindowViewModel { get; }

        public ObservableCollection<GroupViewModel> RootGroups { get; } = new ObservableCollection<GroupViewModel>();

        public TreeItemViewModel SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value, () => SelectedItem);
        }

        public string Filter
        {
            get => _filter;
            set => SetProperty(ref _filter, value, () => Filter, UpdateFilter);
        }

        public bool ShowDeactivated
        {
            get => _showDeactivated;
            set => SetProperty(ref _showDeactivated, value, () => ShowDeactivated, UpdateFilter);
        }

        public ReportHierarchyViewModel(MainReportWindowViewModel mainReportWindowViewModel, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(connector, connectorDialogs)
        {
            MainReportWindowViewModel = mainReportWindowViewModel;
        }

        public void UpdateFilter()
        {
            foreach (var group in RootGroups)
                group.SetVisibility(null, Filter, ShowDeactivated, false);
        }
    }
}
