using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.Logic.Client;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Controls.Resources;
using Bradefen.Core.Extensions;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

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

        /// <summary>
        /// Reads the report groups and the reports in them; the groups without a parent become the
        /// roots, whose subgroups and reports are filled in as GroupViewModel fills those of its children.
        /// </summary>
        public async Task LoadGroupsAsync()
        {
            var groups = await _connector.GetReportGroupDTOComplete();
            var reportsToGroups = await _connector.ReportsToGroupsSmallComplete();
            Result failed = groups.IsError ? groups : reportsToGroups.IsError ? reportsToGroups : null;
            if (failed != null)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler, failed.Message);
                return;
            }

            var groupsBase = groups.Data.ToList();
            var reportsToGroup = reportsToGroups.Data.ToList();
            RootGroups.Clear();
            foreach (var root in groupsBase.Where(f => f.ParentGroup == null))
            {
                root.Groups = groupsBase.Where(f => f.ParentGroup?.I3D == root.I3D).ToList();
                root.Reports = reportsToGroup.Where(f => f.ReportGroupI3D == root.I3D)
                    .Select(r => new ReportDataDTO { I3D = r.ReportDataI3D, Name = r.ReportName, State = r.State, ReportGroupToReportDataI3D = r.I3D }).ToList();
                RootGroups.Add(new GroupViewModel(root, null, groupsBase, reportsToGroup, _connector, _connectorDialogs));
            }
        }

        /// <summary>
        /// Links the report into the target group as well: the same report then stands in both groups. The
        /// link is saved with a copy of the report data that keeps its I3D and queries and shares its groups,
        /// so the dragged node keeps its own link and the target's node takes the new one. The target's report
        /// list holds the copy too, so a move of the target's node takes the report out of that list.
        /// </summary>
        public async void LinkReport(ReportViewModel report, GroupViewModel target)
        {
            if (report == null || target == null)
                return;

            if (!new ClientLogic(_connector, _connectorDialogs).AddReportToGroup(report.ReportData, target.ReportGroup))
                return;

            var link = Cloned(report.ReportData);
            link.ParentGroups = report.ReportData.ParentGroups;
            link.ReportGroupToReportDataI3D = 0;
            target.ReportGroup.Reports[target.ReportGroup.Reports.IndexOf(report.ReportData)] = link;
            if (await SaveAsync(link, LocalizedStrings.ReportHierarchyViewModel_LinkReport_LinkReport))
                SelectedItem = NodeIn(target, link);
        }

        /// <summary>
        /// Saves a copy of the report (with its own key and queries) in the target group.
        /// </summary>
        public async Task CopyReport(ReportViewModel report, GroupViewModel target)
        {
            if (report == null || target == null)
                return;

            var copy = Cloned(report.ReportData);
            copy.I3D = 0;
            copy.ReportGroupToReportDataI3D = 0;
            if (copy.Queries != null)
                foreach (var query in copy.Queries)
                    query.I3D = 0;

            if (!new ClientLogic(_connector, _connectorDialogs).AddReportToGroup(copy, target.ReportGroup))
                return;

            if (await SaveAsync(copy, LocalizedStrings.ReportHierarchyViewModel_LinkReport_LinkReport))
                SelectedItem = new ReportViewModel(copy, target, _connector, _connectorDialogs);
        }

        /// <summary>
        /// Moves the report from its group into the target group, after the user confirmed it.
        /// </summary>
        public async void MoveReport(ReportViewModel report, GroupViewModel target)
        {
            if (report == null || target == null || report.ParentGroup == target)
                return;

            var source = report.ParentGroup;
            var question = string.Format(LocalizedStrings.ReportHierarchyViewModel_MoveReport_WollenSieWirklichDenReport0VonGruppe1ZuGruppe2Verschieben, report.Name, source?.Name, target.Name);
            if (_connectorDialogs.ShowMessageBox(LocalizedStrings.ReportHierarchyViewModel_MoveReport_ReportVerschieben, question, MessageBoxButton.YesNo) != (int)MessageBoxResult.Yes)
                return;

            if (!new ClientLogic(_connector, _connectorDialogs).AddReportToGroup(report.ReportData, target.ReportGroup))
                return;

            if (source != null)
            {
                report.ReportData.ParentGroups?.Remove(source.ReportGroup);
                source.ReportGroup.Reports?.Remove(report.ReportData);
            }

            var result = await _connector.MoveReportDataToGroup(report.ReportData.I3D, source?.ReportGroup.I3D ?? 0, target.ReportGroup.I3D);
            if (result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(LocalizedStrings.ReportHierarchyViewModel_MoveReport_ReportVerschieben, result.Message, MessageBoxButton.OK);
                return;
            }

            source?.Children.Remove(report);
            SelectedItem = NodeIn(target, report.ReportData);
        }

        /// <summary>
        /// The target's node of the report where the target lists it already (linked there), else a new one.
        /// </summary>
        private ReportViewModel NodeIn(GroupViewModel target, ReportDataDTO report)
        {
            return target.Reports.FirstOrDefault(child => child.ReportData.I3D == report.I3D) ?? new ReportViewModel(report, target, _connector, _connectorDialogs);
        }

        /// <summary>
        /// A copy of the report data. Its groups list the report again, a cycle that does not clone: they are
        /// set aside while cloning, and the copy has none.
        /// </summary>
        private static ReportDataDTO Cloned(ReportDataDTO report)
        {
            var groups = report.ParentGroups;
            report.ParentGroups = null;
            var copy = report.Clone(TaldaLia.Bradefen.WebServices.Connections.KnownTypes.GetKnownTypes(null).ToArray());
            report.ParentGroups = groups;
            return copy;
        }

        private async Task<bool> SaveAsync(ReportDataDTO report, string caption)
        {
            var result = await _connector.SaveReportData(report);
            if (result.Status == ResultStatus.Error)
            {
                _connectorDialogs.ShowMessageBox(caption, result.Message, MessageBoxButton.OK);
                return false;
            }

            report.I3D = result.Data[0];
            report.ReportGroupToReportDataI3D = result.Data[1];
            return true;
        }

        public void UpdateFilter()
        {
            foreach (var group in RootGroups)
                group.SetVisibility(null, Filter, ShowDeactivated, false);
        }
    }
}
