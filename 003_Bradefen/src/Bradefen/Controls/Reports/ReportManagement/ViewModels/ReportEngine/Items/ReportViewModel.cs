using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Data.Webservices.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    /// <summary>
    /// Tree node for a report of a group: its data, whether it is the group's default report for
    /// printing, mail or fax, and its print settings per user.
    /// </summary>
    public class ReportViewModel : TreeItemViewModel
    {
        /// <summary>
        /// A user (key) and its display name, as offered for per-user print settings.
        /// </summary>
        public class IntStringList
        {
            public int Key { get; set; }

            public string Value { get; set; }
        }

        private bool _isDefaultPrint;
        private bool _isDefaultMail;
        private bool _isDefaultFax;

        public ReportDataDTO Report => _entity as ReportDataDTO;

        public int I3D => Report.I3D;

        public bool IsDefaultPrint
        {
            get => _isDefaultPrint;
            set => SetProperty(ref _isDefaultPrint, value, () => IsDefaultPrint);
        }

        public bool IsDefaultMail
        {
            get => _isDefaultMail;
            set => SetProperty(ref _isDefaultMail, value, () => IsDefaultMail);
        }

        public bool IsDefaultFax
        {
            get => _isDefaultFax;
            set => SetProperty(ref _isDefaultFax, value, () => IsDefaultFax);
        }

        public ReportViewModel(ReportDataDTO report, GroupViewModel parent, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(report, parent, connector, connectorDialogs)
        {
            var group = parent?.ReportGroup;
            _isDefaultPrint = group?.DefaultPrintReport?.I3D == report.I3D;
            _isDefaultMail = group?.DefaultMailReport?.I3D == report.I3D;
            _isDefaultFax = group?.DefaultFaxReport?.I3D == report.I3D;
        }

        public override ReportDataDTO GetReportData()
        {
            return Report;
        }
    }
}
