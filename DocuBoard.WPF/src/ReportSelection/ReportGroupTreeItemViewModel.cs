/*
 * Tree node for a report group. After Initialize sets the group and a filter, LoadData adds a node
 * for each child group that passes the filter, followed by a leaf node for every report directly
 * in the group. Each child group node gets the same filter, so filtering repeats at every level,
 * while reports are never filtered. Child nodes come from the IoC container and are only
 * initialized here; their own LoadData is not called.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities.Reports;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Util;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ReportSelection
{
    public class ReportGroupTreeItemViewModel : TreeItemViewModel
    {
        private readonly IReportService _reportService;
        /// <summary>
        /// This defaults to All through the optional parameter of Initialize.
        /// </summary>
        private ReportGroupFilter _reportGroupFilter;

        public ReportGroupTreeItemViewModel(IEventAggregator eventAggregator, IReportService reportService) : base(eventAggregator)
        {
            _reportService = reportService;
            Image = new BitmapImage(ResourceLinks.GruppeReports);
        }
        public BradefenReportGroup Group { get; set; }
        /// <summary>
        /// Group must be set through Initialize before this text is read.
        /// </summary>
        public override string DisplayText => Group.Name;


        public void Initialize(BradefenReportGroup rootGroup, ReportGroupFilter reportGroupFilter = ReportGroupFilter.All)
        {
            Group = rootGroup;
            _reportGroupFilter = reportGroupFilter;
        }

        /// <summary>
        /// Keeps, in input order, only the groups whose Guid is in the fixed set for the current
        /// filter; All returns a copy of every group. The root passed to Initialize is never
        /// filtered, but its descendants are filtered at each level. With Sql, for example, a
        /// SqlServer group nested under any group other than ServerProducts or SqlServer is never
        /// reached.
        /// </summary>
        private List<BradefenReportGroup> GetBradefenReportGroups(IList<BradefenReportGroup> groups)
        {
            switch (_reportGroupFilter)
            {
                case ReportGroupFilter.All:
                    return groups.ToList();
                case ReportGroupFilter.Customer:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.CustomerSpecific).ToList();
                case ReportGroupFilter.Device:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.Devices || x.Guid == ConstantsGroupIds.CostUnit).ToList();
                case ReportGroupFilter.ActiveDirectory:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ActiveDirectory || x.Guid == ConstantsGroupIds.GpDirectory).ToList();
                case ReportGroupFilter.SNMP:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.Devices || x.Guid == ConstantsGroupIds.SnmpBased || x.Guid == ConstantsGroupIds.NetworkDevices).ToList();
                case ReportGroupFilter.Sql:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ServerProducts || x.Guid == ConstantsGroupIds.SqlServer).ToList();
                case ReportGroupFilter.Exchange:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ServerProducts || x.Guid == ConstantsGroupIds.Exchange).ToList();
                case ReportGroupFilter.Iis:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ServerProducts || x.Guid == ConstantsGroupIds.Iis).ToList();
                case ReportGroupFilter.Dhcp:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ActiveDirectory || x.Guid == ConstantsGroupIds.Dhcp).ToList();
                case ReportGroupFilter.Dns:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ActiveDirectory || x.Guid == ConstantsGroupIds.Dns).ToList();
                case ReportGroupFilter.Backup:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.Backup || x.Guid == ConstantsGroupIds.Unitrends ||
                                         x.Guid == ConstantsGroupIds.Veritas || x.Guid == ConstantsGroupIds.WindowsServerBackup ||
                                         x.Guid == ConstantsGroupIds.ExternalBackupSources).ToList();
                case ReportGroupFilter.EvteTo:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ServerProducts
                        || x.Guid == ConstantsGroupIds.EvteTo).ToList();
                case ReportGroupFilter.HyperV:
                    return groups.Where(x => x.Guid == ConstantsGroupIds.ServerProducts || x.Guid == ConstantsGroupIds.HyperV).ToList();
                default:
                    // A filter value without a case here raises ArgumentOutOfRangeException when
                    // LoadData runs.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Children is not cleared first, so a second call appends the same nodes again.
        /// </summary>
        public override Task LoadData()
        {
            foreach (var child in GetBradefenReportGroups(Group.Groups))
            {
                // A new container instance is taken per child, so each node keeps its own group
                // and filter.
                var reportGroupViewModel = IoC.Get<ReportGroupTreeItemViewModel>();
                reportGroupViewModel.Initialize(child, _reportGroupFilter);
                Children.Add(reportGroupViewModel);
            }
            foreach (var report in Group.Reports)
            {
                // Reports are added after all subgroups, so groups are listed above reports.
                var reportViewModel = IoC.Get<ReportTreeViewItem>();
                reportViewModel.Initilze(report);
                Children.Add(reportViewModel);
            }
            return Task.CompletedTask;
        }
    }
}
