/*
 * Backs a screen that lists activity feed entries for a date range, filtered by activity level,
 * source kind and either the selected users or one target object. Reload works in two passes.
 * First it fetches the whole unpaged feed to find which employees and web accounts appear, adding
 * them to AllUser, or adding placeholder entries for ids that cannot be resolved. Then it fetches
 * only the current page and turns it into display rows with a user name, customer and target name.
 * Initialize sets the target before its first Reload, while changes to From, To, EntriesPerPage
 * and the paging commands start a Reload that is not awaited.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActivityFeed;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using CustomerSiteDTO = TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO;
using WebAccountDTO = Bradefen.Data.WebServices.Administration.Login.WebAccountDTO;
using System.Windows;
using System.Windows.Input;
using static DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.ActivityFeed
{
    /// <summary>
    /// Screen for one dashboard tab; pagination state, user list and filter selections all live
    /// here and are read by Reload on every call.
    /// </summary>
    public class ActivityFeedViewModel : Screen, ICheckResultDashboardTab, IViewModelWithLoading
    {
        public EventHandler? SaveLayoutEvent;

        /// <summary>
        /// Raises SaveLayoutEvent with null event args, so handlers must not read the args.
        /// </summary>
        public void SaveLayout()
        {
            SaveLayoutEvent?.Invoke(this, null!);
        }
        public string? LayoutKey { get; set; }

        #region Binding and shit
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            	set => Set(ref _isLoading, value);
        }
        private string? _loadingMessage;
        public string? LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }
        
        /// <summary>
        /// Runs Reload with the current filters and page; unlike the setters below, this path is
        /// awaited by the command.
        /// </summary>
        public IAsyncCommand RefreshCommand { get; set; }
        public ICommand? PreviousCommand { get; set; }
        public ICommand? NextCommand { get; set; }

        private readonly IActivityFeedService _activityFeedService;
        /// <summary>
        /// Grows across reloads through CheckNewEmployee, CheckNewWa and LoadDeletedUserEntries;
        /// nothing in this class removes entries from it.
        /// </summary>
        private ObservableCollection<ActivityFeedUserModel> _allUser;
        private BindableCollection<ActivityFeedModel> _activityFeed;

        public ObservableCollection<ActivityFeedUserModel> AllUser
        {
            get { return _allUser; }
            set { Set(ref _allUser, value); }
        }

        private readonly IEmployeeService _employeeService;
        private readonly IWebAccountService _webAccountService;
        private bool _customerColumnVisibility;

        /// <summary>
        /// Set by Initialize from its customerColumnVisibility argument, which defaults to true.
        /// </summary>
        public bool CustomerColumnVisibility
        {
            get => _customerColumnVisibility;
            set => Set(ref _customerColumnVisibility, value);
        }

        /// <summary>
        /// Replaced with a new collection on each successful Reload rather than changed in place.
        /// </summary>
        public BindableCollection<ActivityFeedModel> ActivityFeed
        {
            get { return _activityFeed; }
            set { Set(ref _activityFeed, value); }
        }

        private DateTime _from;
        /// <summary>
        /// Setting a different date starts a Reload whose task is discarded; setting the same value
        /// does nothing.
        /// </summary>
        public DateTime From
        {
            get => _from;

            set
            {
                if (value.Equals(_from))
                {
                    return;
                }

                _from = value;
                RefreshActivityFeed();
            }
        }      
        private DateTime _to;
        /// <summary>
        /// Same behaviour as From: only a changed value triggers Reload.
        /// </summary>
        public DateTime To
        {
            get => _to;

            set
            {
                if (value.Equals(_to))
                {
                    return;
                }

                _to = value;
                RefreshActivityFeed();
            }
        }
        /// <summary>
        /// Holds MonActivityLevel values boxed as object, since both filter builders cast them
        /// back; replacing the list does not reload by itself.
        /// </summary>
        private List<object> _selectedFilter;
        public List<object> SelectedFilter
        {
            get { return _selectedFilter; }
            set { Set(ref _selectedFilter, value); }
        }
        /// <summary>
        /// Holds MonSourceKind values boxed as object, cast back when the filters are built.
        /// </summary>
        private List<object> _selectedSourceFilter;
        public List<object> SelectedSourceFilter
        {
            get { return _selectedSourceFilter; }
            set { Set(ref _selectedSourceFilter, value); }
        }
        /// <summary>
        /// Holds ActivityFeedUserModel items; an empty list is replaced by every entry of AllUser
        /// on the next Reload.
        /// </summary>
        private List<object> _selectedUser;
        public List<object> SelectedUser
        {
            get { return _selectedUser; }
            set { Set(ref _selectedUser, value); }
        }
        private int _entriesPerPage;
        /// <summary>
        /// Changing the page size resets to page 1 before reloading, so the request asks for the
        /// first page at the new size.
        /// </summary>
        public int EntriesPerPage
        {
            get => _entriesPerPage;
            set
            {
                if (value == _entriesPerPage) return;
                _entriesPerPage = value;

                NotifyOfPropertyChange(() => EntriesPerPage);
                CurrentPage = 1;
                var _ = Reload();
                NotifyOfPropertyChange(() => CurrentPageText);
            }
        }
        private int _pageCount;
        /// <summary>
        /// Set from the paged result in LoadActivityFeed; CanNext compares CurrentPage against it.
        /// </summary>
        public int PageCount
        {
            get => _pageCount;
            set
            {
                if (value == _pageCount) return;
                _pageCount = value;

                NotifyOfPropertyChange(() => PageCount);
                NotifyOfPropertyChange(() => CurrentPageText);
            }
        }
        /// <summary>
        /// Concatenates page, resource text and page count, e.g. page 2 of 5 gives "2", the
        /// resource text, then "5".
        /// </summary>
        public string CurrentPageText => CurrentPage + EventlogDashboardViewModel_Von + PageCount;
        private int _currentPage;
        /// <summary>
        /// Changing the page alone does not reload; Next and Previous start the Reload themselves.
        /// </summary>
        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                if (value == _currentPage) return;
                _currentPage = value;
                NotifyOfPropertyChange(() => CurrentPage);
                NotifyOfPropertyChange(() => CurrentPageText);
            }
        }
        #endregion

        private readonly IMonJobService _monJobService;
        private readonly ICustomerService _customerService;
        private readonly IAssetManagementServerService _serverService;
        private readonly IMonitoringCheckService _checkService;
        /// <summary>
        /// Target kinds used in both feed requests; each Initialize call appends to it and never
        /// clears it.
        /// </summary>
        private readonly List<BradefenObjectKindNumeric> _typesList;
        private readonly ICustomerSiteService _siteService;

        /// <summary>
        /// Writing the backing fields _currentPage, _entriesPerPage, _from and _to directly keeps
        /// their setters, which start Reload, from running here. The default range runs from
        /// midnight fourteen days ago to midnight today.
        /// </summary>
        public ActivityFeedViewModel(IActivityFeedService activityFeedService, IEmployeeService employeeService, 
            IWebAccountService webAccountService, ICustomerService customerService, IMonJobService monJobService, 
            IMonitoringCheckService checkService, IAssetManagementServerService serverService, 
            ICustomerSiteService siteService)
        {
            _activityFeedService = activityFeedService;
            _employeeService = employeeService;
            _webAccountService = webAccountService;
            _checkService = checkService;
            _monJobService = monJobService;
            _customerService = customerService;
            _serverService = serverService;
            _siteService = siteService;
            _typesList = new List<BradefenObjectKindNumeric>();

            _currentPage = 1;
            _entriesPerPage = 50;
            _from = DateTime.Now.Date.AddDays(-14);
            _to = DateTime.Now.Date;
            AllUser = new ObservableCollection<ActivityFeedUserModel>();
            SelectedUser = new List<object>();
            // All four listed activity levels start selected.
            SelectedFilter = new List<object>
            {
                MonActivityLevel.Debug,
                MonActivityLevel.Information,
                MonActivityLevel.Warning,
                MonActivityLevel.Error
            };
            // The eight source kinds listed here start selected.
            SelectedSourceFilter = new List<object> 
            { 
                MonSourceKind.Client,
                MonSourceKind.Service,
                MonSourceKind.Job,
                MonSourceKind.Check,
                MonSourceKind.BradefenCloud,
                MonSourceKind.Scheduler,
                MonSourceKind.BackupMonitoring,
                MonSourceKind.DriveScan
            };

            // CanNext and CanPrevious serve as the can-execute checks for the paging commands.
            RefreshCommand = new AsyncCommand(Reload);
            NextCommand = new DelegateCommand(Next, CanNext);
            PreviousCommand = new DelegateCommand(Previous, CanPrevious);
        }

        /// <summary>
        /// Passing oldType adds a second kind to _typesList, so entries stored under either kind
        /// match the target. A targetI3D of 0 turns the target filter off, and the feed is then
        /// filtered by user. The Reload here is awaited.
        /// </summary>
        public async Task Initialize(int targetI3D, BradefenObjectKindNumeric type, CancellationToken token, BradefenObjectKindNumeric? oldType = null, bool customerColumnVisibility = true)
        {
            _targetI3D = targetI3D;
            _type = type;
            _typesList.Add(type);
            if (oldType != null)
            {
                _typesList.Add(oldType.Value);
            }
            CustomerColumnVisibility = customerColumnVisibility;
            await Reload();
        }

        /// <summary>
        /// Starts Reload and discards the task, so the property setter returns before the feed is
        /// updated.
        /// </summary>
        private void RefreshActivityFeed()
        {
            var _ = Reload();
        }

        private BradefenObjectKindNumeric _type;
        private int _targetI3D;

        /// <summary>
        /// Adds each web account whose I3D matches no WebAccountDto already in AllUser, named by
        /// its Username.
        /// </summary>
        private void CheckNewWa(List<Bradefen.Data.WebServices.Administration.Login.WebAccountDTO> foundWA)
        {
            List<Bradefen.Data.WebServices.Administration.Login.WebAccountDTO> newWa = foundWA.Where(x => AllUser.All(y => y.WebAccountDto?.I3D != x.I3D)).ToList();

            foreach (var wa in newWa)
            {
                AllUser.Add(new ActivityFeedUserModel
                {
                    WebAccountDto = wa,
                    Name = wa.Username
                });
            }
        }

        /// <summary>
        /// Adds each employee whose I3D matches no EmployeePreviewDto already in AllUser, named by
        /// FullName.
        /// </summary>
        private void CheckNewEmployee(List<EmployeePreviewDTO> foundEmployee)
        {
            List<EmployeePreviewDTO> newEmployees = foundEmployee.Where(x => AllUser.All(y => y.EmployeePreviewDto?.I3D != x.I3D)).ToList();

            foreach (var employee in newEmployees)
            {
                AllUser.Add(new ActivityFeedUserModel()
                {
                    EmployeePreviewDto = employee,
                    Name = employee.FullName
                });
            }
        }

        /// <summary>
        /// Adds a placeholder user for every non-null UserI3D and WebAccountI3D in the given
        /// entries. Placeholders are keyed by WasWA plus DelI3D, so an employee id and a web
        /// account id with the same number stay separate entries.
        /// </summary>
        private void LoadDeletedUserEntries(List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedDTO> entryWithDelUser)
        {
            foreach (var entry in entryWithDelUser)
            {
                if (entry.UserI3D != null)
                {
                    // Skips an employee id that already has a placeholder, so repeated reloads add
                    // no duplicates.
                    if (AllUser.Any(x => x.IsDeletedUser && x.WasWA == false && x.DelI3D == entry.UserI3D!.Value))
                    {
                        continue;
                    }
                    AllUser.Add(new ActivityFeedUserModel()
                    {
                        IsDeletedUser = true,
                        WasWA = false,
                        DelI3D = entry.UserI3D.Value,
                        Name = ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Nutzer + $" ({entry.UserI3D.Value})"
                    });
                }
                if (entry.WebAccountI3D != null)
                {
                    if (!AllUser.Any(x => x.IsDeletedUser && x.WasWA == true && x.DelI3D == entry.WebAccountI3D!.Value))
                    {
                        AllUser.Add(new ActivityFeedUserModel()
                        {
                            IsDeletedUser = true,
                            WasWA = true,
                            DelI3D = entry.WebAccountI3D.Value,
                            Name = ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Web_Account + $" ({entry.WebAccountI3D.Value})"
                        });
                    }
                }
            }
        }

        /// <summary>
        /// User resolution must finish before the paged request, because LoadActivityFeed builds
        /// its user filter from SelectedUser, which may be filled here from AllUser.
        /// </summary>
        private async Task Reload()
        {
            List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedDTO> allActivityFeed = await GetAllActivityFeed(_targetI3D, _typesList);

            // The id list may repeat ids; LoadAppUsers skips those already resolved.
            List<EmployeePreviewDTO> empEntry = await LoadAppUsers(allActivityFeed.Where(x => x.UserI3D != null).Select(x => x.UserI3D!.Value).ToList());
            CheckNewEmployee(empEntry);
            List<WebAccountDTO> wAcc = await LoadWA(allActivityFeed.Where(x => x.WebAccountI3D != null).Select(x => x.WebAccountI3D!.Value).ToList());
            CheckNewWa(wAcc);

            // Since && binds tighter than ||, an entry is kept when its web account or its
            // employee id matches nothing in AllUser.
            var deletedUserEntry = allActivityFeed.Where(x => x.WebAccountI3D != null && AllUser.All(y => y.WebAccountDto?.I3D != x.WebAccountI3D) || (x.UserI3D != null && AllUser.All(y => y.EmployeePreviewDto?.I3D != x.UserI3D)))
                    .ToList();

            LoadDeletedUserEntries(deletedUserEntry);

            // An empty selection becomes every known user, including placeholders. The list holds
            // the same AllUser instances that CreateModel matches against.
            if (!SelectedUser.Any())
            {
                SelectedUser = AllUser.Cast<object>().ToList();
            }

            PagingList<MonActivityFeedDTO> feedResultData = await LoadActivityFeed(_targetI3D, _typesList);
            // Null means the paged request failed; the previous ActivityFeed stays displayed.
            if (feedResultData == null) return;
            ActivityFeed = await CreateModel(feedResultData, SelectedUser.Cast<ActivityFeedUserModel>().ToList());
        }

        /// <summary>
        /// Makes one service call per id, filtering by EmployeeNumber equal to the id. An id is
        /// skipped once an employee with that I3D is already in the list.
        /// </summary>
        private async Task<List<EmployeePreviewDTO>> LoadAppUsers(List<int> userI3Ds)
        {
            var employees = new List<EmployeePreviewDTO>();
            foreach (var user in userI3Ds)
            {
                if (!employees.Any(x => x.I3D == user))
                {
                    Result<List<EmployeePreviewDTO>> employee = await _employeeService.GetEmployeePreviews(new Bradefen.BusinessLogic.Administration.Employees.EmployeeFilter()
                    {
                        EmployeeNumber = user
                    });
                    // A returned batch is added only when none of its employees share an I3D with
                    // ones already collected; with an empty list the check passes.
                    if (employee.IsSuccess && employees.All(x => employee.Data!.All(y => x.I3D != y.I3D)))
                    {
                        employees.AddRange(employee.Data!);
                    }
                }
            }
            return employees;
        }

        /// <summary>
        /// Resolves all web accounts in one call; no ids or a failed call both give an empty list.
        /// </summary>
        private async Task<List<WebAccountDTO>> LoadWA(List<int> waI3Ds)
        {
            if (waI3Ds.Count < 1) return new List<WebAccountDTO>();
            Result<List<WebAccountDTO>> combination = await _webAccountService.GetWebAccountsByI3Ds(waI3Ds);
            if (!combination.IsSuccess) return new List<WebAccountDTO>();
            return combination.Data;
        }

        /// <summary>
        /// Unpaged request that ignores the user selection. It only discovers who appears in the
        /// feed, and a result without data gives an empty list.
        /// </summary>
        private async Task<List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed.MonActivityFeedDTO>> GetAllActivityFeed(int deviceI3D, List<BradefenObjectKindNumeric> bradefenObjectKindNumeric)
        {
            var filter = new MonActivityFeedFilter()
            {
                From = From,
                To = To,
                ActivityLevels = SelectedFilter?.Cast<MonActivityLevel>().ToList(),
                SourceKinds = SelectedSourceFilter?.Cast<MonSourceKind>().ToList(),
            };
            // A target of 0 leaves TargetTypes and TargetI3Ds unset, so the request is not
            // narrowed to one object.
            if (deviceI3D != default)
            {
                filter.TargetTypes = bradefenObjectKindNumeric;
                filter.TargetI3Ds = deviceI3D.ObjectToList();
            }

            Result<List<MonActivityFeedDTO>> result = await _activityFeedService.GetFeedsByFilter(filter);

            return result.Data ?? new List<MonActivityFeedDTO>();
        }

        /// <summary>
        /// Without a target, the page is filtered by the selected users. With a target, it is
        /// filtered by target kind and id, and the user selection is not sent.
        /// </summary>
        private async Task<PagingList<MonActivityFeedDTO>> LoadActivityFeed(int deviceI3D, List<BradefenObjectKindNumeric> bradefenObjectKindNumeric)
        {
            var filter = new MonActivityFeedFilter()
            {
                From = From,
                To = To,
                ActivityLevels = SelectedFilter?.Cast<MonActivityLevel>().ToList(),
                SourceKinds = SelectedSourceFilter?.Cast<MonSourceKind>().ToList(),
            };
            if (deviceI3D == default)
            {
                // Employee ids combine real employees with placeholder entries where WasWA is
                // false and DelI3D is set. Web account ids combine real accounts with placeholders
                // where WasWA is true, so deleted users stay filterable by their raw id.
                filter.UserI3Ds = (SelectedUser?.Cast<ActivityFeedUserModel>().Where(x => x.EmployeePreviewDto != null).Select(emps => emps.EmployeePreviewDto!.I3D).ToList() ?? new List<int>())
                    .Concat(SelectedUser?.Cast<ActivityFeedUserModel>().Where(x => x is{ IsDeletedUser: true, WasWA: false, DelI3D: { } }).Select(emps => emps.DelI3D!.Value) ?? new List<int>())
                    .ToList();
                filter.WebAccountI3Ds = (SelectedUser?.Cast<ActivityFeedUserModel>().Where(x => x.WebAccountDto != null).Select(was => was.WebAccountDto!.I3D).ToList() ?? new List<int>())
                    .Concat(SelectedUser?.Cast<ActivityFeedUserModel>().Where(x => x is{ IsDeletedUser: true, WasWA: true, DelI3D: { } }).Select(was => was.DelI3D!.Value) ?? new List<int>())
                    .ToList();
            }
            else
            {
                filter.TargetTypes = bradefenObjectKindNumeric;
                filter.TargetI3Ds = deviceI3D.ObjectToList();
            }
            Result<PagingList<MonActivityFeedDTO>> result = await _activityFeedService.GetFeedsPagedByFilter(new MonActivityFeedPagingRequest
            {
                Page = CurrentPage,
                EntriesPerPage = EntriesPerPage,
                Filter = filter
            });
            // The service's PageCount is taken as a floor and raised by one when Count leaves a
            // partial page. Example: Count 120 with 50 per page gives 120 % 50 = 20, so a
            // PageCount of 2 becomes 3. Count 100 leaves 0, so the count stays as returned. A
            // result without data leaves the page count as it was.
            if (result.Data != null)
            {
                PageCount = result.Data.PageCount;

                if (result.Data.Count % EntriesPerPage != 0)
                {
                    PageCount++;
                }
            }
            // Shows the service message in an error dialog fetched through IoC.
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(result.Message, buttons: MessageBoxButton.OK, image: MessageBoxImage.Hand);
            }

            // A failed result returns null, which Reload checks before building rows.
            return result.IsSuccess ? result.Data : null!;
        }

		/// <summary>
		/// Fetches the customer list once, then builds one row per user reference. An entry with
		/// both a user and a web account id gives two rows, and one with neither gives no row. The
		/// customer and target name are then resolved for each row, with one awaited lookup per row
		/// for some target kinds.
		/// </summary>
		private async Task<BindableCollection<ActivityFeedModel>> CreateModel(PagingList<MonActivityFeedDTO> feedResultData, List<ActivityFeedUserModel> user)
        {
            Result<List<CustomerPreviewDTO>> customerNameList = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();

            var activityFeed = new BindableCollection<ActivityFeedModel>();
            foreach (MonActivityFeedDTO feed in feedResultData.Result)
            {
                if (feed.UserI3D != null)
                {
                    // Matches only against the passed list, so a user absent from it gets the
                    // placeholder label even when AllUser knows them.
                    EmployeePreviewDTO? employee = user.FirstOrDefault(x => x.EmployeePreviewDto?.I3D == feed.UserI3D)?.EmployeePreviewDto;
                    if (employee != null)
                    {
                        activityFeed.Add(new ActivityFeedModel(feed, employee?.FullName));
                    }
                    else
                    {
                        activityFeed.Add(new ActivityFeedModel(feed, ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Nutzer + $" ({feed.UserI3D})"));
                    }
                }
                if (feed.WebAccountI3D != null)
                {
                    WebAccountDTO? webAccount = user.FirstOrDefault(x => x.WebAccountDto?.I3D == feed.WebAccountI3D)?.WebAccountDto;
                    if (webAccount != null)
                    {
                        activityFeed.Add(new ActivityFeedModel(feed, webAccount?.Username));
                    }
                    else
                    {
                        activityFeed.Add(new ActivityFeedModel(feed, ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Web_Account + $" ({feed.WebAccountI3D})"));
                    }
                }
            }
            foreach (var feed in activityFeed)
            {
                // Takes the first of the target, second or tertiary target whose kind is Customer
                // or CustomerMall, otherwise 0. Example: TargetType Job with SecondTargetType
                // Customer and SecondTargetI3D 12 gives 12.
                int customerI3D = feed.TargetType == BradefenObjectKindNumeric.Customer || feed.TargetType == BradefenObjectKindNumeric.CustomerMall ? feed.TargetI3D :
                                    (feed.SecondTargetType == BradefenObjectKindNumeric.Customer || feed.SecondTargetType == BradefenObjectKindNumeric.CustomerMall) && feed.SecondTargetI3D != null ? feed.SecondTargetI3D.Value :
                                    (feed.TertTargetType == BradefenObjectKindNumeric.Customer || feed.TertTargetType == BradefenObjectKindNumeric.CustomerMall) && feed.TertTargetI3D != null ? feed.TertTargetI3D.Value :
                                    0;
                feed.Kunde = customerNameList.Data?.FirstOrDefault(x => x.I3D == customerI3D)?.Name;
                // With no customer reference, the row shows the global label instead of a name.
                if (customerI3D == 0)
                {
                    feed.Kunde = MonEditCheckBundleAssignmentViewModel_Load_Global;
                }
                // Runs after Kunde is set, because the CustomerMall case returns Kunde.
                feed.Target = await GetNameStringForParentObject(feed.TargetType, feed.TargetI3D, feed);
            }
            return activityFeed;
        }

        /// <summary>
        /// Maps a target kind to display text. Kinds with lookups return the found name, a
        /// placeholder with the id, or the service message. Other listed kinds return fixed labels,
        /// and any unlisted kind falls through to the final label.
        /// </summary>
        public async Task<string?> GetNameStringForParentObject(BradefenObjectKindNumeric parentType, int parentI3D, ActivityFeedModel feed)
        {
            switch (parentType)
            {
                case BradefenObjectKindNumeric.CheckCombinationUsage:
                    Result<List<MonCheckDTO>> checks = await _checkService.GetMonChecks(new MonCheckFilter()
                    {
                        I3Ds = parentI3D.ObjectToList()
                    });
                    // The name of the first returned check, or the placeholder text followed by
                    // the id in parentheses when none is returned.
                    return checks.Data?.EmptyIfNull()?.Any() == true ? checks.Data!.FirstOrDefault()!.Name : $"{ActivityFeedViewModel_GetNameStringForParentObject_Gelöschter_Check}({parentI3D})";
                case BradefenObjectKindNumeric.CustomerMall:
                    return feed.Kunde;
                case BradefenObjectKindNumeric.AssetManagementServer:
                    Result<AssetManagementDeviceDTO> device = await _serverService.GetAssetManagementDeviceById(parentI3D);
                    // A device lookup without data shows the service message in place of a name.
                    return device.Data != null ? device.Data.ShortName : device.Message;
                case BradefenObjectKindNumeric.CheckCombination:
                    return MonEditCheckBundleAssignmentViewModel_Load_Global; 
                case BradefenObjectKindNumeric.CustomerSite:
					// Same customer derivation as in CreateModel, used to narrow the site lookup
					// to that customer; 0 when no customer reference exists.
					int customerI3D = feed.TargetType == BradefenObjectKindNumeric.Customer || feed.TargetType == BradefenObjectKindNumeric.CustomerMall ? feed.TargetI3D :
										(feed.SecondTargetType == BradefenObjectKindNumeric.Customer || feed.SecondTargetType == BradefenObjectKindNumeric.CustomerMall) && feed.SecondTargetI3D != null ? feed.SecondTargetI3D.Value :
										(feed.TertTargetType == BradefenObjectKindNumeric.Customer || feed.TertTargetType == BradefenObjectKindNumeric.CustomerMall) && feed.TertTargetI3D != null ? feed.TertTargetI3D.Value :
										0;
					Result<List<CustomerSiteDTO>> site = await _siteService.GetCustomerSites(new CustomerSiteFilter()
					{
						CustomerI3Ds = customerI3D.ObjectToList(), SiteI3Ds = parentI3D.ObjectToList() 
					});
					// When no site is returned, the service message is shown.
					return site.Data?.EmptyIfNull()?.Any() == true ? site.Data!.FirstOrDefault()!.Name : site.Message;
				case BradefenObjectKindNumeric.MonSettings:
					return MonEditCheckBundleAssignmentViewModel_Load_ManagementSettings;
				case BradefenObjectKindNumeric.Job:
					// LoadDeviceJobs is set so the lookup by I3D also covers device jobs.
					List<MonJobDTO> job = await _monJobService.GetMonJobs(new MonJobFilter()
					{
						I3Ds = parentI3D.ObjectToList(),
						LoadDeviceJobs = true
					});
					return job.EmptyIfNull()!.Any() ? job.FirstOrDefault()!.Name : $"{ActivityFeedViewModel_GetNameStringForParentObject_Gelöschter_Job}({parentI3D})";
				case BradefenObjectKindNumeric.CheckCombinationAssignment:
					return MonEditCheckBundleAssignmentViewModel_Load_Assignement;
				case BradefenObjectKindNumeric.JobBatch:
					return RestartDevicesOverviewViewModel_RestartDevicesOverviewViewModel_System_Care_Center;
			}
			// Reached by every kind not handled by a case above.
			return MonEventlogDashboardViewModel_Restart_Admin;
		}

		/// <summary>
		/// Increments the page first, so Reload requests the new page.
		/// </summary>
		public void Next()
        {
            CurrentPage++;
            var _ = Reload();
            NotifyOfPropertyChange(() => CurrentPageText);
        }

        public void Previous()
        {
            CurrentPage--;
            var _ = Reload();
            NotifyOfPropertyChange(() => CurrentPageText);
        }

        /// <summary>
        /// For example, page 3 of 3 returns false.
        /// </summary>
        public bool CanNext()
        {
            return CurrentPage < PageCount;
        }

        /// <summary>
        /// False on page 1, so the page number never goes below 1 through this command.
        /// </summary>
        public bool CanPrevious()
        {
            return CurrentPage > 1;
        }
    }
}
