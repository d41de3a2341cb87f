using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using DevExpress.Mvvm;
using System.Windows;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine
{
    /// <summary>
    /// The report management window: the report tree and editing the selected report, which only
    /// users with the report rights may do.
    /// </summary>
    public class MainReportWindowViewModel : BaseReportViewModel
    {
        private Visibility _contentVisibility;
        private QueryWindowViewModel _queryWindowViewModel;

        public bool HasRights { get; }

        public Visibility ContentVisibility
        {
            get => _contentVisibility;
            set => SetProperty(ref _contentVisibility, value, () => ContentVisibility);
        }

        public ReportHierarchyViewModel ReportHierarchyViewModel { get; }

        /// <summary>
        /// The query and design window of the report being edited, or null.
        /// </summary>
        public QueryWindowViewModel QueryWindowViewModel
        {
            get => _queryWindowViewModel;
            set => SetProperty(ref _queryWindowViewModel, value, () => QueryWindowViewModel);
        }

        public ICommand EditReportCommand { get; }

        public MainReportWindowViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs, bool hasRights, Visibility contentVisibility)
            : base(connector, connectorDialogs)
        {
            HasRights = hasRights;
            ContentVisibility = contentVisibility;
            ReportHierarchyViewModel = new ReportHierarchyViewModel(this, connector, connectorDialogs);
            EditReportCommand = new DelegateCommand(EditReport, () => HasRights && ReportHierarchyViewModel.SelectedItem is ReportViewModel);
        }

        private void EditReport()
        {
            var report = (ReportViewModel)ReportHierarchyViewModel.SelectedItem;
            QueryWindowViewModel = new QueryWindowViewModel(report, report.ReportData, _connector, _connectorDialogs);
        }

        /// <summary>
        /// Tells the user that editing reports needs the report rights.
        /// </summary>
        public void Rightmessage()
        {
            _connectorDialogs.ShowMessageBox("Report bearbeiten", "Sie haben nicht die Berechtigung, Reports zu bearbeiten.", MessageBoxButton.OK);
        }
    }
}
