/*
 * Presents one report group as a node in a report tree and keeps its PDF export settings in step
 * with the server. The Children getter builds the subtree on first read, wiring each sub-group's
 * DTO from the shared ReportGroupsBase and ReportsToGroup lists before creating a view model for
 * it, then creating view models for this group's reports. Changing an export setting writes it
 * back to the group DTO and starts an asynchronous save. Visibility filtering, hybrid report
 * references and portal report loading each walk the tree recursively through Children and Groups.
 */
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Controls.Resources;
using Bradefen.Data.Entities.ReportEngine;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using Bradefen.Controls.Reports.ReportManagement.Logic.Client;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    public class GroupViewModel : TreeItemViewModel
    {
        private bool _isExpanded;
        private string _pdfExportPath;
        private ObservableCollection<TreeItemViewModel> _children;
        private bool _isPdfExportActive;
        private string _customExportFilename;



        public int I3D { get; private set; }
        /// <summary>
        /// Flat lists shared by every group in the tree, used to attach sub-groups and report links
        /// to a sub-group's DTO when this group's Children are first built.
        /// </summary>
        private List<ReportGroupDTO> ReportGroupsBase { get; set; }
        private List<ReportToGroupSmallDTO> ReportsToGroup { get; set; }
        public ReportGroupDTO ReportGroup => _entity as ReportGroupDTO;

        /// <summary>
        /// True only if at least one child group, portal report or report is visible, so a group
        /// whose children are all filtered out counts as having none. The setter ignores its value
        /// and only raises a change notification so bindings re-read the getter.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                if (Children.Count == 0)
                {
                    return false;
                }

                foreach (TreeItemViewModel f in Children)
                {
                    if (f is GroupViewModel && (f as GroupViewModel).IsVisible)
                    {
                        return true;
                    }

                    if (f is PortalReportViewModel && (f as PortalReportViewModel).IsVisible)
                    {
                        return true;
                    }

                    if (f is ReportViewModel && (f as ReportViewModel).IsVisible)
                    {
                        return true;
                    }
                }

                return false;
            }
            set => RaisePropertyChanged(nameof(HasChildren));
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value, () => IsExpanded);
        }

        /// <summary>
        /// Each of these three properties returns a new snapshot of Children on every read, so
        /// adding to or removing from the returned collection does not change the tree.
        /// </summary>
        public ObservableCollection<PortalReportViewModel> PortalReports => new ObservableCollection<PortalReportViewModel>(Children.Where(f => f.IsPortalReport).Cast<PortalReportViewModel>());
        public ObservableCollection<ReportViewModel> Reports => new ObservableCollection<ReportViewModel>(Children.Where(f => f.IsReport).Cast<ReportViewModel>());
        public ObservableCollection<GroupViewModel> Groups => new ObservableCollection<GroupViewModel>(Children.Where(f => f.IsGroup).Cast<GroupViewModel>());
        /// <summary>
        /// Built lazily on first read and then cached in _children, so the DTO wiring and view
        /// model creation below run once per instance.
        /// </summary>
        public ObservableCollection<TreeItemViewModel> Children
        {
            get
            {
                if (_children == null)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    _children = new ObservableCollection<TreeItemViewModel>();
                    // Reports and Groups are recomputed snapshots, so bindings are told to re-read
                    // them whenever Children changes; PortalReports is not notified here.
                    _children.CollectionChanged += (sender, e) =>
                    {
                        RaisePropertiesChanged(nameof(Reports));
                        RaisePropertyChanged(nameof(Groups));
                    };

                    // Each sub-group's DTO only receives its own sub-groups and reports at this
                    // point, which is what lets its Children getter work the same way one level
                    // further down.
                    foreach (ReportGroupDTO subGroup in ReportGroup.Groups)
                    {
                        foreach (ReportGroupDTO g in ReportGroupsBase.Where(f => f.ParentGroup?.I3D == subGroup.I3D))
                        {
                            subGroup.Groups.Add(g);
                        }

                        foreach (ReportToGroupSmallDTO r in ReportsToGroup.Where(f => f.ReportGroupI3D == subGroup.I3D))
                        {
                            ReportDataDTO c = new ReportDataDTO() { I3D = r.ReportDataI3D, Name = r.ReportName, State = r.State, ReportGroupToReportDataI3D = r.I3D };
                            subGroup.Reports.Add(c);
                        }

                        // The new view model is created with this group as its parent and is not
                        // kept in a local.
                        new GroupViewModel(subGroup, this, ReportGroupsBase, ReportsToGroup, _connector, _connectorDialogs);
                    }

                    // Reports are taken from the end of the list towards the start, so each view
                    // model is created in reverse list order.
                    for (int i = ReportGroup.Reports.Count - 1; i >= 0; i--)
                    {
                        ReportDataDTO report = ReportGroup.Reports[i];
                        ReportViewModel r = new ReportViewModel(report, this, _connector, _connectorDialogs);
                    }

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }

                return _children;
            }
            set => SetProperty(ref _children, value, nameof(Children));
        }

        public string CustomExportFilename
        {
            get => _customExportFilename;
            set
            {
                if (SetProperty(ref _customExportFilename, value, () => CustomExportFilename))
                {
                    CommitChanges();
                }
            }
        }
        /// <summary>
        /// A new ClientLogic is created and asked about the group's Guid on every read of this
        /// property.
        /// </summary>
        public bool IsCustomFilenameVisible { get => new ClientLogic(_connector, _connectorDialogs).GetAssetTypeFromGroup(ReportGroup.Guid.ToString()); }
        public string PdfExportPath
        {
            get => _pdfExportPath;
            set
            {
                // Directory.Exists returns false for null, empty or missing paths, so all of these
                // are rejected with a message and the previous value is kept.
                if (!Directory.Exists(value))
                {
                    _connectorDialogs.ShowMessageBox(LocalizedStrings.SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler, LocalizedStrings.PdfExportPath_DiesesVerzeichnisExistiertNichtBitteGebenSieEinGültigesVerzeichnisAn, MessageBoxButton.OK);
                    return;
                }

                if (SetProperty(ref _pdfExportPath, value, nameof(PdfExportPath)))
                {
                    CommitChanges();
                }
            }
        }

        public bool IsPdfExportActive
        {
            get => _isPdfExportActive;
            set
            {
                if (SetProperty(ref _isPdfExportActive, value, nameof(IsPdfExportActive)))
                {
                    CommitChanges();
                }
            }
        }

        public GroupViewModel(ReportGroupDTO group,GroupViewModel parent, List<ReportGroupDTO> reportGroupsBase, List<ReportToGroupSmallDTO> reportsToGroup, IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
            : base(group, parent, connector, connectorDialogs)
        {
            // The export settings are copied straight into the backing fields, bypassing the
            // setters, so building the tree neither runs the directory check nor triggers
            // CommitChanges and a save.
            ReportGroupsBase = reportGroupsBase;
            ReportsToGroup = reportsToGroup;
            Image = new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/16x16/ReportGroup_16.png"));
            _isPdfExportActive = group.PDFExportActive;
            _pdfExportPath = group.PDFExportPath;
            _customExportFilename = group.CustomExportFilename;
            I3D = group.I3D;
        }


        /// <summary>
        /// Refreshes the display of every report directly in this group; sub-groups and portal
        /// reports are not touched.
        /// </summary>
        internal void UpdateImages()
        {
            foreach (ReportViewModel report in Reports)
            {
                report.UpdateDisplay(true);
            }
        }


        public override bool SetVisibility(List<ReportReference> references, string filter, bool showDeactivated, bool withoutEmpty)
        {
            // The group's own match from the base class is the starting value; any visible child
            // can still make the group visible.
            bool isVisible = base.SetVisibility(references, filter, showDeactivated, withoutEmpty);

            foreach (TreeItemViewModel child in Children)
            {
                // Every child is evaluated, even after one has already made the group visible, so
                // each child's visibility is always updated.
                if (child.SetVisibility(references, filter, showDeactivated, withoutEmpty))
                {
                    isVisible = true;
                    if (child.IsReport)
                    {
                        child.HybridGroupNr = 0;
                        child.HybridGroupList = string.Empty;

                        // Counts how many visible places a report appears in across the whole
                        // tree: a report visible under groups A and B ends with CountOfReports 2
                        // and Groups "A, B, ".
                        ReportReference reference = references.Where(f => f.ReportDataI3D == child.GetReportData().I3D).FirstOrDefault();
                        if (reference == null)
                        {
                            reference = new ReportReference();
                            reference.ReportDataI3D = child.GetReportData().I3D;
                            references.Add(reference);
                        }
                        reference.CountOfReports++;
                        reference.Groups += child.ParentGroup.Name + ", ";
                    }
                }
            }

            if (withoutEmpty)
            {
                // With withoutEmpty set, a group with no visible children is hidden even if it
                // matched the filter itself.
                if (Children.Where(f => f.IsVisible).Count() == 0)
                {
                    isVisible = false;
                }
            }

            IsVisible = isVisible;
            return isVisible;
        }


        public override void SetReportReferences(List<ReportReference> references)
        {
            // With no references there is nothing to assign, and the recursion into child groups
            // is skipped as well.
            if (references == null || references.Count == 0)
            {
                return;
            }

            foreach (TreeItemViewModel child in Children)
            {
                if (child.IsReport && child.IsActive)
                {
                    ReportReference reference = references.Where(f => f.ReportDataI3D == child.GetReportData().I3D).FirstOrDefault();
                    if (reference != null)
                    {
                        child.HybridGroupNr = reference.HybridNr;
                        child.HybridGroupList = reference.Groups;
                    }
                }

                // Called for every child, not only reports, so assignment reaches reports in
                // nested groups.
                child.SetReportReferences(references);
            }
        }

        internal override void ResetChanges()
        {
            // Each assignment that changes a value runs the setter, which calls CommitChanges and
            // starts another save; PdfExportPath also goes through the directory check.
            IsPdfExportActive = ReportGroup.PDFExportActive;
            PdfExportPath = ReportGroup.PDFExportPath;
            CustomExportFilename = ReportGroup.CustomExportFilename;
            base.ResetChanges();
        }

        internal override void CommitChanges()
        {
            // The DTO is updated before Save, which sends the values from ReportGroup rather than
            // from the view model properties.
            ReportGroup.PDFExportPath = PdfExportPath;
            ReportGroup.PDFExportActive = IsPdfExportActive;
            ReportGroup.CustomExportFilename = CustomExportFilename;
            Save();
            base.CommitChanges();
        }


        /// <summary>
        /// async void, so callers cannot await it; a failure is reported only through the message
        /// box for an Error status, and other statuses are ignored.
        /// </summary>
        private async void Save()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Result result = await _connector.ReportEngineSaveGroupExportDaten(ReportGroup.I3D, ReportGroup.PDFExportActive, ReportGroup.PDFExportPath, ReportGroup.CustomExportFilename);
            switch (result.Status)
            {
                case ResultStatus.Error:
                    _connectorDialogs.ShowMessageBox(LocalizedStrings.Save_GruppeSpeichern, string.Format(LocalizedStrings.Save_DieÄnderungenFürDieGruppe0WurdenNichtGespeichert, ReportGroup.Name), MessageBoxButton.OK);
                    break;
            }
        }


        internal void LoadPortalReports(IList<ReportVersionDataEntity> list)
        {
            // Existing portal reports are removed first, walking backwards so removals do not
            // shift the indexes still to be visited.
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                if (Children[i] is PortalReportViewModel)
                {
                    Children.Remove(Children[i]);
                }
            }

            // A null list clears only this group's portal reports and returns before the
            // recursion, so sub-groups keep theirs.
            if (list == null)
            {
                return;
            }

            foreach (ReportVersionDataEntity r in list)
            {
                // An entity matches when this group's Guid string is contained in its
                // GroupGUIDList.
                if (r.GroupGUIDList.Contains(ReportGroup.Guid.ToString()))
                {
                    PortalReportViewModel pr = new PortalReportViewModel(this, r, _connector, _connectorDialogs);
                }
            }

            foreach (GroupViewModel g in Groups)
            {
                g.LoadPortalReports(list);
            }
        }


        public async Task<Result<ReportViewModel>> CopyPortalReport(PortalReportViewModel portalReport)
        {
            ReportDataDTO report = portalReport.GetReportData();
            new ClientLogic(_connector, _connectorDialogs).AddReportToGroup(report, ReportGroup);

            // On success Data[0] is stored as the report's I3D and Data[1] as its group link I3D;
            // an Error status returns before either is read.
            Result<List<int>> result = await _connector.SaveReportData(report);
            if (result.Status == ResultStatus.Error)
            {
                return Result<ReportViewModel>.AsError(result.Message);
            }

            report.I3D = result.Data[0];
            report.ReportGroupToReportDataI3D = result.Data[1];

            ReportViewModel r = new ReportViewModel(report, this, _connector, _connectorDialogs);
            return Result<ReportViewModel>.AsSuccess(r);
        }

    }
}
