using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Windows;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine
{
    /// <summary>
    /// The report management window: the report tree and the commands on the selected report or group.
    /// </summary>
    public class MainReportWindowViewModel : BaseReportViewModel
    {
        private Visibility _contentVisibility;

        public bool HasRights { get; }

        public Visibility ContentVisibility
        {
            get => _contentVisibility;
            set => SetProperty(ref _contentVisibility, value, () => ContentVisibility);
        }

        public ReportHierarchyViewModel ReportHierarchyViewModel { get; }

        public MainReportWindowViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs, bool hasRights, Visibility contentVisibility)
            : base(connector, connectorDialogs)
        {
            HasRights = hasRights;
            ContentVisibility = contentVisibility;
            ReportHierarchyViewModel = new ReportHierarchyViewModel(this, connector, connectorDialogs);
        }
    }
}
