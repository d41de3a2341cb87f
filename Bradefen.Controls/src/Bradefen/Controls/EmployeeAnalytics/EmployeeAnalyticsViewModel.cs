/*
 * Drives an employee analytics screen: it loads the current user's rights, branches, departments,
 * employees and their department assignments once into cached lists, then builds a flat employee
 * tree from those caches and fetches two report groups. Initialize runs these steps in order,
 * because LoadTree reads only the caches LoadData fills. The three show-filter properties rebuild
 * the tree from the same caches without calling the service again. LoadReportAsync turns the
 * checked employee leaves, the date range and the service group's parameters into a PDF request
 * and keeps the returned bytes. SaveReportAsPdf, PrintReport and SendReportAsMail all reuse those
 * kept bytes.
 */
using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Controls.EmployeeAnalytics.Interfaces;
using Bradefen.Controls.FileViewer;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Core.Mvvm;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Mail;
using Bradefen.Interfaces.ReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees;
using DevExpress.Mvvm;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows;
using BranchArea = Bradefen.Data.WebServices.BranchArea;

namespace Bradefen.Controls.EmployeeAnalytics
{
    public class EmployeeAnalyticsViewModel : BindableBase, IViewModelWithLoading
    {
        #region fields

        /// <summary>
        /// Service access for rights, master data, reports, printing and mail; every remote call in
        /// this class goes through it.
        /// </summary>
        private readonly IEmployeeAnalyticsConnector _connector;
        /// <summary>
        /// Shows the message boxes that report failed requests and missing selections.
        /// </summary>
        private readonly IEmployeeAnalyticsDialogManager _dialogManager;

        /// <summary>
        /// Flat tree: each node links to its parent through ParentID, and root branch nodes use
        /// ParentID 0.
        /// </summary>
        private BradefenObservableCollection<EmployeeAnalyticsTreeItem> _employeeTree;
        private BradefenObservableCollection<EmployeeAnalyticsTreeItem> _selectedEmployeeTreeItems;

        private BradefenObservableCollection<ReportGroupDTO> _reportGroups;
        private ReportGroupDTO _selectedReportGroup;

        private BradefenObservableCollection<ReportDataDTO> _reports;
        private BradefenObservableCollection<ReportDataDTO> _reportsSales;
        private BradefenObservableCollection<ReportDataDTO> _reportsService;
        private ReportDataDTO _selectedReport;

        private DateTime _from;
        private DateTime _until;
        private bool _showDeletedEmployees;
        private bool _showFormerEmployees;
        private bool _showInactiveBranches;

        private byte[] _reportFileData;
        private PdfFileViewerViewModel _pdfFileViewerViewModel;
        /// <summary>
        /// Parameter templates collected by LoadReportGroups; LoadReportAsync copies them and fills
        /// in values before each request.
        /// </summary>
        private List<ReportGroupParameterDTO> _parameterDTO;
        /// <summary>
        /// Filled parameter copies for the current request; it is cleared and rebuilt on every
        /// LoadReportAsync.
        /// </summary>
        private List<ReportGroupParameterDTO> _reportParamsForDisplayedReport;

        private string _selectedEmployeeI3D;
        private string _selectedBranchI3D;

        private bool _canExportReport;
        /// <summary>
        /// Set in LoadData when the right with I3D 20400026 is absent; the employee list is then
        /// limited to the current user.
        /// </summary>
        private bool _onlyMyselfAsEmployee;
        /// <summary>
        /// Set in LoadData when the right with I3D 20800042 is present; LoadTree then shows only
        /// the branch whose I3D matches the current user's BranchI3D.
        /// </summary>
        private bool _onlyOwnBranch;

        private EmployeePreviewDTO _currentUser;

        /// <summary>
        /// Identifies the first requested report group; ChangeReportsOnDisplay compares the
        /// selected group's Guid with it to choose ReportsService.
        /// </summary>
        private const string GUID_SERVICEAUSLASTUNG = "585f912e-9cd9-4fa3-ac3b-32fba887399d";
        /// <summary>
        /// Identifies the second requested report group, whose reports go to ReportsSales.
        /// </summary>
        private const string GUID_VERTRIEBSAUSLASTUNG = "41701ff7-f567-42eb-9084-aa6d911f309a";

        /// <summary>
        /// Next tree node ID. It is never reset, so IDs stay unique across tree rebuilds, and IDs
        /// taken by removed empty department nodes are not reused.
        /// </summary>
        private int _keyForTree = 1;
        /// <summary>
        /// Bytes of the last successfully loaded report PDF; save, print and mail all read this
        /// field rather than the viewer.
        /// </summary>
        private byte[] _currentReportFileData;

        /// <summary>
        /// Caches filled by LoadData and read by LoadTree and its helpers, so the tree can be
        /// rebuilt without new requests.
        /// </summary>
        private List<BranchArea.BranchPreviewDTO> _loadedBranches;
        private List<EmployeeDepartmentDTO> _loadedDepartments;
        private List<EmployeePreviewDTO> _loadedEmployees;
        private List<EmployeeDepartmentAssignmentDTO> _loadedEmployeeDepartmetnAssignment;

        #endregion

        #region properties

        /// <summary>
        /// IsLoading and LoadingMessage implement IViewModelWithLoading and are kept in the
        /// BindableBase property store instead of explicit fields.
        /// </summary>
        public bool IsLoading
        {
            get => GetProperty(() => IsLoading);
            set => SetProperty(() => IsLoading, value);
        }

        public string LoadingMessage
        {
            get => GetProperty(() => LoadingMessage);
            set => SetProperty(() => LoadingMessage, value);
        }

        public BradefenObservableCollection<EmployeeAnalyticsTreeItem> EmployeeTree
        {
            get => _employeeTree;
            set => SetProperty(ref _employeeTree, value, nameof(EmployeeTree));
        }

        public BradefenObservableCollection<EmployeeAnalyticsTreeItem> SelectedEmployeeTreeItems
        {
            get => _selectedEmployeeTreeItems;
            set => SetProperty(ref _selectedEmployeeTreeItems, value, nameof(SelectedEmployeeTreeItems));

        }

        public BradefenObservableCollection<ReportGroupDTO> ReportGroups
        {
            get => _reportGroups;
            set => SetProperty(ref _reportGroups, value, nameof(ReportGroups));
        }

        /// <summary>
        /// A change of group swaps the visible report list and turns export off, since the shown
        /// PDF no longer matches the selection.
        /// </summary>
        public ReportGroupDTO SelectedReportGroup
        {
            get => _selectedReportGroup;
            set
            {
                if (SetProperty(ref _selectedReportGroup, value, nameof(SelectedReportGroup)))
                {
                    ChangeReportsOnDisplay();
                    CanExportReport = false;
                }
            }
        }

        public BradefenObservableCollection<ReportDataDTO> Reports
        {
            get => _reports;
            set => SetProperty(ref _reports, value, nameof(Reports));
        }

        public BradefenObservableCollection<ReportDataDTO> ReportsSales
        {
            get => _reportsSales;
            set => SetProperty(ref _reportsSales, value, nameof(ReportsSales));
        }

        public BradefenObservableCollection<ReportDataDTO> ReportsService
        {
            get => _reportsService;
            set => SetProperty(ref _reportsService, value, nameof(ReportsService));
        }

        public ReportDataDTO SelectedReport
        {
            get => _selectedReport;
            set => SetProperty(ref _selectedReport, value, nameof(SelectedReport));
        }

        public DateTime From
        {
            get => _from;
            set => SetProperty(ref _from, value, nameof(From));
        }

        public DateTime Until
        {
            get => _until;
            set => SetProperty(ref _until, value, nameof(Until));
        }

        /// <summary>
        /// Each of the three filter setters rebuilds the whole tree from the cached lists, but only
        /// when the value actually changes.
        /// </summary>
        public bool ShowDeletedEmployees
        {
            get => _showDeletedEmployees;
            set
            {
                if (SetProperty(ref _showDeletedEmployees, value, nameof(ShowDeletedEmployees)))
                {
                    LoadTree();
                }
            }
        }
        public bool ShowFormerEmployees
        {
            get => _showFormerEmployees;
            set
            {
                if (SetProperty(ref _showFormerEmployees, value, nameof(ShowFormerEmployees)))
                {
                    LoadTree();
                }
            }
        }
        public bool ShowInactiveBranches
        {
            get => _showInactiveBranches;
            set
            {
                if (SetProperty(ref _showInactiveBranches, value, nameof(ShowInactiveBranches)))
                {
                    LoadTree();
                }
            }
        }

        public byte[] ReportFileData
        {
            get => _reportFileData;
            set => SetProperty(ref _reportFileData, value, nameof(ReportFileData));
        }

        /// <summary>
        /// Export is turned on only when the assigned viewer already holds a PDF.
        /// </summary>
        public PdfFileViewerViewModel PdfFileViewerViewModel
        {
            get => _pdfFileViewerViewModel;
            set
            {
                if (SetProperty(ref _pdfFileViewerViewModel, value, nameof(PdfFileViewerViewModel))
                    && PdfFileViewerViewModel.PdfFile is not null)
                {
                    CanExportReport = true;
                }
            }
        }

        public string SelectedEmployeeI3D
        {
            get => _selectedEmployeeI3D;
            set => SetProperty(ref _selectedEmployeeI3D, value, nameof(SelectedEmployeeI3D));
        }

        public string SelectedBranchI3D
        {
            get => _selectedBranchI3D;
            set => SetProperty(ref _selectedBranchI3D, value, nameof(SelectedBranchI3D));
        }

        public bool CanExportReport
        {
            get => _canExportReport;
            set => SetProperty(ref _canExportReport, value, nameof(CanExportReport));
        }

        public AsyncCommand LoadReportCommand { get; }
        public AsyncCommand SaveReportAsPdfCommand { get; }
        public AsyncCommand PrintReportCommand { get; }
        public AsyncCommand SendReportAsMailCommand { get; }

        #endregion

        #region constructor

        /// <summary>
        /// Collections are created up front so the Clear and AddRange calls in the load methods
        /// never meet null, and the date range starts one month before now and ends now.
        /// </summary>
        public EmployeeAnalyticsViewModel(IEmployeeAnalyticsConnector connector,
                                          IEmployeeAnalyticsDialogManager dialogManager)
        {
            _connector = connector;
            _dialogManager = dialogManager;

            EmployeeTree = new BradefenObservableCollection<EmployeeAnalyticsTreeItem>();
            SelectedEmployeeTreeItems = new BradefenObservableCollection<EmployeeAnalyticsTreeItem>();

            ReportGroups = new BradefenObservableCollection<ReportGroupDTO>();

            Reports = new BradefenObservableCollection<ReportDataDTO>();
            ReportsSales = new BradefenObservableCollection<ReportDataDTO>();
            ReportsService = new BradefenObservableCollection<ReportDataDTO>();

            _parameterDTO = new List<ReportGroupParameterDTO>();
            _reportParamsForDisplayedReport = new List<ReportGroupParameterDTO>();

            _loadedBranches = new List<BranchArea.BranchPreviewDTO>();
            _loadedDepartments = new List<EmployeeDepartmentDTO>();
            _loadedEmployees = new List<EmployeePreviewDTO>();
            _loadedEmployeeDepartmetnAssignment = new List<EmployeeDepartmentAssignmentDTO>();

            LoadReportCommand = new AsyncCommand(LoadReportAsync);
            SaveReportAsPdfCommand = new AsyncCommand(SaveReportAsPdf);
            PrintReportCommand = new AsyncCommand(PrintReport);
            SendReportAsMailCommand = new AsyncCommand(SendReportAsMail);

            From = DateTime.Now.AddMonths(-1);
            Until = DateTime.Now;

            PdfFileViewerViewModel = new();
        }

        #endregion

        #region methods

        /// <summary>
        /// Errors inside the steps are shown as message boxes and not passed back, so the returned
        /// result is a success in every case.
        /// </summary>
        public async Task<Result> Initialize()
        {
            //Benutzer bestimmen, welche Rechte er hat
            //Filialen, Abteilungen und Mitarbeiter laden
            await LoadData();

            //Baum laden
            LoadTree();

            //Reportgruppen laden
            await LoadReportGroups();

            return Result.AsSuccess();
        }

        /// <summary>
        /// Fills all caches in a fixed order: rights, branches, departments, current user,
        /// employees, then department assignments. Departments must come before the assignment
        /// loop, and the current user before the employee step that may depend on it. If the rights
        /// request fails, the method returns before any cache is cleared, so the previous data
        /// stays in place. Each other failed request shows its own message and leaves its list
        /// empty.
        /// </summary>
        public async Task LoadData()
        {
            using (this.Loading("Lade Mitarbeiter..."))
            {
                //Prüfen, welche Rechte der Benutzer hat
                Result<IList<Data.WebServices.Administration.AppRightPreviewDTO>> rights = await _connector.GetRightsFromCurrentUserAsync();

                if (rights.Status != ResultStatus.Success)
                {
                    _dialogManager.ShowMessageBox("Achtung", rights.Message, MessageBoxButton.OK);
                    return;
                }

                _onlyMyselfAsEmployee = !rights.Data.Any(f => f.I3D == 20400026);
                _onlyOwnBranch = rights.Data.Any(f => f.I3D == 20800042);

                //Filialen laden
                _loadedBranches.Clear();
                Result<IList<BranchArea.BranchPreviewDTO>> pRes =
                    await _connector.GetBranchListAsync(new BranchFilter { IncludeHeadquarter = true });
                if (pRes.Status == ResultStatus.Success)
                {
                    _loadedBranches.AddRange(pRes.Data);
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", pRes.Message, MessageBoxButton.OK);
                }

                //Abteilungen laden
                _loadedDepartments.Clear();
                // The pseudo department with I3D 0 and SortPosition -1 sits first and collects
                // employees that have no department assignment.
                _loadedDepartments.Add(new EmployeeDepartmentDTO { I3D = 0, Name = "(ohne Abteilung)", IsVisible = true, SortPosition = -1, State = 1 });
                Result<IList<EmployeeDepartmentDTO>> dRes =
                    await _connector.GetEmployeeDepartmentsAsync();
                if (dRes.Status == ResultStatus.Success)
                {
                    _loadedDepartments.AddRange(dRes.Data.OrderBy(f => f.SortPosition));
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", dRes.Message, MessageBoxButton.OK);
                }

                //Aktuellen User laden
                _currentUser = null;
                Result<EmployeePreviewDTO> uRes =
                    await _connector.GetCurrentUserAsync();
                if (uRes.Status == ResultStatus.Success)
                {
                    _currentUser = uRes.Data;
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", uRes.Message, MessageBoxButton.OK);
                }

                //Mitarbeiter
                if (_onlyMyselfAsEmployee)
                {
                    _loadedEmployees.Clear();
                    if (_currentUser is not null)
                    {
                        _loadedEmployees.Add(_currentUser);
                    }
                }
                else
                {
                    _loadedEmployees.Clear();
                    Result<IList<EmployeePreviewDTO>> eRes =
                        await _connector.GetEmployeePreviewsAsync(new EmployeeFilter
                            { IncludeNotCommencementedEmployees = true, IncludeRetiredEmployees = true, OnlyActive = false });
                    if (eRes.Status == ResultStatus.Success)
                    {
                        _loadedEmployees.AddRange(eRes.Data);
                    }
                    else
                    {
                        _dialogManager.ShowMessageBox("Achtung", eRes.Message, MessageBoxButton.OK);
                    }
                }

                //Alle Zuordnungen der Mitarbeiter zu den Abteilungen laden
                string errorMessageEmployeeDepartmentAssignments = string.Empty;

                _loadedEmployeeDepartmetnAssignment.Clear();
                // The pseudo department is skipped because it has no server-side assignments; the
                // loop makes one request per real department.
                foreach (EmployeeDepartmentDTO department in _loadedDepartments)
                {
                    if (department.I3D > 0)
                    {
                        Result<IList<EmployeeDepartmentAssignmentDTO>> deRes =
                            await _connector.GetEmployeeDepartmentAssignmentsAsync(department.I3D);
                        if (deRes.Status == ResultStatus.Success)
                        {
                            _loadedEmployeeDepartmetnAssignment.AddRange(deRes.Data);
                        }
                        else
                        {
                            // Messages are collected so one box lists every failed department,
                            // instead of a box per request.
                            errorMessageEmployeeDepartmentAssignments += $"{deRes.Message}{Environment.NewLine}";
                        }
                    }
                }

                //Angelegte Zuordnungen des Mitarbeiters zu einer Abteilungen bekommen
                List<int> employeesWithDepartment = _loadedEmployeeDepartmetnAssignment
                                                                                        .Where(f => f.EmployeeI3D != null)
                                                                                        .GroupBy(s => s.EmployeeI3D)
                                                                                        .Select(s => s.Key.Value).ToList();
                //Zuordnung für Mitarbeiter, die keine Abteilung zugeordnet haben, erzeugen.
                IEnumerable<EmployeeDepartmentAssignmentDTO> zz = _loadedEmployees.Where(f => employeesWithDepartment.All(ed => ed != f.I3D))
                                                                              .Select(s => new EmployeeDepartmentAssignmentDTO
                                                                              {
                                                                                  DepartmentI3D = 0,
                                                                                  EmployeeI3D = s.I3D
                                                                              });
                if (zz.Any())
                {
                    _loadedEmployeeDepartmetnAssignment.AddRange(zz);
                }

                if (!string.IsNullOrWhiteSpace(errorMessageEmployeeDepartmentAssignments))
                {
                    _dialogManager.ShowMessageBox("Achtung", $"Beim Laden der Verknüpfungen von Mitarbeitern und Abteilungen kam es zu folgendem Fehler/n:{Environment.NewLine}{errorMessageEmployeeDepartmentAssignments}", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Clears the shown PDF and export flag first, so a failed or rejected load never leaves an
        /// old report looking current.
        /// </summary>
        public async Task LoadReportAsync()
        {
            PdfFileViewerViewModel.PdfFile = null;
            CanExportReport = false;

            if (SelectedReportGroup is null)
            {
                _dialogManager.ShowMessageBox("Achtung", "Bitte wählen Sie eine Report-Gruppe aus", MessageBoxButton.OK);
                return;
            }
            if (SelectedReport is null)
            {
                _dialogManager.ShowMessageBox("Achtung", "Bitte wählen Sie einen Report aus", MessageBoxButton.OK);
                return;
            }
            // Only checked employee leaves count; checked branch or department nodes alone do not
            // satisfy this check.
            if (SelectedEmployeeTreeItems.Count(f => f.IsChecked && f.Branch is null && f.Department is null && f.Employee is not null) == 0)
            {
                _dialogManager.ShowMessageBox("Achtung", "Bitte wählen Sie Mitarbeiter aus", MessageBoxButton.OK);
                return;
            }

            using (this.Loading("Lade Report..."))
            {
                string employeeI3Ds = string.Empty;
                string departmentI3Ds = string.Empty;
                string branchI3Ds = string.Empty;
                // Builds a comma list of employee I3Ds. Example: checked employees 7 and 12
                // produce "7,12," and the trailing comma is then removed to give "7,12".
                foreach (EmployeeAnalyticsTreeItem item in SelectedEmployeeTreeItems
                                                                .Where(f => f.IsChecked && f.Branch is null && f.Department is null && f.Employee is not null).ToList())
                {
                    employeeI3Ds += $"{item.Employee!.I3D},";
                }
                if (!string.IsNullOrWhiteSpace(employeeI3Ds))
                {
                    employeeI3Ds = employeeI3Ds.Remove(employeeI3Ds.Length - 1, 1);
                }

                _reportParamsForDisplayedReport.Clear();

                // Only parameters with ShortName @1 to @5 are passed on; any other ShortName is
                // dropped from the request. Dates are sent as yyyy-MM-dd, and an empty ID list is
                // sent as "-1".
                foreach (ReportGroupParameterDTO parameter in _parameterDTO)
                {
                    ReportGroupParameterDTO tmp = new()
                    {
                        ShortName = parameter.ShortName,
                        Name = parameter.Name
                    };

                    switch (parameter.ShortName)
                    {
                        case "@1":
                            tmp.Value = From.ToString("yyyy-MM-dd");
                            _reportParamsForDisplayedReport.Add(tmp);
                            break;
                        case "@2":
                            tmp.Value = Until.ToString("yyyy-MM-dd");
                            _reportParamsForDisplayedReport.Add(tmp);
                            break;
                        case "@3":
                            tmp.Value = string.IsNullOrWhiteSpace(employeeI3Ds) ? "-1" : employeeI3Ds;
                            _reportParamsForDisplayedReport.Add(tmp);
                            break;
                        case "@4":
                            tmp.Value = string.IsNullOrWhiteSpace(departmentI3Ds) ? "-1" : departmentI3Ds;
                            _reportParamsForDisplayedReport.Add(tmp);
                            break;
                        case "@5":
                            tmp.Value = string.IsNullOrWhiteSpace(branchI3Ds) ? "-1" : branchI3Ds;
                            _reportParamsForDisplayedReport.Add(tmp);
                            break;
                    }
                }

                GetReportPdfStreamRequest request = new()
                {
                    GroupGuid = SelectedReportGroup.Guid,
                    ReportI3D = SelectedReport.I3D,
                    ParameterDTOs = _reportParamsForDisplayedReport
                };
                // The first element of the response result is taken as the PDF bytes; it is both
                // shown in the viewer and kept for export.
                Response<byte[]> reportPdf =
                    await _connector.GetReportPdfStream(request);
                if (reportPdf.Status == StatusCode.OK)
                {
                    CanExportReport = true;
                    byte[] pdfData = reportPdf.Result[0];
                    _currentReportFileData = reportPdf.Result[0];
                    PdfFileViewerViewModel.Initialize(SelectedReport.Name, pdfData);
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", $"Beim Report erstellen ist ein Fehler aufgetreten{Environment.NewLine}{reportPdf.Message}", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from the caches as branch, department and employee levels. Nothing is
        /// shown when no branches are loaded, even if employees exist.
        /// </summary>
        public void LoadTree()
        {
            using (this.Loading("Lade Mitarbeiter..."))
            {
                EmployeeTree.Clear();
                if (_loadedBranches.Count > 0)
                {
                    //Sicherstellen, dass es einen Eintrag mit BranchID = 0 gibt
                    if (!_loadedBranches.Any(f => string.Equals(f.BranchID, "0")))
                    {
                        _loadedBranches.Insert(0, new BranchArea.BranchPreviewDTO { BranchID = "0", Name = "Hauptsitz (keine Filiale)", Status = 1 });
                    }
                    else
                    {
                        _loadedBranches.First(f => string.Equals(f.BranchID, "0")).Status = 1;
                    }

                    //Filialen durchlaufen
                    foreach (BranchArea.BranchPreviewDTO branch in _loadedBranches)
                    {
                        if (ShowInactiveBranches || branch.Status != 0)
                        {
                            if (_onlyOwnBranch)
                            {
                                // When _currentUser is null the comparison is null against an int,
                                // which is always unequal, so every branch is skipped.
                                if (_currentUser?.BranchI3D.GetValueOrDefault() != branch.I3D)
                                {
                                    continue;
                                }
                            }

                            EmployeeAnalyticsTreeItem branchTreeItem = new()
                            {
                                Branch = branch,
                                Department = null,
                                Employee = null,
                                IsChecked = false,
                                FirstName = string.Empty,
                                Name = branch.Name,
                                ShortSign = string.Empty,
                                ParentID = 0,
                                ID = _keyForTree
                            };
                            _keyForTree++;
                            EmployeeTree.Add(branchTreeItem);

                            // Department and employee nodes are added right after their branch, so
                            // the flat list keeps a depth-first order.
                            AddDepartmentsToTreeAsync(branch.I3D, branchTreeItem.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a node for every cached department under the branch, including department 0, and
        /// fills each one with employees. A department node that ends up with no child is removed
        /// again, so only branch and department pairs that contain employees stay visible.
        /// </summary>
        public void AddDepartmentsToTreeAsync(int branchI3D, int parentID)
        {
            if (_loadedDepartments.Count > 0)
            {
                //Abteilungen durchlaufen
                foreach (EmployeeDepartmentDTO department in _loadedDepartments)
                {
                    EmployeeAnalyticsTreeItem newTreeItem = new()
                    {
                        Branch = null,
                        Department = department,
                        Employee = null,
                        IsChecked = false,
                        FirstName = string.Empty,
                        Name = department.Name,
                        ShortSign = string.Empty,
                        ParentID = parentID,
                        ID = _keyForTree
                    };
                    _keyForTree++;
                    EmployeeTree.Add(newTreeItem);

                    AddEmployeesToTree(newTreeItem.ID, branchI3D, department.I3D);

                    //Keine Mitarbeiter in dieser Kombination aus Filiale und Abteilung gefunden
                    if (EmployeeTree.Count(f => f.ParentID == newTreeItem.ID) == 0)
                    {
                        EmployeeTree.Remove(newTreeItem);
                    }
                }
            }
        }

        /// <summary>
        /// An employee matches when their BranchI3D equals the branch and they have an assignment
        /// to the department. An employee with several departments appears once under each, and
        /// because BranchI3D is nullable, an employee without a branch value matches no branch.
        /// </summary>
        public void AddEmployeesToTree(int parentID, int branchI3D, int departmentI3D)
        {
            //Mitarbeiter durchlaufen
            foreach (EmployeePreviewDTO employee in _loadedEmployees)
            {
                if (employee.BranchI3D == branchI3D
                    && _loadedEmployeeDepartmetnAssignment.Where(f => f.DepartmentI3D == departmentI3D && f.EmployeeI3D == employee.I3D).ToList().Count != 0)
                {
                    // Unless deleted employees are shown, an employee with State 2 is left out; a
                    // null State is kept.
                    if (!ShowDeletedEmployees)
                    {
                        if (employee.State != null)
                        {
                            if (employee.State == 2)
                            {
                                continue;
                            }
                        }
                    }

                    // Unless former employees are shown, an employee is left out when their
                    // leaving date lies in the past and after the year-1900 bound; dates on or
                    // before that bound do not count as a leaving date.
                    if (!ShowFormerEmployees)
                    {
                        if (employee.LeavingDate != null)
                        {
                            if (employee.LeavingDate < DateTime.Now && employee.LeavingDate > new DateTime(1900, 1, 1))
                            {
                                continue;
                            }
                        }
                    }

                    EmployeeAnalyticsTreeItem newTreeItem = new()
                    {
                        Branch = null,
                        Department = null,
                        Employee = employee,
                        IsChecked = false,
                        FirstName = employee.FirstName,
                        Name = employee.LastName,
                        ShortSign = employee.ShortSign,
                        ParentID = parentID,
                        ID = _keyForTree
                    };
                    _keyForTree++;

                    EmployeeTree.Add(newTreeItem);
                }
            }
        }

        /// <summary>
        /// Requests the two report groups one after the other and refills all report lists. A
        /// failure of one request is reported on its own and does not stop the other group from
        /// loading.
        /// </summary>
        public async Task LoadReportGroups()
        {
            using (this.Loading("Lade Reportgruppen..."))
            {
                ReportGroups.Clear();
                ReportsSales.Clear();
                ReportsService.Clear();
                _parameterDTO.Clear();

                GetReportsRequest serviceReq = new() { Guid = Guid.Parse(GUID_SERVICEAUSLASTUNG) };
                GetReportsRequest salesReq = new() { Guid = Guid.Parse(GUID_VERTRIEBSAUSLASTUNG) };

                Response<ReportGroupDTO> serviceReportGroups =
                    await _connector.GetReportGroups(serviceReq);
                Response<ReportGroupDTO> salesReportGroups =
                    await _connector.GetReportGroups(salesReq);
                if (serviceReportGroups.Status == StatusCode.OK)
                {
                    if (serviceReportGroups.Result.Count != 0)
                    {
                        ReportGroups.AddRange(serviceReportGroups.Result);

                        // Only the first group's parameters are collected into _parameterDTO, and
                        // LoadReportAsync uses them whichever group is selected. Every collected
                        // value is reset to empty.
                        foreach (ReportGroupDTO reportGroup in serviceReportGroups.Result)
                        {
                            _parameterDTO.AddRange(reportGroup.Parameters);

                            foreach (ReportGroupParameterDTO param in _parameterDTO)
                            {
                                param.Value = string.Empty;
                            }

                            if (reportGroup.Reports.Count > 0)
                            {
                                ReportsService.AddRange(reportGroup.Reports);
                            }
                        }
                    }
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", $"Die Anfrage um die Report-Gruppe 'Serviceauslastung' zu laden war nicht erfolgreich:{Environment.NewLine}{serviceReportGroups.Message}", MessageBoxButton.OK);
                }
                if (salesReportGroups.Status == StatusCode.OK)
                {
                    if (salesReportGroups.Result.Count != 0)
                    {
                        ReportGroups.AddRange(salesReportGroups.Result);

                        foreach (ReportGroupDTO reportGroup in salesReportGroups.Result)
                        {
                            if (reportGroup.Reports.Count > 0)
                            {
                                ReportsSales.AddRange(reportGroup.Reports);
                            }
                        }
                    }
                }
                else
                {
                    _dialogManager.ShowMessageBox("Achtung", $"Die Anfrage um die Report-Gruppe 'Vertriebsauslastung' zu laden war nicht erfolgreich:{Environment.NewLine}{salesReportGroups.Message}", MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Fills Reports from ReportsService when the selected group carries the first GUID, and
        /// from ReportsSales for any other group. The selected report is then cleared, because it
        /// belonged to the old list.
        /// </summary>
        public void ChangeReportsOnDisplay()
        {
            Reports.Clear();
            if (SelectedReportGroup.Guid.Equals(Guid.Parse(GUID_SERVICEAUSLASTUNG)))
            {
                Reports.AddRange(ReportsService);
            }
            else
            {
                Reports.AddRange(ReportsSales);
            }
            SelectedReport = null;
        }

        /// <summary>
        /// Writes the kept report bytes to the chosen path; FileMode.Create overwrites a file that
        /// already exists there.
        /// </summary>
        public async Task SaveReportAsPdf()
        {
            //File-Save-Dialog
            SaveFileDialog sfd = new()
            {
                Title = "Report speichern",
                CheckPathExists = true,
                AddExtension = true,
                ValidateNames = true,
                FileName = $"{SelectedReport.Name}",
                DefaultExt = ".pdf",
                Filter = "PDF ( .pdf) | *.pdf"
            };
            if (sfd.ShowDialog() == true)
            {
                using (FileStream fs = System.IO.File.Open(sfd.FileName, FileMode.Create))
                {
                    await fs.WriteAsync(_currentReportFileData, 0, _currentReportFileData.Length);
                }
            }
        }

        /// <summary>
        /// Sends the kept PDF bytes together with the selected group's GUID as a string and the
        /// report I3D; only a failed result is shown to the user.
        /// </summary>
        public async Task PrintReport()
        {
            ReportPrintDataDTO printData = new()
            {
                Report = _currentReportFileData
            };

            Result result = await _connector.PrintReport(printData, SelectedReportGroup.Guid.ToString(), SelectedReport.I3D);
            if (result.Status != ResultStatus.Success)
            {
                _dialogManager.ShowMessageBox("Achtung", result.Message, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Wraps the kept bytes in a memory stream attachment named after the selected report with
        /// a .pdf extension, and passes it to the connector's mail call.
        /// </summary>
        public async Task SendReportAsMail()
        {
            Attachment mailAttachment = new Attachment(new System.IO.MemoryStream(_currentReportFileData), $"{SelectedReport.Name}.pdf");
            BradefenMailAttachmentCollection attachmentItem = new BradefenMailAttachmentCollection { Items = new List<Attachment> { mailAttachment } };
            await _connector.SendMail(null, null, null, string.Empty, new BradefenMailBody(), attachmentItem, true);
        }
        #endregion
    }
}
